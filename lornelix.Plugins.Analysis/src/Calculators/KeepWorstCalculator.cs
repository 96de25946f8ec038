using System;

namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Calculates a stat based on the worst few
	/// results on the collection. Needs to be
	/// the base class for average and sum though.
	/// </summary>
	public abstract class KeepWorstCalculator : AnalysisCalculator
	{
		/// <summary>
		/// How many of the largest values KeepWorst retains; a value at or above the data count
		/// keeps every value.
		/// </summary>
		protected int num;

		public KeepWorstCalculator(int num)
		{
			this.num = num;
		}

		/// <summary>
		/// Remove all but the worst num points
		/// </summary>
		protected void KeepWorst()
		{

			// We need the data in ascending order
			data.Sort();

			// Get rid of unneeded events
			if (num < data.Count)
				data.RemoveRange(0,data.Count - num);
		}

		public int Number
		{
			get
			{
				return num;
			}

			set
			{
				num = value;
			}
		}

	}
}
