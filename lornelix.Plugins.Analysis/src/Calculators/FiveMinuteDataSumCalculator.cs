namespace lornelix.Plugins.Analysis.Calculators
{
    /// <summary>
    /// Calculates the sum of values where each value represents data in 5 min units rather then having to move a 
    /// decimal place
    /// </summary>
    class FiveMinuteDataSumCalculator : SumCalculator
    {
        public override double Calculate()
        {
            // Dividing by 12 turns a sum of five-minute values into hourly units; for example,
            // twelve readings of 6 give 72/12 = 6.
            return base.Calculate() / 12.0;
        }
    }
}
