/*
 * Drops the num rows with the largest YValue from the data table, then stores what is left sorted
 * by XValue, newest first. Example: 10 rows and num 3 leave 7; if num is 10 or more, no rows
 * remain.
 */
using System;
using System.Data;

namespace lornelix.Plugins.Analysis.Filters
{
	/// <summary>
	/// Summary description for RemoveWorstFilter.
	/// </summary>
	public class RemoveWorstFilter : AnalysisFilter
	{
		private int num;
		
		public RemoveWorstFilter(DataTable t, int num)
			:base(t)
		{
			this.num = num;
		}

		public override void Filter()
		{
			DataTable temp = Analyser.Filter(data,"","YValue DESC");
			if( temp.Rows.Count <= num)
			{
				temp.Rows.Clear();
			} else 
			{
				for(int j=0 ;j<num;j++ )
				{
					DataRow tr = temp.Rows[j];
					tr.Delete();
				}
			}
			// Commits the Delete calls, so the deleted rows actually leave the table before it is
			// re-sorted.
			temp.AcceptChanges();
			data = Analyser.Filter(temp,"","XValue DESC");
		}
	}
}
