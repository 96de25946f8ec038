using System;
using System.Data;
using System.Runtime.Serialization;

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// The readings of one load: table 0 holds the timestamp (column 0) and the load value (column 1).
	/// The column names are the ones the Get_CSV_* procedures return, so their results fill these columns.
	/// </summary>
	[Serializable]
	public class LoadData : DataSet
	{
		public LoadData()
		{
			DataTable table = new DataTable("LoadData");
			table.Columns.Add("Timestamp", typeof(DateTime));
			table.Columns.Add("Load_Value", typeof(double));
			this.Tables.Add(table);
		}

		protected LoadData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
