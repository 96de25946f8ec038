/*
 * Holds the analysis engine's view options as plain fields in a serializable class, so the whole
 * object can be saved and restored at once. The constructor turns every option on except data
 * warnings, and leaves the analyser name empty.
 */
using System;

using Steema.TeeChart.Styles;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// A class to hold the settings of the analysis engine for saving and recall
	/// </summary>
	[Serializable()]
	internal class AnalysisSettingsState
	{
		internal bool ShowDataWarnings;
		internal string SelectedAnalyserName;
		internal bool PriceCurtailViewContract;
		internal bool PriceCurtailViewRollingAverage;
		internal bool TimeCurtailViewContract;
		internal bool TimeCurtailViewRollingAverage;
        internal bool PlanningViewAsArea;

		internal AnalysisSettingsState()
		{
			ShowDataWarnings = false;
			// Starts as an empty string rather than null, so code reading it before any name is
			// set gets a usable string.
			SelectedAnalyserName = String.Empty;	        
			PriceCurtailViewContract = true;
            PriceCurtailViewRollingAverage = true;
            TimeCurtailViewContract = true;
            TimeCurtailViewRollingAverage = true;
            PlanningViewAsArea = true;
		}
	}
}
