/*
 * Serializable analysis input for a curtailment summary that adds a load profile and a decimal cap
 * on hours curtailed to the base period and validity flag; both are set once and exposed
 * read-only.
 */
using System;
using lornelix.Plugins.LoadProfiles;
using lornelix.Data.DatabaseAccess;

namespace lornelix.Plugins.Analysis.CurtailmentSummary
{
	[Serializable]
	public class CSInput : AnalysisInput
	{
		protected LoadProfileInput load;
		protected decimal maxHoursCurtailed;

		public CSInput(DateTime startDate, DateTime endDate, LoadProfileInput load, decimal maxHoursCurtailed, bool validInput) : base(startDate, endDate, validInput)
		{
			this.load = load;
			this.maxHoursCurtailed = maxHoursCurtailed;
		}

		public LoadProfileInput Load
		{
			get
			{
				return this.load;
			}
		}
		public decimal MaxHoursCurtailed
		{
			get {return maxHoursCurtailed;}
		}
	}
}
