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
	
}
