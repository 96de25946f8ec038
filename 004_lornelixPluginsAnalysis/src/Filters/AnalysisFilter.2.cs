using System.Data;

namespace lornelix.Plugins.Analysis.Filters
{
	/// <summary>
	/// Summary description for AnalysisFilter.
	/// </summary>
	public abstract class AnalysisFilter
	{
		protected DataTable data;

		public AnalysisFilter(DataTable t)
		{
			data = t;
		}

		/// <summary>
		/// Subclasses replace data. FilteredData returns whatever Filter left.
		/// </summary>
		public abstract void Filter();

		public DataTable FilteredData
		{
			get { return data; }
		}
	}
}
