/*
 * Returns the smallest value in the inherited data by folding Math.Min over it.
 */
using System;

namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Summary description for MinimumCalculator.
	/// </summary>
	public class MinimumCalculator : AnalysisCalculator
	{
		public MinimumCalculator() : base()
		{
		}

		public override double Calculate() 
		{
			// Because the fold starts here, empty data returns double.MaxValue.
			double answer = double.MaxValue;
			foreach(double d in data)
			{
				answer = Math.Min(answer, d);
			}
			return answer;
		}
	}
}
