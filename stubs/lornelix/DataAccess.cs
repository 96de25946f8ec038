// Stand-in for the maker's data access library (lornelix.Data.DatabaseAccess, its EventArgs and
// lornelix.Data.DataAccess). DataAccessManager reads its data sources, their connection strings
// and the adapter id -> stored procedure map from the XML files it is handed, and runs the stored
// procedures on MariaDB through MySqlConnector. AppData reads time series of the market database.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MySqlConnector;
using lornelix.Data.DatabaseAccess.EventArgs;

namespace lornelix.Data.DatabaseAccess
{
	public enum Mode
	{
		Development
	}

	public enum DataSourceStatus
	{
		Problem,
		Connected,
		Ready
	}

	/// <summary>
	/// A connection string of a data source, and whether it is the one from the default settings.
	/// </summary>
	public class DatabaseTypeConnString
	{
		private string _ConnectionString;
		private bool _DefaultConnectionString;

		public DatabaseTypeConnString(string connectionString, bool defaultConnectionString)
		{
			_ConnectionString = connectionString;
			_DefaultConnectionString = defaultConnectionString;
		}

		public string ConnectionString
		{
			get { return _ConnectionString; }
		}

		public bool DefaultConnectionString
		{
			get { return _DefaultConnectionString; }
		}
	}

	/// <summary>
	/// The kind of database a data source runs on, with the connection string in use.
	/// </summary>
	public class DatabaseType
	{
		private string _Name;

		public DatabaseType(string name, DatabaseTypeConnString activeConnString)
		{
			_Name = name;
			ActiveConnString = activeConnString;
		}

		public string Name
		{
			get { return _Name; }
		}

		public DatabaseTypeConnString ActiveConnString { get; internal set; }
	}

	public class DataSource
	{
		private string _ID;
		private DataSourceStatus _Status = DataSourceStatus.Ready;
		private DatabaseType _ActiveDatabaseType;

		public DataSource(string id, DatabaseType activeDatabaseType)
		{
			_ID = id;
			_ActiveDatabaseType = activeDatabaseType;
		}

		public string ID
		{
			get { return _ID; }
		}

		/// <summary>
		/// Ready until the server is tried; then Connected, or Problem when it does not answer.
		/// </summary>
		public DataSourceStatus Status
		{
			get { return _Status; }
		}

		public DatabaseType ActiveDatabaseType
		{
			get { return _ActiveDatabaseType; }
		}

		/// <summary>
		/// Makes the given connection string this data source's own (no longer the default one),
		/// keeps it in the settings file, tries the server and raises ActiveConnectionStringChanged.
		/// </summary>
		public void SetConnectionString(string connectionString)
		{
			_ActiveDatabaseType.ActiveConnString = new DatabaseTypeConnString(connectionString, false);
			DataAccessManager.SaveSettings();
			CheckConnection();
			DataAccessManager.OnActiveConnectionStringChanged(this);
		}

		/// <summary>
		/// Opens a connection to the server: Connected when it answers, otherwise Problem.
		/// </summary>
		public DataSourceStatus CheckConnection()
		{
			try
			{
				using (MySqlConnection connection = OpenConnection())
				{
				}
			}
			catch (Exception)
			{
			}
			return _Status;
		}

		internal MySqlConnection OpenConnection()
		{
			MySqlConnection connection = new MySqlConnection(_ActiveDatabaseType.ActiveConnString.ConnectionString);
			try
			{
				connection.Open();
			}
			catch (Exception)
			{
				connection.Dispose();
				SetStatus(DataSourceStatus.Problem);
				throw;
			}
			SetStatus(DataSourceStatus.Connected);
			return connection;
		}

		private void SetStatus(DataSourceStatus status)
		{
			if (_Status != status)
			{
				_Status = status;
				DataAccessManager.OnDataSourceStatusChanged(this);
			}
		}
	}

