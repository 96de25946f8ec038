using System;

namespace lornelix.Plugins.Analysis.Calculators
{
	public abstract class RemoveWorstCalculator : AnalysisCalculator
	{
		protected int num;

		public RemoveWorstCalculator(int num)
		{
			this.num = num;
		}

		/// <summary>
		/// Removes the ones we don't want from the data
		/// </summary>
		protected void RemoveWorst()
		{
			//First remove the worst
			data.Sort();
			//This one is the "worst" values to be used - bigger values are removed
			data.Reverse();
			//Remove the worst values
			if (num >= data.Count)
			{
				// Dropping count or more values leaves nothing, so the sum is 0.
				data.Clear();
				return;
			} else
			{
				// Sort then reverse leaves values descending, so this drops the num largest, e.g.
				// [3,9,5] with num 1 keeps [5,3].
				data.RemoveRange(0, num);
			}
		}

		public int Number
		{
			get {return num;}
			set {num = value;}
		}
	}

	public class SumRemoveWorstCalculator : RemoveWorstCalculator
	{
		public SumRemoveWorstCalculator(int num) : base (num){}

		public override double Calculate()
		{
			this.RemoveWorst();
			double total = 0.0;
			foreach(double d in data)
			{
				total += d;
			}
			return(total);
		}
	}
	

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
