using System;

namespace lornelix.Plugins.Analysis.PriceDuration
{
	/// <summary>
	/// This class is the pricing duration data input class used by the 
	/// Price Duration Curve form.
	/// </summary>
	[Serializable]
	public class PDInput : AnalysisInput
	{
		/// <summary>
		/// Region and data type choose which price series the duration curve is built from.
		/// </summary>
		private string region;
		private AnalysisDataType dataType;
		/// <summary>
		/// Band size, bounds and band count are stored as given; nothing here checks that they
		/// agree, so a consumer must not assume (upperBound - lowerBound) / bandSize equals
		/// numBands.
		/// </summary>
		private double bandSize;
		private double lowerBound;
		private double upperBound;
		private int numBands;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="startDate">Start date for the analysis</param>
		/// <param name="endDate">End date for the analysis</param>
		/// <param name="region">Region for which we are performing the analysis</param>
		/// <param name="dataType">Type of data - i.e. certainty or uncertainty</param>
		/// <param name="lowerBound">Lower bound of the price range</param>
		/// <param name="upperBound">Upper bound of the price range</param>
		/// <param name="bandSize">Band size of the price ranges</param>
		/// <param name="numBands">Number of price ranges</param>
		public PDInput(DateTime startDate, DateTime endDate, string region, 
			AnalysisDataType dataType, double lowerBound, double upperBound, double bandSize, int numBands) : 
			base(startDate, endDate)
		{
			this.bandSize = bandSize;
			this.dataType = dataType;
			this.region = region;
			this.lowerBound = lowerBound;
			this.upperBound = upperBound;
			this.numBands = numBands;
		}

		/// <summary>
		/// The region to analyse
		/// </summary>
		public string Region
		{
			get { return region; }
			set { region = value; }
		}

		/// <summary>
		/// The type of data to analyse in the price duration curve
		/// </summary>
		public AnalysisDataType DataType
		{
			get { return dataType; }
			set { dataType = value; }
		}

		/// <summary>
		/// The size of each price band in $/MWh
		/// </summary>
		public double BandSize
		{
			get { return bandSize; }
			set { bandSize = value; }
		}

		/// <summary>
		/// The lower bound of the price range in the price duration
		/// curve in $/MWh
		/// </summary>
		public double LowerBound
		{
			get { return lowerBound; }
			set { lowerBound = value; }
		}

		/// <summary>
		/// The upper bound of the price range in the price duration
		/// curve in $/MWh
		/// </summary>
		public double UpperBound
		{
			get { return upperBound; }
			set { upperBound = value; }
		}

		//The number of prices bands in the price duration curve
		public int NumBands
		{
			get { return numBands; }
			set { numBands = value; }
		}
	}
}
