// Stand-in for the maker's region mapping library (lornelix.RegionMapping and
// RegionPredispatchPriceSensitivitiesMapping): typed DataSets of the market regions, the data name
// that the market database stores for each region and data type, the peak holidays, and the
// predispatch price sensitivity cases. Their data is config: the config ids below, served by the
// configuration service from config/"<id>.xml" and read through
// lornelix.Configuration.ConfigurationManager.GetConfig.
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace lornelix
{
	public class RegionMapping : DataSet
	{
		public RegionMapping()
		{
			DataSetName = "RegionMapping";
			Tables.Add(new RegionDataTable());
			Tables.Add(new MappingDataTable());
			Tables.Add(new PeakHolidaysDataTable());
		}

		public RegionDataTable Region
		{
			get { return (RegionDataTable)Tables["Region"]; }
		}

		public MappingDataTable Mapping
		{
			get { return (MappingDataTable)Tables["Mapping"]; }
		}

		public PeakHolidaysDataTable PeakHolidays
		{
			get { return (PeakHolidaysDataTable)Tables["PeakHolidays"]; }
		}

		/// <summary>A market region: its name (such as NSW1) and the name users see.</summary>
		public class RegionDataTable : TypedTable
		{
			public RegionDataTable() : base("Region", new string[] { "Name", "DisplayName" }, new Type[] { typeof(string), typeof(string) }, 1)
			{
			}

			public RegionRow this[int index]
			{
				get { return (RegionRow)Rows[index]; }
			}

			public RegionRow FindByName(string name)
			{
				return (RegionRow)Rows.Find(name);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new RegionRow(builder);
			}
		}

		public class RegionRow : DataRow
		{
			internal RegionRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Name
			{
				get { return (string)this["Name"]; }
				set { this["Name"] = value; }
			}

			public string DisplayName
			{
				get { return (string)this["DisplayName"]; }
				set { this["DisplayName"] = value; }
			}
		}

		/// <summary>The data name of a region's data type (such as 30MIN_PRICE) in the market database.</summary>
		public class MappingDataTable : TypedTable
		{
			public MappingDataTable() : base("Mapping", new string[] { "Region", "DataType", "DataName" }, new Type[] { typeof(string), typeof(string), typeof(string) }, 2)
			{
			}

			public MappingRow this[int index]
			{
				get { return (MappingRow)Rows[index]; }
			}

			public MappingRow FindByRegionDataType(string region, string dataType)
			{
				return (MappingRow)Rows.Find(new object[] { region, dataType });
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MappingRow(builder);
			}
		}

		public class MappingRow : DataRow
		{
			internal MappingRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Region
			{
				get { return (string)this["Region"]; }
				set { this["Region"] = value; }
			}

			public string DataType
			{
				get { return (string)this["DataType"]; }
				set { this["DataType"] = value; }
			}

			public string DataName
			{
				get { return (string)this["DataName"]; }
				set { this["DataName"] = value; }
			}
		}

		/// <summary>The days of a region that have no peak period.</summary>
		public class PeakHolidaysDataTable : TypedTable
		{
			public PeakHolidaysDataTable() : base("PeakHolidays", new string[] { "Region", "Date" }, new Type[] { typeof(string), typeof(DateTime) }, 2)
			{
			}

			public PeakHolidaysRow this[int index]
			{
				get { return (PeakHolidaysRow)Rows[index]; }
			}

			public PeakHolidaysRow FindByRegionDate(string region, DateTime date)
			{
				return (PeakHolidaysRow)Rows.Find(new object[] { region, date });
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PeakHolidaysRow(builder);
			}
		}

		public class PeakHolidaysRow : DataRow
		{
			internal PeakHolidaysRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string Region
			{
				get { return (string)this["Region"]; }
				set { this["Region"] = value; }
			}

			public DateTime Date
			{
				get { return (DateTime)this["Date"]; }
				set { this["Date"] = value; }
			}
		}
	}

	public class RegionPredispatchPriceSensitivitiesMapping : DataSet
	{
		public RegionPredispatchPriceSensitivitiesMapping()
		{
			DataSetName = "RegionPredispatchPriceSensitivitiesMapping";
			Tables.Add(new MappingsDataTable());
		}

		public MappingsDataTable Mappings
		{
			get { return (MappingsDataTable)Tables["Mappings"]; }
		}

		/// <summary>A region's predispatch sensitivity case; Default cases are shown without asking for all.</summary>
		public class MappingsDataTable : TypedTable
		{
			public MappingsDataTable() : base("Mappings", new string[] { "RegionName", "CaseNumber", "Default", "CaseDetails" }, new Type[] { typeof(string), typeof(int), typeof(bool), typeof(string) }, 2)
			{
			}

			public MappingsRow this[int index]
			{
				get { return (MappingsRow)Rows[index]; }
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MappingsRow(builder);
			}
		}

		public class MappingsRow : DataRow
		{
			internal MappingsRow(DataRowBuilder builder) : base(builder)
			{
			}

			public string RegionName
			{
				get { return (string)this["RegionName"]; }
				set { this["RegionName"] = value; }
			}

			public int CaseNumber
			{
				get { return (int)this["CaseNumber"]; }
				set { this["CaseNumber"] = value; }
			}

			public bool Default
			{
				get { return (bool)this["Default"]; }
				set { this["Default"] = value; }
			}

			public string CaseDetails
			{
				get { return (string)this["CaseDetails"]; }
				set { this["CaseDetails"] = value; }
			}
		}
	}

	/// <summary>A table of typed columns whose first keyCount columns are its primary key.</summary>
	public abstract class TypedTable : DataTable, IEnumerable
	{
		protected TypedTable(string name, string[] columns, Type[] types, int keyCount) : base(name)
		{
			DataColumn[] key = new DataColumn[keyCount];
			for (int i = 0; i < columns.Length; i++)
			{
				DataColumn column = Columns.Add(columns[i], types[i]);
				if (i < keyCount)
					key[i] = column;
			}
			PrimaryKey = key;
		}

		public int Count
		{
			get { return Rows.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return Rows.GetEnumerator();
		}

		protected override DataTable CreateInstance()
		{
			return (DataTable)Activator.CreateInstance(GetType());
		}

		/// <summary>Adds the rows of the same-named table of config, converting each column by name.</summary>
		internal void Fill(DataSet config)
		{
			if (!config.Tables.Contains(TableName))
				return;
			DataTable source = config.Tables[TableName];
			foreach (DataRow sourceRow in source.Rows)
			{
				DataRow row = NewRow();
				foreach (DataColumn column in Columns)
					row[column] = Convert.ChangeType(sourceRow[column.ColumnName], column.DataType, System.Globalization.CultureInfo.InvariantCulture);
				Rows.Add(row);
			}
			AcceptChanges();
		}
	}

	public static class RegionMappingAccess
	{
		public const string ConfigId = "Region Mapping";
		private static RegionMapping _Data;

		/// <summary>The region mapping, read from the configuration service on first use.</summary>
		public static RegionMapping Data
		{
			get
			{
				if (_Data == null)
				{
					RegionMapping data = new RegionMapping();
					ConfigReader.Fill(data, ConfigId);
					_Data = data;
				}
				return _Data;
			}
		}
	}

	public static class RegionPredispatchPriceSensitivitiesMappingAccess
	{
		public const string ConfigId = "Region Predispatch Price Sensitivities Mapping";
		private static RegionPredispatchPriceSensitivitiesMapping _Data;

		/// <summary>The sensitivity cases, read from the configuration service on first use.</summary>
		public static RegionPredispatchPriceSensitivitiesMapping Data
		{
			get
			{
				if (_Data == null)
				{
					RegionPredispatchPriceSensitivitiesMapping data = new RegionPredispatchPriceSensitivitiesMapping();
					ConfigReader.Fill(data, ConfigId);
					_Data = data;
				}
				return _Data;
			}
		}
	}

	internal static class ConfigReader
	{
		/// <summary>
		/// Fills data from the config data set id, as ConfigurationManager.GetConfig(id, true) gives it
		/// (no rows when it gives none). lornelix.Configuration references this assembly, so it is
		/// found by name rather than referenced.
		/// </summary>
		internal static void Fill(DataSet data, string configId)
		{
			Type manager = Type.GetType("lornelix.Configuration.ConfigurationManager, lornelix.Configuration", true);
			MethodInfo getConfig = manager.GetMethod("GetConfig", new Type[] { typeof(string), typeof(bool) });
			DataSet config = (DataSet)getConfig.Invoke(null, new object[] { configId, true });
			if (config == null)
				return;
			foreach (TypedTable table in data.Tables)
				table.Fill(config);
		}
	}
}
