using System;
using System.Data;
using System.IO;
using MySqlConnector;
using Xunit;
using lornelix.Configuration;
using lornelix.Data.DataAccess;
using lornelix.Data.DatabaseAccess;
using lornelix.Data.DatabaseAccess.EventArgs;

namespace lornelix.Tests
{
	/// <summary>
	/// Needs MariaDB started by stubs/database/start (tests/run does it) and the configuration service.
	/// </summary>
	public class DataAccessTests : IDisposable
	{
		private const string AEMOID = "AEMO Database Connection";
		private readonly string folder = Path.Combine(Path.GetTempPath(), "DataAccessTests" + Guid.NewGuid());
		private readonly FileInfo config;
		private readonly FileInfo defaults;
		private readonly FileInfo settings;

		public DataAccessTests()
		{
			// As Startup does: the data sets sent by the configuration service, written with their schema.
			Directory.CreateDirectory(folder);
			config = new FileInfo(Path.Combine(folder, "config.xml"));
			defaults = new FileInfo(Path.Combine(folder, "defaults.xml"));
			settings = new FileInfo(Path.Combine(folder, "settings.xml"));
			DataAccessManagerConfig configData = new DataAccessManagerConfig();
			configData.Merge(ConfigurationManager.GetConfig("DataAccessManager Config", false));
			configData.WriteXml(config.FullName, XmlWriteMode.WriteSchema);
			DataAccessManagerSettings defaultData = new DataAccessManagerSettings();
			defaultData.Merge(ConfigurationManager.GetConfig("DataAccessManager Default Settings", false));
			defaultData.WriteXml(defaults.FullName, XmlWriteMode.WriteSchema);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		[Fact]
		public void ReadTimeSpanValueDataGivesTheSeriesInTheWindowOnly()
		{
			DataAccessManager.LoadSettings(config, settings, defaults, Mode.Development);
			string dataName = "TEST_" + Guid.NewGuid().ToString("N");
			DateTime start = new DateTime(2024, 3, 1, 0, 0, 0);
			using (MySqlConnection connection = new MySqlConnection(DataAccessManager.DataSources[AEMOID].ActiveDatabaseType.ActiveConnString.ConnectionString))
			{
				connection.Open();
				for (int i = 0; i < 4; i++)
				{
					MySqlCommand insert = new MySqlCommand("INSERT INTO time_span_value (data_name, value_time, value) VALUES (@name, @time, @value)", connection);
					insert.Parameters.AddWithValue("@name", dataName);
					insert.Parameters.AddWithValue("@time", start.AddMinutes(30 * i));
					insert.Parameters.AddWithValue("@value", 10.5 * i);
					insert.ExecuteNonQuery();
				}
			}

			DataTable table = new DataTable();
			AppData.ReadTimeSpanValueData(dataName, table, start.AddMinutes(30), start.AddMinutes(60));

			Assert.Equal(2, table.Rows.Count);
			Assert.Equal(start.AddMinutes(30), table.Rows[0]["XValue"]);
			Assert.Equal(10.5, Convert.ToDouble(table.Rows[0]["YValue"]));
			Assert.Equal(start.AddMinutes(60), table.Rows[1]["XValue"]);
			Assert.Equal(21.0, Convert.ToDouble(table.Rows[1]["YValue"]));
		}

		[Fact]
		public void DataSourceWhoseServerDoesNotAnswerReportsProblem()
		{
			DataAccessManagerSettings userData = new DataAccessManagerSettings();
			userData.ConnectionStrings.Rows.Add(AEMOID, "Server=127.0.0.1;Port=1;Database=aemo;User ID=deside;Password=deside;Connection Timeout=5");
			userData.WriteXml(settings.FullName);
			DataSourceStatus reported = DataSourceStatus.Ready;
			EventHandler<DataSourceStatusChangedEventArgs> handler = (sender, e) => { if (e.DataSource.ID == AEMOID) reported = e.Status; };
			DataAccessManager.DataSourceStatusChanged += handler;
			try
			{
				DataAccessManager.LoadSettings(config, settings, defaults, Mode.Development);
			}
			finally
			{
				DataAccessManager.DataSourceStatusChanged -= handler;
			}

			Assert.Equal(DataSourceStatus.Problem, DataAccessManager.DataSources[AEMOID].Status);
			Assert.Equal(DataSourceStatus.Problem, reported);
			Assert.Equal(DataSourceStatus.Connected, DataAccessManager.DataSources["deSide Settings Database Connection"].Status);
			Assert.ThrowsAny<Exception>(() => AppData.ReadTimeSpanValueData("X", new DataTable(), DateTime.Today, DateTime.Today));
		}

		[Fact]
		public void SettingOwnConnectionStringRaisesChangedAndOutlivesTheDefault()
		{
			DataAccessManager.LoadSettings(config, settings, defaults, Mode.Development);
			DataSource aemo = DataAccessManager.DataSources[AEMOID];
			Assert.True(aemo.ActiveDatabaseType.ActiveConnString.DefaultConnectionString);
			string own = aemo.ActiveDatabaseType.ActiveConnString.ConnectionString + ";Pooling=false";
			ActiveConnectionStringChangedEventArgs raised = null;
			EventHandler<ActiveConnectionStringChangedEventArgs> handler = (sender, e) => raised = e;
			DataAccessManager.ActiveConnectionStringChanged += handler;
			try
			{
				aemo.SetConnectionString(own);
			}
			finally
			{
				DataAccessManager.ActiveConnectionStringChanged -= handler;
			}

			Assert.Same(aemo, raised.DataSource);
			Assert.False(raised.ConnectionString.DefaultConnectionString);
			DataAccessManager.LoadSettings(config, settings, defaults, Mode.Development);
			Assert.Equal(own, DataAccessManager.DataSources[AEMOID].ActiveDatabaseType.ActiveConnString.ConnectionString);
			Assert.False(DataAccessManager.DataSources[AEMOID].ActiveDatabaseType.ActiveConnString.DefaultConnectionString);
		}
	}
}
