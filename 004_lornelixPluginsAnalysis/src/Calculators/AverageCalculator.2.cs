using System;

namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Average Calculator takes the sum of a set of numbers and divide
	/// it by the count to get the average.
	/// </summary>
	public class AverageCalculator : SumCalculator {

		public AverageCalculator () {}

		/// <summary>
		/// Returns the average of data.
		/// </summary>
		/// <returns></returns>
		public override double Calculate() 
		{
			// The sum comes from SumCalculator, and the divisor is the number of values in data.
			return base.Calculate() / (double) data.Count;
		}
	}

	public class StdDevCalculator : AverageCalculator
	{
		public StdDevCalculator() {}

		public override double Calculate()
		{
			// This is the mean, through AverageCalculator.
			double av = base.Calculate();
			double answer = 0;
			foreach(double val in data)
			{
				answer += Math.Pow((val-av),2);
			}
			// The sum is divided by the count, not by count minus one, so this is the population
			// deviation.
			answer /= data.Count;
			answer = Math.Sqrt(answer);

			return answer;
		}

	}
}
