/*
 * Drives the Display plugin inside real windows. xUnit builds a new instance for each test, so the
 * constructor runs every time: it loads data access from the configuration service's data sets and
 * clears the settings table, the local settings files and the market rows under the fixed data
 * names. Dispose then releases the forms and plugins each test opened. Helpers insert rows with
 * parameterised MySQL commands, start the plugin the way the host does, and pump the message loop
 * until a condition holds. The tests cover the layout, live values that follow the date checker,
 * saving options, locking, colour scales, synch label sums, threshold merging, thread marshalling
 * and the two settings editors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using MySqlConnector;
using Xunit;
using lornelix.Configuration;
using lornelix.Data.DatabaseAccess;
using lornelix.Plugins.Display;

namespace lornelix.Tests
{
	/// <summary>
	/// The Display plugin on the layout config/"DisplayPlugin Layout.xml", with market data in
	/// MariaDB (stubs/database/start) and the configuration service stand-in, as tests/run provides.
	/// Every test starts from no saved display settings, in the database or in files.
	/// </summary>
	public class DisplayTests : IDisposable
	{
		/// <summary>
		/// These are the only data names the constructor deletes, so rows the tests add under other
		/// names stay in the table.
		/// </summary>
		private const string PRICE_NSW = "NSW1.30MIN_PRICE";
		private const string PRICE_VIC = "VIC1.30MIN_PRICE";
		private const string FLOW = "VIC1-NSW1.MWFLOW";
		private const string IMPORT_LIMIT = "VIC1-NSW1.IMPORTLIMIT";
		private const string EXPORT_LIMIT = "VIC1-NSW1.EXPORTLIMIT";
		/// <summary>
		/// The settings files sit in the parent of the per-user application data folder, which is
		/// where the plugin's saved thresholds, colour overrides and chart settings are looked for.
		/// </summary>
		private static readonly string SettingsFolder = Directory.GetParent(Application.UserAppDataPath).FullName;
		private static readonly string PriceThresholdsFile = Path.Combine(SettingsFolder, "DisplayPlugin.PriceThresholds.settings.xml");

		/// <summary>
		/// The Guid gives each test instance its own temporary folder, so tests cannot share or
		/// collide on data access files.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "DisplayTests" + Guid.NewGuid());
		private readonly List<DisplayPlugin> plugins = new List<DisplayPlugin>();
		private readonly List<Form> forms = new List<Form>();

		public DisplayTests()
		{
			// As Startup does: data access set up from the service's data sets.
			Directory.CreateDirectory(folder);
			FileInfo config = new FileInfo(Path.Combine(folder, "config.xml"));
			FileInfo defaults = new FileInfo(Path.Combine(folder, "defaults.xml"));
			DataAccessManagerConfig configData = new DataAccessManagerConfig();
			// The served data sets are merged into the typed data sets and written with their
			// schema, so LoadSettings can read them back as files.
			configData.Merge(ConfigurationManager.GetConfig("DataAccessManager Config", false));
			configData.WriteXml(config.FullName, XmlWriteMode.WriteSchema);
			DataAccessManagerSettings defaultData = new DataAccessManagerSettings();
			defaultData.Merge(ConfigurationManager.GetConfig("DataAccessManager Default Settings", false));
			defaultData.WriteXml(defaults.FullName, XmlWriteMode.WriteSchema);
			// settings.xml is not created here, so data access starts in Development mode from the
			// config and defaults files alone.
			DataAccessManager.LoadSettings(config, new FileInfo(Path.Combine(folder, "settings.xml")), defaults, Mode.Development);

			// Saved display settings live both in this table and in the three local files.
			// Clearing all of them means no thresholds, colour overrides or chart settings carry
			// over from an earlier test.
			Execute("deSide Settings Database Connection", "DELETE FROM DisplayPlugin_Settings");
			foreach (string file in new string[] { PriceThresholdsFile, Path.Combine(SettingsFolder, "DisplayPlugin.ColourScales.overrides.xml"), Path.Combine(SettingsFolder, "DisplayPlugin.ChartSettings.settings.xml") })
				File.Delete(file);
			// The fixed names are joined into the SQL text as an IN list, for example
			// ('NSW1.30MIN_PRICE','VIC1.30MIN_PRICE',…), so every row under the five names is
			// removed.
			Execute("AEMO Database Connection", "DELETE FROM time_span_value WHERE data_name IN ('" + string.Join("','", new string[] { PRICE_NSW, PRICE_VIC, FLOW, IMPORT_LIMIT, EXPORT_LIMIT }) + "')");
		}

		public void Dispose()
		{
			foreach (Form form in forms)
				form.Dispose();
			foreach (DisplayPlugin plugin in plugins)
				plugin.Dispose();
			Directory.Delete(folder, true);
		}

		private static void Execute(string dataSourceId, string sql, params object[] parameters)
		{
			// Each call opens its own connection from the named data source's active connection
			// string, so the helpers write to the same database the plugin reads.
			using (MySqlConnection connection = new MySqlConnection(DataAccessManager.DataSources[dataSourceId].ActiveDatabaseType.ActiveConnString.ConnectionString))
			{
				connection.Open();
				MySqlCommand command = new MySqlCommand(sql, connection);
				// Parameters bind by position: the first value becomes @p0, the second @p1, and so
				// on, matching the placeholders written in each SQL string.
				for (int i = 0; i < parameters.Length; i++)
					command.Parameters.AddWithValue("@p" + i, parameters[i]);
				command.ExecuteNonQuery();
			}
		}

		private static void AddValue(string dataName, DateTime time, double value)
		{
			Execute("AEMO Database Connection", "INSERT INTO time_span_value (data_name, value_time, value) VALUES (@p0, @p1, @p2)", dataName, time, value);
		}

		private static void InsertPriceThreshold(PriceThreshold threshold, DateTime lastChanged)
		{
			MemoryStream xml = new MemoryStream();
			new XmlSerializer(typeof(PriceThreshold)).Serialize(xml, threshold);
			// The row holds, in table column order, the constant kind, the threshold ID, the
			// threshold serialised as UTF-8 XML, and lastChanged. lastChanged is the time the
			// merge with the local file compares.
			Execute("deSide Settings Database Connection", "INSERT INTO DisplayPlugin_Settings VALUES ('PriceThreshold', @p0, @p1, @p2)", threshold.ID, System.Text.Encoding.UTF8.GetString(xml.ToArray()), lastChanged);
		}

		// The plugin as the host makes it: created by its type, its interface shown in a window.
		private DisplayPlugin StartPlugin()
		{
			DisplayPlugin plugin = (DisplayPlugin)Activator.CreateInstance(typeof(DisplayPlugin));
			plugins.Add(plugin);
			Form form = new Form();
			forms.Add(form);
			// The fixed window size sets the client width that the layout's proportional sizes are
			// measured against.
			form.Size = new Size(1000, 700);
			plugin.Interface.Dock = DockStyle.Fill;
			form.Controls.Add(plugin.Interface);
			form.Show();
			plugin.Start();
			return plugin;
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Controls.Find searches every descendant. With no match, indexing [0] throws, and the
			// test fails at that point.
			return (T)parent.Controls.Find(name, true)[0];
		}

		private static void WaitFor(Func<bool> condition)
		{
			// The condition is polled for up to 20 seconds. Between checks, DoEvents lets
			// UI-thread timers and marshalled calls run. The final Assert re-evaluates the
			// condition, so a timeout fails the test.
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			Assert.True(condition());
		}

		// The date checker's date: the latest NSW1 price up to the current half hour of market time.
		private static DateTime LatestHalfHour()
		{
			// The shifted time is truncated to a multiple of 30 minutes and then moved back one
			// step. For example, a shifted 14:47 becomes 14:30 and then 14:00.
			DateTime market = DateTime.UtcNow.AddMinutes(600);
			return new DateTime(market.Ticks - market.Ticks % TimeSpan.FromMinutes(30).Ticks).AddMinutes(-30);
		}

		[Fact]
		public void ThePageAndItsControlsAreBuiltFromTheLayout()
		{
			DisplayPlugin plugin = StartPlugin();

			Control map = Find<Control>(plugin.Interface, "Map");
			Assert.IsType<TiledPanel>(map);
			Assert.Same(plugin.Interface, map.Parent);
			Assert.Same(plugin.Interface, Find<DisplayTChart>(plugin.Interface, "PriceChart").Parent);
			foreach (string label in new string[] { "DateLabel", "NSWPrice", "VICPrice", "VICNSWFlow", "PriceDifference" })
				Assert.Same(map, Find<Control>(plugin.Interface, label).Parent);
			Assert.Equal("SynchLabel", Find<Control>(plugin.Interface, "PriceDifference").GetType().Name);
			// The position and size come from the layout file's entry for the NSW price label.
			Assert.Equal(new Rectangle(140, 60, 100, 30), Find<Control>(plugin.Interface, "NSWPrice").Bounds);
			// The map takes 40% of the interface's client width, truncated to a whole pixel by the
			// int cast.
			Assert.Equal((int)(plugin.Interface.ClientSize.Width * 0.4), map.Width);
			Assert.Equal(2, Find<DisplayTChart>(plugin.Interface, "PriceChart").TChart.Series.Count);
		}

		[Fact]
		public void ControlsShowTheValuesOfTheCheckersDateAndFollowIt()
		{
			DateTime date = LatestHalfHour();
			// The three NSW prices give the chart three points. At the checker's date, NSW is 90
			// and VIC is 30.
			AddValue(PRICE_NSW, date.AddMinutes(-60), 50);
			AddValue(PRICE_NSW, date.AddMinutes(-30), 60);
			AddValue(PRICE_NSW, date, 90);
			AddValue(PRICE_VIC, date, 30);
			AddValue(FLOW, date, 500);
			AddValue(IMPORT_LIMIT, date, 500);
			AddValue(EXPORT_LIMIT, date, -400);
			DisplayPlugin plugin = StartPlugin();
			Control dateLabel = Find<Control>(plugin.Interface, "DateLabel");
			Control nsw = Find<Control>(plugin.Interface, "NSWPrice");
			Control difference = Find<Control>(plugin.Interface, "PriceDifference");
			Control flow = Find<Control>(plugin.Interface, "VICNSWFlow");
			Steema.TeeChart.Styles.Series nswSeries = Find<DisplayTChart>(plugin.Interface, "PriceChart").TChart.Series.WithTitle("NSW1");

			// Worked through: the NSW label shows 90, the difference label shows 90 − 30 = 60, the
			// flow label shows 500 unformatted, and the NSW series has three points. Currency text
			// is built with the current culture, the same way the labels are checked.
			WaitFor(() => dateLabel.Text == date.ToString("dd/MM/yyyy HH:mm") && nsw.Text == 90.ToString("$0.00") && difference.Text == 60.ToString("$0.00") && flow.Text == "500" && nswSeries.Count == 3);
			// The expected background is computed from a fresh 0–300 price scale, so the label's
			// colour must come from the same scale at 90.
			Assert.Equal(new ColourScale("Price", "Price", false, 0, 300, 255, "").GetColour(90), nsw.BackColor);

			// A new half hour of prices arrives: everything moves on to it.
			AddValue(PRICE_NSW, date.AddMinutes(30), 120);
			// The new half hour has prices but no flow row. So the flow shows "No Data", the
			// difference is 120 − 100 = 20, and the series grows to four points.
			AddValue(PRICE_VIC, date.AddMinutes(30), 100);
			WaitFor(() => dateLabel.Text == date.AddMinutes(30).ToString("dd/MM/yyyy HH:mm") && nsw.Text == 120.ToString("$0.00") && difference.Text == 20.ToString("$0.00") && flow.Text == "No Data" && nswSeries.Count == 4);
		}

		[Fact]
		public void OptionsEditedInTheFormAreSavedAndReadBackOnTheNextStart()
		{
			DisplayPlugin plugin = StartPlugin();
			MenuItem tools = plugin.Menu.MenuItems[0];
			Assert.Equal("&Tools", tools.Text);
			// The options form is expected to open modally, so the menu click does not return
			// until that form closes. The edits are therefore made from a timer that ticks during
			// that wait, checking every 100 ms for the visible form.
			Timer user = new Timer();
			user.Interval = 100;
			user.Tick += delegate
			{
				Form options = null;
				foreach (Form open in Application.OpenForms)
					if (open.Text == "Display Options" && open.Visible)
						options = open;
				if (options == null)
					return;
				// The timer is stopped before editing, so a later tick cannot act on the form a
				// second time.
				user.Stop();
				Find<PriceThresholdsEditor>(options, "priceThresholdsEditor").PriceThresholds.Add(new PriceThreshold("VoLL", 300m, Color.Red));
				Find<ColourScaleEditor>(options, "colourScaleEditor").ColourScales.Find(a => a.ID == "Price").Max = 500;
				Dictionary<ChartInfo, ChartSettings> charts = Find<ChartSettingsEditor>(options, "chartSettingsEditor").ChartToChartSettingsMappings;
				foreach (ChartInfo chart in new List<ChartInfo>(charts.Keys))
					charts[chart] = new ChartSettings(new AxisSettings(0m, 1000m, ChartAxisMode.Static), null, new Dictionary<string, bool>());
				Find<Button>(options, "btnOK").PerformClick();
			};
			user.Start();
			tools.MenuItems[0].PerformClick();
			user.Dispose();
			Control shown = plugin.Interface;
			plugin.Dispose();
			// The disposed display is no longer held by the data access's event.
			Delegate handlers = (Delegate)typeof(DataAccessManager).GetField("ActiveConnectionStringChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Assert.DoesNotContain(shown, handlers == null ? new object[0] : Array.ConvertAll(handlers.GetInvocationList(), h => h.Target));
			// The thresholds come back from the database alone.
			File.Delete(PriceThresholdsFile);

			// The second start finds no local thresholds file, so the single VoLL threshold must
			// come from the settings table.
			DisplayPlugin next = StartPlugin();
			DisplayPlugin_Interface display = (DisplayPlugin_Interface)next.Interface;
			PriceThreshold threshold = Assert.Single(display.GetEditablePriceThresholds());
			Assert.Equal("VoLL", threshold.Name);
			Assert.Equal(300m, threshold.Value);
			Assert.Equal(500, display.GetEditableColourScales().Find(a => a.ID == "Price").Max);
			ChartSettings settings = Assert.Single(display.GetEditableChartSettings()).Value;
			Assert.Equal(new AxisSettings(0m, 1000m, ChartAxisMode.Static), settings.PriceAxis);
			// The left axis maximum follows the saved static axis of 1000.
			Assert.Equal(1000, Find<DisplayTChart>(next.Interface, "PriceChart").TChart.Axes.Left.Maximum);
		}

		[Fact]
		public void LockAndUnlockDisableAndEnableTheCharts()
		{
			DisplayPlugin plugin = StartPlugin();
			Steema.TeeChart.TChart chart = Find<DisplayTChart>(plugin.Interface, "PriceChart").TChart;

			// Lock disables the chart control itself, and Unlock enables it again.
			plugin.Lock();
			Assert.False(chart.Enabled);
			plugin.Unlock();
			Assert.True(chart.Enabled);
		}

		[Fact]
		public void ColourScaleRunsFromBlueThroughGreenToRedAndCapsOutsideItsRange()
		{
			// The scale runs from 0 to 100.
			ColourScale scale = new ColourScale("Test", "Test", false, 0, 100, 255, "");

			// Values below the minimum are capped to pure blue, and values above the maximum to
			// pure red. The midpoint 50 gives (128,255,128) and 90 gives (255,102,0).
			Assert.Equal(Color.FromArgb(255, 0, 0, 255).ToArgb(), scale.GetColour(-50).ToArgb());
			Assert.Equal(Color.FromArgb(255, 128, 255, 128).ToArgb(), scale.GetColour(50).ToArgb());
			Assert.Equal(Color.FromArgb(255, 255, 102, 0).ToArgb(), scale.GetColour(90).ToArgb());
			Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), scale.GetColour(1000).ToArgb());
			// Overridden bounds are used until the scale is reset.
			scale.Max = 180;
			// With the maximum at 180, 90 is now the midpoint, so it takes the colour 50 had on
			// the 0–100 scale.
			Assert.Equal(Color.FromArgb(255, 128, 255, 128).ToArgb(), scale.GetColour(90).ToArgb());
			scale.ResetToDefault();
			Assert.Equal(Color.FromArgb(255, 255, 102, 0).ToArgb(), scale.GetColour(90).ToArgb());
		}

		// A synch label over checkers of made-up data names, loaded for one window.
		private static Label NewSynchLabel(DateTime date, bool[] subtract, params string[] dataNames)
		{
			DisplayPluginConfig config = new DisplayPluginConfig();
			// One synch label row is built from values given in the table's column order. Its
			// "0.00" format is the one the expected texts use.
			DisplayPluginConfig.SynchLabelsRow row = (DisplayPluginConfig.SynchLabelsRow)config.SynchLabels.Rows.Add("Test", null, "0.00", null, false, 0, true, null, false);
			TimeSpanValueChecker[] checkers = new TimeSpanValueChecker[dataNames.Length];
			for (int i = 0; i < dataNames.Length; i++)
				checkers[i] = new TimeSpanValueChecker((DisplayPluginConfig.TimeSpanValueCheckersRow)config.TimeSpanValueCheckers.Rows.Add(dataNames[i], dataNames[i], -60), new DateChecker[0]);
			// SynchLabel is not public, so it is built by reflection through its non-public
			// constructor. It receives the row, the checkers, an empty date checker list and the
			// subtract flags, one flag per checker.
			Type type = typeof(DisplayPlugin).Assembly.GetType("lornelix.Plugins.Display.SynchLabel");
			Label label = (Label)Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { row, checkers, new DateChecker[0], subtract }, null);
			// Values are loaded only after the label exists, so the label's text must follow what
			// its checkers load.
			foreach (TimeSpanValueChecker checker in checkers)
				checker.CheckForNewTimeSpanValues(date);
			return label;
		}

		[Fact]
		public void SynchLabelAddsAndSubtractsTheValuesAtTheEarliestCommonTime()
		{
			// The Guid suffixes make the data names unique, because the constructor only clears
			// the fixed names.
			string a = "TEST_A_" + Guid.NewGuid().ToString("N"), b = "TEST_B_" + Guid.NewGuid().ToString("N"), c = "TEST_C_" + Guid.NewGuid().ToString("N");
			DateTime date = new DateTime(2024, 5, 1, 12, 0, 0);
			AddValue(a, date.AddMinutes(-30), 7);
			AddValue(a, date, 9);
			AddValue(b, date.AddMinutes(-30), 2);
			AddValue(c, date.AddMinutes(-30), 1);
			AddValue(c, date, 4);

			// The earliest time all three share is half an hour before the date, where a=7, b=2
			// and c=1. With b subtracted, the label shows 7 − 2 + 1 = 6.
			Assert.Equal(6.ToString("0.00"), NewSynchLabel(date, new bool[] { false, true, false }, a, b, c).Text);
			// b has no value in this window, so the difference is incomplete.
			Assert.Equal("Incomplete Data", NewSynchLabel(date.AddMinutes(60), new bool[] { false, true }, a, b).Text);
			// With no values at all in the window, the label shows "No Data" rather than
			// "Incomplete Data".
			Assert.Equal("No Data", NewSynchLabel(date.AddDays(-1), new bool[] { false }, a).Text);
		}

		[Fact]
		public void SavedPriceThresholdsMergeByLastChanged()
		{
			DateTime older = new DateTime(2024, 1, 1, 0, 0, 0), newer = new DateTime(2024, 2, 1, 0, 0, 0);
			// The database copy is newer for db-newer and older for file-newer. The local file
			// below holds the opposite times.
			InsertPriceThreshold(new PriceThreshold("db-newer", "High", 300m, Color.Red), newer);
			InsertPriceThreshold(new PriceThreshold("file-newer", "Low", 10m, Color.Blue), older);
			List<lornelix.Plugins.Display.Tuple<PriceThreshold, SettingsInfo>> local = new List<lornelix.Plugins.Display.Tuple<PriceThreshold, SettingsInfo>>();
			local.Add(new lornelix.Plugins.Display.Tuple<PriceThreshold, SettingsInfo>(new PriceThreshold("db-newer", "High", 250m, Color.Red), new SettingsInfo(older, SettingsState.Unchanged)));
			local.Add(new lornelix.Plugins.Display.Tuple<PriceThreshold, SettingsInfo>(new PriceThreshold("file-newer", "Low", 20m, Color.Blue), new SettingsInfo(newer, SettingsState.Unchanged)));
			local.Add(new lornelix.Plugins.Display.Tuple<PriceThreshold, SettingsInfo>(new PriceThreshold("deleted", "Gone", 5m, Color.Blue), new SettingsInfo(newer, SettingsState.Unchanged)));
			local.Add(new lornelix.Plugins.Display.Tuple<PriceThreshold, SettingsInfo>(new PriceThreshold("unsaved", "New", 1m, Color.Blue), new SettingsInfo(newer, SettingsState.New)));
			// The file is written before the plugin starts, so the start-up load sees both
			// sources.
			using (StreamWriter writer = new StreamWriter(PriceThresholdsFile))
				new XmlSerializer(local.GetType()).Serialize(writer, local);

			DisplayPlugin_Interface display = (DisplayPlugin_Interface)StartPlugin().Interface;

			List<PriceThreshold> thresholds = display.GetEditablePriceThresholds();
			// Worked through: db-newer keeps the database's 300 over the file's 250, and
			// file-newer keeps the file's 20 over the database's 10. The unchanged "deleted"
			// entry, missing from the database, is dropped. The "unsaved" entry, marked New, is
			// kept.
			Assert.Equal(new string[] { "unsaved", "file-newer", "db-newer" }, thresholds.ConvertAll(t => t.ID).ToArray());
			Assert.Equal(new decimal[] { 1m, 20m, 300m }, thresholds.ConvertAll(t => t.Value).ToArray());
		}

		[Fact]
		public void ThresholdsRefreshedByTheTimerRedrawTheChartOnTheUIThread()
		{
			DisplayPlugin_Interface display = (DisplayPlugin_Interface)StartPlugin().Interface;
			List<int> threads = new List<int>();
			// Each invalidation of the chart records the thread it ran on. The list is locked
			// because a call that was not marshalled would write it from a pool thread.
			Find<DisplayTChart>(display, "PriceChart").TChart.Invalidated += delegate { lock (threads) threads.Add(System.Threading.Thread.CurrentThread.ManagedThreadId); };
			InsertPriceThreshold(new PriceThreshold("VoLL", 300m, Color.Red), DateTime.Now);

			// As the settings timer does: the refresh runs off the UI thread.
			System.Threading.ThreadPool.QueueUserWorkItem(delegate { display.RefreshSettings(); });
			// WaitFor pumps messages, so a refresh marshalled to the UI thread can run and
			// invalidate the chart. Every recorded ID must then be the test thread, which created
			// the window.
			WaitFor(() => { lock (threads) return threads.Count > 0; });
			lock (threads)
				Assert.All(threads, id => Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, id));
		}

		[Fact]
		public void ChartSettingsAndPairsCompareByValue()
		{
			// The two settings differ only in the flag for one threshold name, and that is enough
			// to make them unequal.
			Assert.NotEqual(new ChartSettings(null, null, new Dictionary<string, bool> { { "VoLL", true } }), new ChartSettings(null, null, new Dictionary<string, bool> { { "VoLL", false } }));
			// A missing price axis differs from a set one, on either side.
			ChartSettings withAxis = new ChartSettings(new AxisSettings(0m, 100m, ChartAxisMode.Static), null, null);
			Assert.False(new ChartSettings().Equals(withAxis));
			Assert.False(withAxis.Equals(new ChartSettings()));
			// A null first item must still compare equal and hash the same, so Equals and
			// GetHashCode handle null.
			lornelix.Plugins.Display.Tuple<string, string> pair = new lornelix.Plugins.Display.Tuple<string, string>(null, "b");
			Assert.Equal(pair, new lornelix.Plugins.Display.Tuple<string, string>(null, "b"));
			Assert.Equal(pair.GetHashCode(), new lornelix.Plugins.Display.Tuple<string, string>(null, "b").GetHashCode());
		}

		[Fact]
		public void ChartSettingsEditorGroupsTheChartsAndShowsTheTabsOfEach()
		{
			ChartSettingsEditor editor = new ChartSettingsEditor();
			Form form = new Form();
			forms.Add(form);
			form.Controls.Add(editor);
			form.Show();
			// The thresholds are set before the mappings that the tree and tabs are built from.
			editor.PriceThresholds = new List<PriceThreshold>();
			Dictionary<ChartInfo, ChartSettings> charts = new Dictionary<ChartInfo, ChartSettings>();
			// The path lists group the charts. A and B sit under Prices then NSW or VIC, C sits
			// directly under Prices, and D has no path.
			charts.Add(new ChartInfo(new List<string> { "Prices", "NSW" }, "a", "A"), new ChartSettings(new AxisSettings(), null, null));
			charts.Add(new ChartInfo(new List<string> { "Prices", "VIC" }, "b", "B"), new ChartSettings());
			charts.Add(new ChartInfo(new List<string> { "Prices" }, "c", "C"), new ChartSettings(null, null, new Dictionary<string, bool>()));
			charts.Add(new ChartInfo(new List<string>(), "d", "D"), new ChartSettings());
			editor.ChartToChartSettingsMappings = charts;

			TreeView tree = Find<TreeView>(editor, "trevCharts");
			// D has an empty path, so it becomes a top-level node beside the Prices group.
			Assert.Equal(new string[] { "Prices", "D" }, new string[] { tree.Nodes[0].Text, tree.Nodes[1].Text });
			// The Prices group holds the NSW and VIC groups plus chart C.
			Assert.Equal(3, tree.Nodes[0].Nodes.Count);
			// A (axis tab only), then B (no tab), then C (thresholds tab only).
			Assert.Equal("A", tree.SelectedNode.Text);
			// Node keys join the path and the chart name with colons, for example Prices:VIC:B.
			tree.SelectedNode = tree.Nodes.Find("Prices:VIC:B", true)[0];
			tree.SelectedNode = tree.Nodes.Find("Prices:C", true)[0];
			Assert.Equal("tabpDisplayedPriceThresholds", Assert.Single(Find<TabControl>(editor, "tabcChartSettings_ChartOptions").TabPages.Cast<TabPage>()).Name);
		}

		[Fact]
		public void ColourScaleEditorKeepsTheMinAtMostTheMax()
		{
			ColourScale scale = new ColourScale("Price", "Price", false, 0, 300, 255, "");
			ColourScaleEditor editor = new ColourScaleEditor();
			editor.ColourScales = new List<ColourScale> { scale };
			NumericUpDown min = Find<NumericUpDown>(editor, "numColourScales_ScaleInfo_Min"), max = Find<NumericUpDown>(editor, "numColourScales_ScaleInfo_Max");

			// A minimum above the maximum is pulled down to it, so 400 becomes 300 on both the
			// scale and the control.
			min.Value = 400;
			Assert.Equal(new long[] { 300, 300 }, new long[] { scale.Min, scale.Max });
			Assert.Equal(300, min.Value);
			// Worked through: the minimum is set to 100, then a maximum of 50 is raised to 100, so
			// both bounds end at 100.
			min.Value = 100;
			max.Value = 50;
			Assert.Equal(new long[] { 100, 100 }, new long[] { scale.Min, scale.Max });
			Assert.Equal(100, max.Value);
		}
	}
}
