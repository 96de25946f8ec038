namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Based on KeepWorstCalculator. Adds up or averages the remaining results
	/// </summary>
	public class SumKeepWorstCalculator : KeepWorstCalculator
	{
		public SumKeepWorstCalculator(int num) : base(num)
		{
		}

		/// <summary>
		/// Sorts and trims data in place before summing; an empty collection returns 0.
		/// </summary>
		public override double Calculate()
		{
			// We need to drop some queries
			KeepWorst();
			
			// Sum what remains
			double total = 0.0;
			foreach (double data in this.data)
				total += data;
			
			return total;
		}

	}
}
