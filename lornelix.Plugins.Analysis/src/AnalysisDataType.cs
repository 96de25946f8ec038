namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Defines the types of data which can be used in an Analysis
	/// </summary>
	public enum AnalysisDataType
	{
		/// <summary>
		/// Each value needs a label entry in AnalysisDataMapper.
		/// </summary>
		PRICE ,DEMAND, SUPPLY, PD_PRICE , PD_DEMAND, PD_SUPPLY
	}
}
