namespace lornelix.Plugins.Analysis.EnergyCostTime
{
	/// <summary>
	/// The type of statistic that we want returned in an increasing query
	/// </summary>
	public enum ECTStatisticType
	{
		/// <summary>
		/// Only two choices, unlike the five in StatisticType.
		/// </summary>
		TOTAL, AVERAGE
	}
}
