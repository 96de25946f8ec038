/*
 * Holds the fixed inputs for an energy cost price analysis: the date range and validity flag go to
 * the base class, while a load profile, threshold price, flat load and period type are kept here.
 */
using System;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.EnergyCostPrice
{
	[Serializable]
	public class ECPInput : AnalysisInput
	{
		protected LoadProfileInput load;
		protected double threshold;//the threshold price, prices above or below this threshold will be shaded
		protected double flatLoad;
        protected AnalysisPeriodType ptype;

		/// <summary>
		/// No setters follow, so every value is fixed once constructed.
		/// </summary>
		public ECPInput(DateTime startDate, DateTime endDate, LoadProfileInput load, double threshold, double flatLoad, AnalysisPeriodType ptype, bool validInput) : base(startDate, endDate, validInput)
		{
			this.load = load;
			this.threshold = threshold;
			this.flatLoad = flatLoad;
            this.ptype = ptype;
		}

		public LoadProfileInput Load
		{
			get {return load;}
		}

		public double Threshold
		{
			get {return threshold;}
		}

		public double FlatLoad
		{
			get {return flatLoad;}
		}

        public AnalysisPeriodType Period
        {
            get { return ptype; }
        }

	}
}
