/*
 * Scales the value SumCalculator.Calculate returns by a factor fixed at construction; a base sum
 * of 4 with multiplier 2.5 gives 10.
 */
namespace lornelix.Plugins.Analysis.Calculators
{
    public class MultiplierCalculator : SumCalculator
    {
        private double multiplier = 1D;

        public MultiplierCalculator (double multiplier)
        {
            this.multiplier = multiplier;
        }

        public override double Calculate ()
        {
            double value = base.Calculate ();
            return value*multiplier;
        }
    }
}
