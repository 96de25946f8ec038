namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Defines the types of time period which are relevant for an Analysis
	/// </summary>
	public enum AnalysisPeriodType
	{ 
		/// <summary>
		/// Each value needs a label entry in AnalysisPeriodMapper.
		/// </summary>
		RAW, HALFHOUR, DAY, WEEK, MONTH, YEAR
	}
}
