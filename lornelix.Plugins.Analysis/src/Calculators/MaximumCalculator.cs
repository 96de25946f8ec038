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
			double maximum = double.MinValue;
			foreach (double value in data)
			{
				// Math.Max returns NaN if either argument is NaN, so one NaN in data makes the
				// result NaN.
				maximum = Math.Max(maximum, value);
			}

			return maximum;
		}
		#endregion
	}
}
