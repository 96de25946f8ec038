using System.Data;

namespace lornelix.Plugins.Analysis.Filters
{
	/// <summary>
	/// Summary description for KeepWorstFilter.
	/// </summary>
	public class KeepWorstFilter : AnalysisFilter
	{
		int num;
		public KeepWorstFilter(DataTable t, int num): base(t)
		{
			this.num = num;
		}

		#region AnalysisFilter Members

		public override void Filter()
		{
			// Select everything by yvalue ascending
			DataTable t = Analyser.Filter(this.data, "", "YValue ASC");
			// Remove the unwanted rows
			while(t.Rows.Count > num)
			{
				t.Rows.RemoveAt(0);
			}
			// Commit the changes back
			t.AcceptChanges();
			// Make sure things are still in time order
			this.data = Analyser.Filter(t, "", "XValue DESC");

		}

		#endregion
	}
}