	/// <summary>
	/// The data sources by id; a missing id gives null.
	/// </summary>
	public class DataSourceCollection : Dictionary<string, DataSource>
	{
		public new DataSource this[string id]
		{
			get
			{
				DataSource dataSource;
				TryGetValue(id, out dataSource);
				return dataSource;
			}
		}

		public bool Contains(DataSource dataSource)
		{
			return ContainsValue(dataSource);
		}
	}

	/// <summary>
	/// Runs the stored procedures named by adapter ids on the adapters' data sources.
	/// </summary>
	public static class DataAccessManager
	{
		private static DataSourceCollection _DataSources = new DataSourceCollection();
		private static Dictionary<string, DataRow> adapters = new Dictionary<string, DataRow>();
		private static FileInfo settingsFile;

		public static event EventHandler<ActiveConnectionStringChangedEventArgs> ActiveConnectionStringChanged;
		public static event EventHandler<DataSourceStatusChangedEventArgs> DataSourceStatusChanged;

		public static DataSourceCollection DataSources
		{
			get { return _DataSources; }
		}

		/// <summary>
		/// Reads the data sources and adapters from config, each data source's connection string
		/// from settings (the user's own) or else from defaults, and tries each server.
		/// </summary>
		public static void LoadSettings(FileInfo config, FileInfo settings, FileInfo defaults, Mode mode)
		{
			DataAccessManagerConfig configData = new DataAccessManagerConfig();
			configData.ReadXml(config.FullName, XmlReadMode.IgnoreSchema);
			DataAccessManagerSettings defaultData = new DataAccessManagerSettings();
			defaultData.ReadXml(defaults.FullName, XmlReadMode.IgnoreSchema);
			DataAccessManagerSettings userData = new DataAccessManagerSettings();
			if (File.Exists(settings.FullName))
				userData.ReadXml(settings.FullName, XmlReadMode.IgnoreSchema);
			settingsFile = settings;

			DataSourceCollection dataSources = new DataSourceCollection();
			foreach (DataRow row in configData.DataSource.Rows)
			{
				string id = (string)row["ID"];
				DataRow connRow = userData.FindConnectionString(id);
				bool isDefault = connRow == null;
				if (isDefault)
					connRow = defaultData.FindConnectionString(id);
				DatabaseTypeConnString connString = connRow == null ? null : new DatabaseTypeConnString((string)connRow["ConnectionString"], isDefault);
				dataSources.Add(id, new DataSource(id, new DatabaseType(Convert.ToString(row["DatabaseType"]), connString)));
			}
			Dictionary<string, DataRow> adapterRows = new Dictionary<string, DataRow>();
			foreach (DataRow row in configData.Adapter.Rows)
				adapterRows[(string)row["ID"]] = row;

			_DataSources = dataSources;
			adapters = adapterRows;
			foreach (DataSource dataSource in dataSources.Values)
				if (dataSource.ActiveDatabaseType.ActiveConnString != null)
					dataSource.CheckConnection();
		}

		/// <summary>
		/// Writes the data sources' own connection strings to the settings file.
		/// </summary>
		internal static void SaveSettings()
		{
			if (settingsFile == null)
				return;
			DataAccessManagerSettings userData = new DataAccessManagerSettings();
			foreach (DataSource dataSource in _DataSources.Values)
			{
				DatabaseTypeConnString connString = dataSource.ActiveDatabaseType.ActiveConnString;
				if (connString != null && !connString.DefaultConnectionString)
					userData.ConnectionStrings.Rows.Add(dataSource.ID, connString.ConnectionString);
			}
			userData.WriteXml(settingsFile.FullName);
		}

		public static void ReadData(string adapterId, DataTable table)
		{
			ReadData(adapterId, table, null);
		}

		public static void ReadData(string adapterId, DataTable table, HybridDictionary parameters)
		{
			ReadData(adapterId, table, parameters, false, true);
		}

