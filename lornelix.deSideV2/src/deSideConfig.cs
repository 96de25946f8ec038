using System;
using System.Data;

namespace lornelix.deSideV2
{
	/// <summary>
	/// The plugin config ("deSideV2 Plugin Config"): one Plugins row per plugin type the host may
	/// create, keyed by the type's full (or assembly-qualified) name.
	/// </summary>
	[Serializable]
	internal class deSideConfig : DataSet
	{
		private PluginsDataTable tablePlugins;

		internal deSideConfig()
		{
			DataSetName = "deSideConfig";
			Namespace = "http://tempuri.org/deSideConfig.xsd";
			tablePlugins = new PluginsDataTable();
			Tables.Add(tablePlugins);
		}

		internal PluginsDataTable Plugins
		{
			get { return tablePlugins; }
		}

		internal class PluginsDataTable : DataTable
		{
			private DataColumn columnTypeName;

			internal PluginsDataTable() : base("Plugins")
			{
				columnTypeName = new DataColumn("TypeName", typeof(string));
				Columns.Add(columnTypeName);
				PrimaryKey = new DataColumn[] { columnTypeName };
			}

			internal PluginsRow FindByTypeName(string TypeName)
			{
				return (PluginsRow)Rows.Find(new object[] { TypeName });
			}

			protected override Type GetRowType()
			{
				return typeof(PluginsRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PluginsRow(builder);
			}
		}

		internal class PluginsRow : DataRow
		{
			internal PluginsRow(DataRowBuilder rb) : base(rb)
			{
			}
		}
	}
}
