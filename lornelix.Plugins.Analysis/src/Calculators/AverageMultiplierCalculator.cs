/*
 * Multiplies the result of the base calculation by a factor set at construction.
 */
namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Summary description for AverageMultiplierCalculator.
	/// </summary>
	public class AverageMultiplierCalculator : AverageCalculator
	{

		double multiplier = 1;

		public AverageMultiplierCalculator(double multiplier) : base()
		{
			this.multiplier = multiplier;
		}

		public override double Calculate() 
		{
			double answer = base.Calculate();
			// For example, a base result of 4 with a multiplier of 2.5 returns 10.
			return answer * this.multiplier;
		}

	}
}