		/// <summary>
		/// Fills table with what the adapter's select procedure returns (columns by name).
		/// </summary>
		public static void ReadData(string adapterId, DataTable table, HybridDictionary parameters, bool clearBeforeFill, bool acceptChangesDuringFill)
		{
			DataRow adapter = FindAdapter(adapterId);
			using (MySqlConnection connection = FindDataSource(adapter).OpenConnection())
			using (MySqlCommand command = CreateCommand(adapter, "SelectProcedure", connection, parameters, null))
			using (MySqlDataAdapter dataAdapter = new MySqlDataAdapter(command))
			{
				if (clearBeforeFill)
					table.Clear();
				dataAdapter.AcceptChangesDuringFill = acceptChangesDuringFill;
				dataAdapter.Fill(table);
			}
		}

		public static void UpdateData(DataTable table, string adapterId)
		{
			UpdateData(table, adapterId, null, false);
		}

		/// <summary>
		/// One call of the adapter's insert, update or delete procedure for each added, changed or
		/// deleted row (columns -> parameters by name, "Original_" + column -> the row's original
		/// value); parameters are added to every call. With useTransaction all rows are kept or
		/// none. The rows are accepted once written.
		/// </summary>
		public static void UpdateData(DataTable table, string adapterId, HybridDictionary parameters, bool useTransaction)
		{
			DataRow adapter = FindAdapter(adapterId);
			using (MySqlConnection connection = FindDataSource(adapter).OpenConnection())
			{
				MySqlTransaction transaction = useTransaction ? connection.BeginTransaction() : null;
				List<DataRow> written = new List<DataRow>();
				foreach (DataRow row in table.Rows)
				{
					string procedure;
					if (row.RowState == DataRowState.Added)
						procedure = "InsertProcedure";
					else if (row.RowState == DataRowState.Modified)
						procedure = "UpdateProcedure";
					else if (row.RowState == DataRowState.Deleted)
						procedure = "DeleteProcedure";
					else
						continue;
					using (MySqlCommand command = CreateCommand(adapter, procedure, connection, parameters, row))
					{
						command.Transaction = transaction;
						command.ExecuteNonQuery();
					}
					written.Add(row);
				}
				if (transaction != null)
					transaction.Commit();
				foreach (DataRow row in written)
					row.AcceptChanges();
			}
		}

		/// <summary>
		/// One call of the adapter's delete procedure with the given parameters.
		/// </summary>
		public static void DeleteData(string adapterId, HybridDictionary parameters)
		{
			DataRow adapter = FindAdapter(adapterId);
			using (MySqlConnection connection = FindDataSource(adapter).OpenConnection())
			using (MySqlCommand command = CreateCommand(adapter, "DeleteProcedure", connection, parameters, null))
			{
				command.ExecuteNonQuery();
			}
		}

		internal static void OnActiveConnectionStringChanged(DataSource dataSource)
		{
			if (ActiveConnectionStringChanged != null)
				ActiveConnectionStringChanged(null, new ActiveConnectionStringChangedEventArgs(dataSource, dataSource.ActiveDatabaseType.ActiveConnString));
		}

		internal static void OnDataSourceStatusChanged(DataSource dataSource)
		{
			if (DataSourceStatusChanged != null)
				DataSourceStatusChanged(null, new DataSourceStatusChangedEventArgs(dataSource, dataSource.Status));
		}

		private static DataRow FindAdapter(string adapterId)
		{
			DataRow adapter;
			if (!adapters.TryGetValue(adapterId, out adapter))
				throw new ArgumentException(string.Format("No data adapter [{0}] in the DataAccessManager config.", adapterId));
			return adapter;
		}

		private static DataSource FindDataSource(DataRow adapter)
		{
			DataSource dataSource = _DataSources[(string)adapter["DataSourceID"]];
			if (dataSource == null || dataSource.ActiveDatabaseType.ActiveConnString == null)
				throw new InvalidOperationException(string.Format("Data source [{0}] of adapter [{1}] has no connection string.", adapter["DataSourceID"], adapter["ID"]));
			return dataSource;
		}

