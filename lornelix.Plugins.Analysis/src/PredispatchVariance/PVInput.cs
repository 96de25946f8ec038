/*
 * Holds a region and a flag for high sensitivities, along with the start and end dates that the
 * base input keeps.
 */
using lornelix.Plugins.LoadProfiles;
using System;

namespace lornelix.Plugins.Analysis.PredispatchVariance
{
	/// <summary>
	/// Summary description for PVInput.
	/// </summary>
	[Serializable]
	public class PVInput :  AnalysisInput
	{
		/// <summary>
		/// The class is marked Serializable, so these fields are part of its serialized state.
		/// </summary>
		private string region;
		private bool includeHighSensitivities;

		/// <summary>
		/// The region is stored as given. The setters below let an analysis replace either value
		/// later.
		/// </summary>
		public PVInput(DateTime startDate, DateTime endDate, string region, bool includeHighSensitivities)
			: base(startDate, endDate)
		{
			this.region = region;
			this.includeHighSensitivities = includeHighSensitivities;
		}

		//members to be accessed by an analysis
			public string Region 
			{
				get{
					return region;
				}
				set{
					region = value;
				}
			}
			public bool IncludeHighSensitivities
			{
				get{
					return includeHighSensitivities;
				}
				set{
					includeHighSensitivities = value;
				}
			}
		
	}
}
