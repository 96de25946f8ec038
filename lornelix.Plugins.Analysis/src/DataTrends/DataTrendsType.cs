namespace lornelix.Plugins.Analysis.DataTrends
{
	/// <summary>
	/// Enumeration describes the types available to a DataTrends Analysis
	/// </summary>
	public enum DataTrendsType
	{
		/// <summary>
		/// The first six match AnalysisDataType by name; the rest are five-minute variants.
		/// </summary>
		PRICE,
		DEMAND,
		SUPPLY,
		PD_PRICE,
		PD_DEMAND,
		PD_SUPPLY,
		PRICE_5MIN, 
		DEMAND_5MIN, 
		SUPPLY_5MIN, 
		PD_PRICE_5MIN, 
		PD_DEMAND_5MIN, 
		PD_SUPPLY_5MIN
	}
}
