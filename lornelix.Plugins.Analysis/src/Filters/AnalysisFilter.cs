/*
 * Base for filters that gather rows in a table shaped like a source table, let a subclass reduce
 * them in Filter, and then copy the remaining rows out.
 */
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
			// Clone copies the schema but no rows, so rows arrive only through AddData.
			this.data = t.Clone();
		}

		public void AddData(DataRow dr)
		{
			this.data.ImportRow(dr);
		}

		public abstract void Filter();

		public DataTable FilteredData
		{
			get { return data; }
		}

		public void TransferData(DataTable t)
		{
			foreach(DataRow dr in data.Rows)
			{
				t.ImportRow(dr);
			}
		}

		public void Clear()
		{
			this.data.Clear();
		}

	}
}
