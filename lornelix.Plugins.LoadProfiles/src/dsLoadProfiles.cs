using System;
using System.Data;

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Typed data set of the load profile tables. The column names are the parameter names of the
	/// Insert_Load_Details, Insert_User_Defined_Details and Insert_CSV_Data procedures that save their rows.
	/// </summary>
	public class dsLoadProfiles : DataSet
	{
		private LoadDetailsDataTable tableLoadDetails;
		private DataTable tableUserDefinedLoads;
		private DataTable tableCSVImportedDataLoads;

		public dsLoadProfiles()
		{
			this.DataSetName = "dsLoadProfiles";
			this.tableLoadDetails = new LoadDetailsDataTable();
			this.Tables.Add(this.tableLoadDetails);

			this.tableUserDefinedLoads = new DataTable("UserDefinedLoads");
			this.tableUserDefinedLoads.Columns.Add("Load_Name", typeof(string));
			this.tableUserDefinedLoads.Columns.Add("Load_Base", typeof(double));
			this.tableUserDefinedLoads.Columns.Add("Load_Peak", typeof(double));
			this.Tables.Add(this.tableUserDefinedLoads);

			// Load name, reading timestamp, reading, half-hour period of the day (0-47).
			this.tableCSVImportedDataLoads = new DataTable("CSVImportedDataLoads");
			this.tableCSVImportedDataLoads.Columns.Add("Load_Name", typeof(string));
			this.tableCSVImportedDataLoads.Columns.Add("Timestamp", typeof(DateTime));
			this.tableCSVImportedDataLoads.Columns.Add("Load_Value", typeof(double));
			this.tableCSVImportedDataLoads.Columns.Add("Period", typeof(int));
			this.Tables.Add(this.tableCSVImportedDataLoads);
		}

		public LoadDetailsDataTable LoadDetails
		{
			get { return this.tableLoadDetails; }
		}

		public DataTable UserDefinedLoads
		{
			get { return this.tableUserDefinedLoads; }
		}

		/// <summary>
		/// Name, region, substation, type (isFeed to LoadProfilesData), units code and NMI of each load.
		/// </summary>
		public class LoadDetailsDataTable : DataTable
		{
			public LoadDetailsDataTable() : base("LoadDetails")
			{
				this.Columns.Add("Load_Name", typeof(string));
				this.Columns.Add("Load_Region", typeof(string));
				this.Columns.Add("Load_Substation", typeof(string));
				this.Columns.Add("isFeed", typeof(int));
				this.Columns.Add("Load_Units", typeof(int));
				this.Columns.Add("Load_NMI", typeof(string));
			}

			public void RemoveLoadDetailsRow(LoadDetailsRow row)
			{
				this.Rows.Remove(row);
			}

			protected override Type GetRowType()
			{
				return typeof(LoadDetailsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new LoadDetailsRow(builder);
			}
		}

		public class LoadDetailsRow : DataRow
		{
			internal LoadDetailsRow(DataRowBuilder rb) : base(rb)
			{
			}
		}
	}
}
