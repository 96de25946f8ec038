using System;
using System.Data;
using System.Drawing;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// One computed result series: the input it came from, its data (XValue, YValue) and how to
	/// draw it. dateTime tells whether the X values are times or numbers (bands).
	/// </summary>
	[Serializable]
	public class AnalysisSeries
	{
		private AnalysisInput input;
		private DataTable data;
		private SeriesParameters parameters;
		private bool dateTime;
		private Color colour = Color.Empty;
		private int size = 1;
		private bool showInLegend = true;

		public AnalysisSeries(AnalysisInput input, DataTable data, SeriesParameters parameters, bool dateTime)
		{
			this.input = input;
			this.data = data;
			this.parameters = parameters;
			this.dateTime = dateTime;
		}

		public AnalysisSeries(AnalysisInput input, DataTable data, SeriesParameters parameters, bool dateTime, Color colour) : this(input, data, parameters, dateTime)
		{
			this.colour = colour;
		}

		public AnalysisInput Input
		{
			get { return input; }
		}

		public DataTable Data
		{
			get { return data; }
		}

		public SeriesParameters Parameters
		{
			get { return parameters; }
		}

		public bool DateTime
		{
			get { return dateTime; }
		}

		/// <summary>
		/// Color.Empty leaves the chart's own colour.
		/// </summary>
		public Color Colour
		{
			get { return colour; }
			set { colour = value; }
		}

		/// <summary>
		/// Line width or point size.
		/// </summary>
		public int Size
		{
			get { return size; }
			set { size = value; }
		}

		public bool ShowInLegend
		{
			get { return showInLegend; }
			set { showInLegend = value; }
		}
	}
}
