namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for StatisticType.
	/// </summary>
	public enum StatisticType
	{
		/// <summary>
		/// LTInput carries one of these for a load trends analysis.
		/// </summary>
		TOTAL, AVERAGE, MIN, MAX, STD_DEV
	}
}