		private static MySqlCommand CreateCommand(DataRow adapter, string procedureColumn, MySqlConnection connection, HybridDictionary parameters, DataRow row)
		{
			if (adapter.IsNull(procedureColumn))
				throw new InvalidOperationException(string.Format("Data adapter [{0}] has no {1}.", adapter["ID"], procedureColumn));
			MySqlCommand command = new MySqlCommand((string)adapter[procedureColumn], connection);
			command.CommandType = CommandType.StoredProcedure;
			MySqlCommandBuilder.DeriveParameters(command);
			foreach (MySqlParameter parameter in command.Parameters)
				parameter.Value = ParameterValue(parameter.ParameterName.TrimStart('@'), parameters, row);
			return command;
		}

		private static object ParameterValue(string name, HybridDictionary parameters, DataRow row)
		{
			if (parameters != null)
				foreach (System.Collections.DictionaryEntry entry in parameters)
					if (string.Equals((string)entry.Key, name, StringComparison.OrdinalIgnoreCase))
						return entry.Value ?? DBNull.Value;
			if (row != null)
			{
				DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
				string column = name;
				if (name.StartsWith("Original_", StringComparison.OrdinalIgnoreCase) && !row.Table.Columns.Contains(name))
				{
					column = name.Substring("Original_".Length);
					if (row.HasVersion(DataRowVersion.Original))
						version = DataRowVersion.Original;
				}
				if (row.Table.Columns.Contains(column))
					return row[column, version];
			}
			return DBNull.Value;
		}
	}

	/// <summary>
	/// Typed data set of the "DataAccessManager Config": the data sources and the adapters (each
	/// adapter id with its data source and its select, insert, update and delete procedures).
	/// </summary>
	public class DataAccessManagerConfig : DataSet
	{
		public DataAccessManagerConfig()
		{
			DataSetName = "DataAccessManagerConfig";
			Namespace = "http://tempuri.org/DataAccessManagerConfig.xsd";
			DataTable dataSource = Tables.Add("DataSource");
			dataSource.Columns.Add("ID", typeof(string));
			dataSource.Columns.Add("DatabaseType", typeof(string));
			DataTable adapter = Tables.Add("Adapter");
			adapter.Columns.Add("ID", typeof(string));
			adapter.Columns.Add("DataSourceID", typeof(string));
			adapter.Columns.Add("SelectProcedure", typeof(string));
			adapter.Columns.Add("InsertProcedure", typeof(string));
			adapter.Columns.Add("UpdateProcedure", typeof(string));
			adapter.Columns.Add("DeleteProcedure", typeof(string));
		}

		public DataTable DataSource
		{
			get { return Tables["DataSource"]; }
		}

		public DataTable Adapter
		{
			get { return Tables["Adapter"]; }
		}
	}

	/// <summary>
	/// Typed data set of the DataAccessManager settings (default or the user's own): a connection
	/// string per data source.
	/// </summary>
	public class DataAccessManagerSettings : DataSet
	{
		public DataAccessManagerSettings()
		{
			DataSetName = "DataAccessManagerSettings";
			Namespace = "http://tempuri.org/DataAccessManagerSettings.xsd";
			DataTable connectionStrings = Tables.Add("ConnectionStrings");
			connectionStrings.Columns.Add("DataSourceID", typeof(string));
			connectionStrings.Columns.Add("ConnectionString", typeof(string));
		}

		public DataTable ConnectionStrings
		{
			get { return Tables["ConnectionStrings"]; }
		}

		public DataRow FindConnectionString(string dataSourceId)
		{
			foreach (DataRow row in ConnectionStrings.Rows)
				if (Convert.ToString(row["DataSourceID"]) == dataSourceId)
					return row;
			return null;
		}
	}
}

