using System;

using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.Efficiency
{
	/// <summary>
	/// Input for the economic efficiency analysis: a load and the sizes of the price and MW bands.
	/// </summary>
	[Serializable]
	public class EfficiencyInput : AnalysisInput
	{
		protected Load load;
		protected double dollarBandSize;
		protected double mwBandSize;

		public EfficiencyInput(DateTime startDate, DateTime endDate, Load load, double dollarBandSize, double mwBandSize, bool validInput) : base(startDate, endDate, validInput)
		{
			this.load = load;
			this.dollarBandSize = dollarBandSize;
			this.mwBandSize = mwBandSize;
		}

		public Load Load
		{
			get { return load; }
		}

		public double DollarBandSize
		{
			get { return dollarBandSize; }
		}

		public double MWBandSize
		{
			get { return mwBandSize; }
		}
	}
}
