/*
 * Serializable input for an energy cost over time analysis: the load profile input, curtailment,
 * flat load and period are fixed at construction, since each property has only a getter.
 */
using System;

using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.EnergyCostTime
{
	/// <summary>
	/// Input for an Trip Timing analysis
	/// </summary>
	[Serializable]
	public class ECTInput : AnalysisInput
	{
		protected LoadProfileInput load;
		protected double curtail;
		protected AnalysisPeriodType ptype;
		protected double flat;

		/// <summary>
		/// Mind the argument order: curtail comes before flat, and the dates and validInput go to
		/// the base constructor.
		/// </summary>
		public ECTInput(DateTime startDate,DateTime endDate,LoadProfileInput load,double curtail, double flat, AnalysisPeriodType ptype, bool validInput) : base(startDate,endDate, validInput)
		{
			this.load = load;
			this.curtail = curtail;
			this.flat = flat;
			this.ptype = ptype;
		}

		public LoadProfileInput Load
		{
			get
			{
				return load;
			}
		}

		public double Curtailment
		{
			get
			{
				return curtail;
			}
		}

		public double FlatLoad
		{
			get
			{
				return flat;
			}
		}

		public AnalysisPeriodType Period
		{
			get
			{
				return ptype;
			}
		}


	}
}
