/*
 * Checks the static configuration manager against the configuration service named in the app
 * settings and against a local settings file. GetConfig fetches a named data set, IsConfigCurrent
 * compares a held copy with the served one, and the setting methods write, read and remove entries
 * in the file at ConfigFilePath.
 */
using System;
using System.Data;
using System.IO;
using Xunit;
using lornelix.Configuration;

namespace lornelix.Tests
{
	public class ConfigurationTests
	{
		[Fact]
		public void GetConfigReturnsTheServedDataSetAndIsConfigCurrentComparesIt()
		{
			DataSet config = ConfigurationManager.GetConfig("deSideV2 Plugin Config", false);

			Assert.Equal("lornelix.Plugins.Analysis.AnalysisPlugin", config.Tables["Plugins"].Rows[0]["TypeName"]);
			Assert.True(ConfigurationManager.IsConfigCurrent("deSideV2 Plugin Config", config));
			// Changing one cell of the fetched copy makes it stale, so IsConfigCurrent compares
			// the contents and not just the config name.
			config.Tables["Plugins"].Rows[0]["TypeName"] = "Other";
			Assert.False(ConfigurationManager.IsConfigCurrent("deSideV2 Plugin Config", config));
		}

		[Fact]
		public void GetConfigThrowsWhenTheServiceDoesNotAnswerOrHasNoSuchConfig()
		{
			Assert.ThrowsAny<Exception>(() => ConfigurationManager.GetConfig("No Such Config", false));
			string url = System.Configuration.ConfigurationManager.AppSettings["ConfigurationServiceUrl"];
			// Nothing is expected to answer on port 1 of the loopback address. App settings are
			// shared by the whole process, so the finally block puts the old URL back.
			System.Configuration.ConfigurationManager.AppSettings["ConfigurationServiceUrl"] = "http://127.0.0.1:1/";
			try
			{
				Assert.ThrowsAny<System.Net.WebException>(() => ConfigurationManager.GetConfig("deSideV2 Plugin Config", false));
				// With the service unreachable, IsConfigCurrent answers false instead of throwing.
				Assert.False(ConfigurationManager.IsConfigCurrent("deSideV2 Plugin Config", new DataSet()));
			}
			finally
			{
				System.Configuration.ConfigurationManager.AppSettings["ConfigurationServiceUrl"] = url;
			}
		}

		[Fact]
		public void SettingsAreWrittenReadAndRemoved()
		{
			string file = Path.GetTempFileName();
			// Only a fresh path is kept, so WriteSetting has to create the file itself.
			File.Delete(file);
			ConfigurationManager.ConfigFilePath = file;
			try
			{
				ConfigurationManager.WriteSetting("HttpSettings", "it's \"quoted\"");
				ConfigurationManager.WriteSetting("Other", "1");
				Assert.Equal("it's \"quoted\"", ConfigurationManager.ReadSetting("HttpSettings"));
				ConfigurationManager.RemoveSetting("HttpSettings");
				Assert.Null(ConfigurationManager.ReadSetting("HttpSettings"));
				Assert.Equal("1", ConfigurationManager.ReadSetting("Other"));
				// Assert.Throws needs the exact type, so removing a missing setting throws a plain
				// Exception.
				Assert.Throws<Exception>(() => ConfigurationManager.RemoveSetting("HttpSettings"));
			}
			finally
			{
				ConfigurationManager.ConfigFilePath = null;
				File.Delete(file);
			}
		}
	}
}
