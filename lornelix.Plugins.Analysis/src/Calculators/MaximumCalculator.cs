using System;

namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Calculates the maximum value in the <see data />.
	/// </summary>
	public class MaximumCalculator : AnalysisCalculator
	{
		#region constructor
		public MaximumCalculator() {}
		#endregion

		#region methods
		public override double Calculate()
		{
			// Starts at double.MinValue, so empty data returns double.MinValue rather than
			// failing.
			double history = double.MinValue;
			foreach (double num in data)
			{
				// Math.Max returns NaN if either argument is NaN, so one NaN in data makes the
				// result NaN.
				history = Math.Max(history, num);
			}

			return history;
		}
		#endregion
	}
}
