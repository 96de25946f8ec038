namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// position of an axis
	/// </summary>
	public enum AnalysisAxisType
	{
		/// <summary>
		/// Production planning puts time on BOTTOM and cost on LEFT.
		/// </summary>
		TOP, BOTTOM, LEFT, RIGHT
	}
}
