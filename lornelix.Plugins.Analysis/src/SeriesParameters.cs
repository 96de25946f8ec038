using System;

namespace lornelix.Plugins.Analysis
{
	// A class that encapsulates all the display parameters for a time series
	// object returned by an analyser.
	[Serializable]
	//SeriesParameters class abstracts the properties needed to create any analysis outputs
	public class SeriesParameters : ICloneable																	
	{
		protected String name; //series name
		protected AnalysisSeriesType seriesType; //series type
		protected String hAxisFormat; //horizontal axis format string
		protected String vAxisFormat; //vertical axis format string
		protected String hAxisTitle; //horizontal axis title
		protected String vAxisTitle; //vertical axis title
		protected AnalysisAxisType vAxis; //left or right axis for this series
		protected AnalysisAxisType hAxis; //top or bottom axis for this series

		/// <summary>
		/// Defaults put the series on the bottom and left axes with empty format strings and
		/// titles, so callers that only know a name and type still get a fully set object.
		/// </summary>
		public SeriesParameters(String name, AnalysisSeriesType seriesType) : this(name, seriesType, AnalysisAxisType.BOTTOM, AnalysisAxisType.LEFT, string.Empty, string.Empty, string.Empty, string.Empty)
		{
		}

		public SeriesParameters(String name, AnalysisSeriesType seriesType, string hAxisFormat, string vAxisFormat) : this(name, seriesType, AnalysisAxisType.BOTTOM, AnalysisAxisType.LEFT, hAxisFormat, vAxisFormat, string.Empty, string.Empty)
		{
		}

		public SeriesParameters(String name, AnalysisSeriesType seriesType, string hAxisFormat, string vAxisFormat, string hAxisTitle, string vAxisTitle) : this(name, seriesType, AnalysisAxisType.BOTTOM, AnalysisAxisType.LEFT, hAxisFormat, vAxisFormat, hAxisTitle, vAxisTitle)
		{
		}

		public SeriesParameters(String name, AnalysisSeriesType seriesType, AnalysisAxisType hAxis, AnalysisAxisType vAxis) : this(name, seriesType, hAxis, vAxis, string.Empty, string.Empty, string.Empty, string.Empty)
		{
		}

		/// <summary>
		/// Every other constructor funnels into this one, so a new field needs adding here and to
		/// Clone together.
		/// </summary>
		public SeriesParameters(String name, AnalysisSeriesType seriesType, AnalysisAxisType hAxis, AnalysisAxisType vAxis, string hAxisFormat, string vAxisFormat, string hAxisTitle, string vAxisTitle)
		{
			this.name = name;
			this.seriesType = seriesType;
			this.hAxis = hAxis;
			this.vAxis = vAxis;
			this.hAxisFormat = hAxisFormat;
			this.vAxisFormat = vAxisFormat;
			this.hAxisTitle = hAxisTitle;
			this.vAxisTitle = vAxisTitle;
		}

		public String Name
		{
			get { return name; }
			set { name = value; }
		}

		public AnalysisSeriesType SeriesType
		{
			get { return seriesType; }
			set { seriesType = value; }
		}

		public AnalysisAxisType HAxis
		{
			get { return hAxis; }
			set { hAxis = value; }
		}

		public AnalysisAxisType VAxis
		{
			get { return vAxis; }
			set { vAxis = value; }
		}

		public String HAxisFormat
		{
			get { return hAxisFormat; } 
			set { hAxisFormat = value; }
		}
	
		public String VAxisFormat
		{
			get { return vAxisFormat; }
			set { vAxisFormat = value; }
		}
	
		public String HAxisTitle
		{
			get { return hAxisTitle; }
			set { hAxisTitle = value; }
		}
	
		public String VAxisTitle
		{
			get { return vAxisTitle; }
			set { vAxisTitle = value; }
		}

		/// <summary>
		/// Builds a new object through the full constructor; any field not passed here is lost in
		/// the copy. The strings are shared, which is harmless because strings are immutable.
		/// </summary>
		public Object Clone()
		{
			return new SeriesParameters(Name, SeriesType, HAxis, VAxis, HAxisFormat, VAxisFormat, HAxisTitle, VAxisTitle);

		}
	}
}
