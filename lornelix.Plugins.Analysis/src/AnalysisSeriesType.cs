namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Enumeration stating the types of series which can be drawn on the graph
	/// an AnalysisPlugin will need to be able to translate its options to this
	/// AnalysisSeriesType
	/// </summary>
	public enum AnalysisSeriesType
	{
		/// <summary>
		/// Production planning uses AREA for contiguous blocks and POINTS otherwise.
		/// </summary>
		BAR, LINE, POINTS, AREA, GRID, STACKED_BAR, OVERLAY_BAR
	}
}
