namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Summary description for AverageRemoveWorstCalculator.
	/// </summary>
	public class AverageRemoveWorstCalculator : SumRemoveWorstCalculator
	{

		public AverageRemoveWorstCalculator(int num) : base(num) 
		{ }

		/// <summary>
		/// Returns the average of data.
		/// </summary>
		/// <returns></returns>
		public override double Calculate() 
		{
			double answer = base.Calculate();
			// An empty set returns 0 here instead of dividing by zero.
			if(data.Count == 0)
			{
				return 0;
			}
			// The divisor is data.Count after SumRemoveWorstCalculator has run, so the removed
			// values are not counted.
			return answer / (double) data.Count;
		}
	}
}