namespace lornelix.Data.DatabaseAccess.EventArgs
{
	public class ActiveConnectionStringChangedEventArgs : System.EventArgs
	{
		private DataSource _DataSource;
		private DatabaseTypeConnString _ConnectionString;

		public ActiveConnectionStringChangedEventArgs(DataSource dataSource, DatabaseTypeConnString connectionString)
		{
			_DataSource = dataSource;
			_ConnectionString = connectionString;
		}

		public DataSource DataSource
		{
			get { return _DataSource; }
		}

		public DatabaseTypeConnString ConnectionString
		{
			get { return _ConnectionString; }
		}
	}

	public class DataSourceStatusChangedEventArgs : System.EventArgs
	{
		private DataSource _DataSource;
		private DataSourceStatus _Status;

		public DataSourceStatusChangedEventArgs(DataSource dataSource, DataSourceStatus status)
		{
			_DataSource = dataSource;
			_Status = status;
		}

		public DataSource DataSource
		{
			get { return _DataSource; }
		}

		public DataSourceStatus Status
		{
			get { return _Status; }
		}
	}
}

namespace lornelix.Data.DataAccess
{
	using lornelix.Data.DatabaseAccess;

	/// <summary>
	/// Time series of the market database by data name, and the data-type settings (display
	/// format per data name) kept in deSideData.settings.xml in the folder LoadSettings is given.
	/// </summary>
	public static class AppData
	{
		private const string SETTINGS_FILENAME = "deSideData.settings.xml";
		private const string TIME_SPAN_VALUE_ADAPTER = "TSV_TimeSpanValues";
		private static DataSet settings = NewSettings();
		private static string settingsPath;

		public static void LoadSettings(string path)
		{
			DataSet loaded = NewSettings();
			settingsPath = Path.Combine(path, SETTINGS_FILENAME);
			if (File.Exists(settingsPath))
				loaded.ReadXml(settingsPath, XmlReadMode.IgnoreSchema);
			settings = loaded;
		}

		/// <summary>
		/// Fills table with the values of dataName from start to end, both included: columns
		/// XValue (time) and YValue.
		/// </summary>
		public static void ReadTimeSpanValueData(string dataName, DataTable table, DateTime start, DateTime end)
		{
			HybridDictionary parameters = new HybridDictionary();
			parameters.Add("DataName", dataName);
			parameters.Add("StartDate", start);
			parameters.Add("EndDate", end);
			DataAccessManager.ReadData(TIME_SPAN_VALUE_ADAPTER, table, parameters);
		}

		/// <summary>
		/// The display format of dataName's values; empty when the settings give none.
		/// </summary>
		public static string GetTimeSpanValueDataTypeFormat(string dataName)
		{
			foreach (DataRow row in settings.Tables["DataType"].Rows)
				if (Convert.ToString(row["DataName"]) == dataName && !row.IsNull("Format"))
					return (string)row["Format"];
			return string.Empty;
		}

		/// <summary>
		/// Lets the user edit the data-type settings and keeps them in the settings file.
		/// </summary>
		public static void ConfigureCustomData(IWin32Window owner)
		{
			using (Form form = new Form())
			{
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.DataSource = settings.Tables["DataType"];
				Button ok = new Button();
				ok.Text = "OK";
				ok.Dock = DockStyle.Bottom;
				ok.DialogResult = DialogResult.OK;
				form.Text = "Data Types";
				form.Controls.Add(grid);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				if (form.ShowDialog(owner) == DialogResult.OK && settingsPath != null)
					settings.WriteXml(settingsPath);
			}
		}

		private static DataSet NewSettings()
		{
			DataSet data = new DataSet("deSideData");
			DataTable dataType = data.Tables.Add("DataType");
			dataType.Columns.Add("DataName", typeof(string));
			dataType.Columns.Add("Format", typeof(string));
			return data;
		}
	}
}
