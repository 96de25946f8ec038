namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Aggregation choices that are not a period of their own.
	/// </summary>
	public sealed class Aggregation
	{
		/// <summary>
		/// No aggregation: the raw rows are charted as they are.
		/// </summary>
		public const AnalysisPeriodType NONE = AnalysisPeriodType.RAW;

		private Aggregation() {}
	}
}
