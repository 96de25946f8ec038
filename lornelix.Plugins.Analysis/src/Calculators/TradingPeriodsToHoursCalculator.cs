/*
 * Converts the count of data entries into hours, taking each entry as half an hour.
 */
namespace lornelix.Plugins.Analysis.Calculators
{
	public class TradingPeriodsToHoursCalculator : AnalysisCalculator
	{
		#region constructor
		public TradingPeriodsToHoursCalculator() {}
		#endregion

		#region methods
		/// <summary>
		/// Dividing by 2.0 keeps the half for odd counts, so 7 entries give 3.5.
		/// </summary>
		public override double Calculate()
		{
			// convert trading periods to hours
			return data.Count / 2.0D;
		}
		#endregion
	}
}
