namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Based on SumKeepWorstCalculator.
	/// Average keepworst data
	/// </summary>
	public class AverageKeepWorstCalculator : SumKeepWorstCalculator
	{
		public AverageKeepWorstCalculator(int num) : base(num)
		{
		}
		
		public override double Calculate()
		{
			// The base call trims data first, so Count below is the kept count, at most num.
			double total = base.Calculate();

			// Avoid DIV/0
			if (data.Count == 0)
				return 0.0;
			
			return total/data.Count;
		}

	}
}
