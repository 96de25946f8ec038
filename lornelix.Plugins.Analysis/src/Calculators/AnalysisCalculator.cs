using System.Collections;

namespace lornelix.Plugins.Analysis.Calculators
{
	/// <summary>
	/// Collects values in insertion order for a subclass to reduce to one result. Calculate does
	/// not clear the data; Clear must be called before reuse.
	/// </summary>
	public abstract class AnalysisCalculator
	{
		protected ArrayList data = new ArrayList();

		public AnalysisCalculator()
		{
		}

		public void AddData(double d)
		{
			data.Add(d);
		}

		/// <summary>
		/// The collection's items are added as they are; Calculate in the subclasses casts each
		/// item to double, so other types throw.
		/// </summary>
		public void AddData(ICollection c)
		{
			data.AddRange(c);
		}

		public void Clear()
		{
			data.Clear();
		}

		// Return a calculated result from the data
		public abstract double Calculate();
	}

	// If data does not fall into a regular 24h period, it cannot be summed simplistically.  Dividing by 48 just doesn't work.
	// This class also assumes that all data passed in is "power", and never total "energy".
	
	public class SumCalculator : AnalysisCalculator 
	{
		public SumCalculator()
		{}

		/// <summary>
		/// The result is the plain sum of the values; an empty list gives 0.
		/// </summary>
		public override double Calculate()
		{
			double sum = 0.0d;
			foreach (double d in data)
			{
				// As each load profile is now capable of supporting a different most-granular unit of measure (MW versus MWh) it is not possible
				// to assume we should always divide by 2 here to get the average power across a day.  SumCalculator should really be renamed
				// HalfHourDateSumCalculator and this function is more suitable for overriding in HalfHourDataSumCalculator...
				sum += d;
			}
			return (sum);
		}
	
	}

	public class HalfHourDataSumCalculator : SumCalculator
	{

		/// <summary>
		/// Halves the sum, which fits half-hourly power readings; e.g. 48 readings of 10 MW give
		/// 480 / 2 = 240 MWh.
		/// </summary>
		public override double Calculate()
		{
			return base.Calculate()/2.0;
		}

	}
}
