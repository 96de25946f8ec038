/*
 * Tests drive the analysis plugin end to end. Each test writes its own price or demand rows into
 * the market database with raw SQL, builds queries, forms or analysers, and reads back the chart
 * series, tables or inputs they produce. The constructor copies the configuration service's data
 * access data sets into a temporary folder and loads them before every test; Dispose deletes that
 * folder. Helpers find controls by name, press toolbar buttons through reflection, and answer the
 * modal dialogs a click opens with a timer that polls the open forms. The plugin and its window
 * are static, so tests share their analyser tabs, query tabs and lock state.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using MySqlConnector;
using Xunit;
using lornelix.Configuration;
using lornelix.Data.DatabaseAccess;
using lornelix.Plugins.Analysis;
using lornelix.Plugins.Analysis.Calculators;
using lornelix.Plugins.Analysis.CurtailmentSummary;
using lornelix.Plugins.Analysis.DataTrends;
using lornelix.Plugins.Analysis.Efficiency;
using lornelix.Plugins.Analysis.EnergyCostPrice;
using lornelix.Plugins.Analysis.EnergyCostTime;
using lornelix.Plugins.Analysis.Filters;
using lornelix.Plugins.Analysis.LoadTrends;
using lornelix.Plugins.Analysis.PredispatchVariance;
using lornelix.Plugins.Analysis.PriceDuration;
using lornelix.Plugins.Analysis.ProductionPlanning;
using lornelix.Plugins.Analysis.WidgetCost;
using lornelix.Plugins.LoadProfiles;
using Steema.TeeChart.Styles;

namespace lornelix.Tests
{
	/// <summary>
	/// The Analysis plugin on market data in MariaDB (stubs/database/start) and the region
	/// mappings of the configuration service stand-in, as tests/run provides. Each test writes its
	/// own NSW1 data in a window of 2001 that nothing else uses.
	/// </summary>
	public class AnalysisTests : IDisposable
	{
		/// <summary>
		/// Key of the market database in DataAccessManager.DataSources; Execute and the connection
		/// tests use its active connection string.
		/// </summary>
		private const string AEMOID = "AEMO Database Connection";
		/// <summary>
		/// Data name under which SetValues stores the region's half-hourly prices; region mapping
		/// rows give the data names of other series.
		/// </summary>
		private const string PRICE = "NSW1.30MIN_PRICE";

		// One plugin for all tests, as the host makes it once: the plugin listens to the data
		// access events for as long as the program runs.
		private static AnalysisPlugin plugin;
		/// <summary>
		/// Window that keeps the shared plugin's interface shown; it is made with the plugin, and
		/// no test closes it.
		/// </summary>
		private static Form form;

		/// <summary>
		/// A new folder for each test instance, since xUnit makes one instance per test. It holds
		/// the written config files and any file a test saves; Dispose removes it.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "AnalysisTests" + Guid.NewGuid());

		public AnalysisTests()
		{
			// As Startup does: data access set up from the service's data sets.
			Directory.CreateDirectory(folder);
			// Both data sets are written with their schema (WriteSchema), so each file describes
			// its own tables when LoadSettings reads it back.
			FileInfo config = new FileInfo(Path.Combine(folder, "config.xml"));
			FileInfo defaults = new FileInfo(Path.Combine(folder, "defaults.xml"));
			DataAccessManagerConfig configData = new DataAccessManagerConfig();
			configData.Merge(ConfigurationManager.GetConfig("DataAccessManager Config", false));
			configData.WriteXml(config.FullName, XmlWriteMode.WriteSchema);
			DataAccessManagerSettings defaultData = new DataAccessManagerSettings();
			defaultData.Merge(ConfigurationManager.GetConfig("DataAccessManager Default Settings", false));
			defaultData.WriteXml(defaults.FullName, XmlWriteMode.WriteSchema);
			DataAccessManager.LoadSettings(config, new FileInfo(Path.Combine(folder, "settings.xml")), defaults, Mode.Development);
		}

		public void Dispose()
		{
			// Recursive delete, so saved .dsd files and the bad settings file go with the config
			// files.
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Creates the plugin on first call, docks its interface in a shown 1000 by 800 form and
		/// then calls Start. Later calls return the same interface, so query tabs made by earlier
		/// tests remain. The cast expects the plugin's interface to be an AnalysisInterface.
		/// </summary>
		private static AnalysisInterface Interface()
		{
			if (plugin == null)
			{
				plugin = (AnalysisPlugin)Activator.CreateInstance(typeof(AnalysisPlugin));
				form = new Form();
				form.Size = new Size(1000, 800);
				plugin.Interface.Dock = DockStyle.Fill;
				form.Controls.Add(plugin.Interface);
				form.Show();
				plugin.Start();
			}
			return (AnalysisInterface)plugin.Interface;
		}

		private static usrc_AnalyserBase Tab(string analyserName)
		{
			// The analysers' tab control is the interface's first child. A page is matched by its
			// exact text and selected as a user would select it, and its first control is
			// returned. An unknown name throws ArgumentException carrying that name.
			TabControl tabs = (TabControl)Interface().Controls[0];
			foreach (TabPage page in tabs.TabPages)
			{
				if (page.Text == analyserName)
				{
					tabs.SelectedTab = page;
					return (usrc_AnalyserBase)page.Controls[0];
				}
			}
			throw new ArgumentException(analyserName);
		}

		// A query with these inputs, loaded as Load Query does: each input is calculated.
		private static usrc_AnalyserSheet Query(string analyserName, params AnalysisInput[] inputs)
		{
			// Each call adds another tab named Query to the analyser's shared sheet, so tabs build
			// up across tests on the same analyser.
			usrc_AnalyserSheet sheet = Tab(analyserName).CreateQuery("Query").usrcAnalyserSheet;
			AnalysisInputList list = new AnalysisInputList(analyserName);
			foreach (AnalysisInput input in inputs)
				list.Add(input);
			sheet.SetInputs(list);
			return sheet;
		}

		private static usrc_AnalyserSheet SelectedQuery(usrc_AnalyserBase tab)
		{
			// Finds the query tab control by name, searching nested children, and returns the
			// sheet of the selected query tab. Tests call it right after New Query or Load Query
			// to reach the sheet those commands leave selected.
			return ((tabp_AnalyserSheet)((TabControl)tab.Controls.Find("tabcQueries", true)[0]).SelectedTab).usrcAnalyserSheet;
		}

		private static Series Series(usrc_AnalyserSheet sheet, string title)
		{
			// The chart is the first control of the sheet's pnlCharts panel. Series are matched by
			// title, and null means no series has that title. For most analysers here the title is
			// the input's name, as the lookups after Named show.
			usrc_AnalyserChart chart = (usrc_AnalyserChart)sheet.Controls.Find("pnlCharts", true)[0].Controls[0];
			foreach (Series series in chart.chtChart.Series)
			{
				if (series.Title == title)
					return series;
			}
			return null;
		}

		private static void Execute(string sql, params object[] parameters)
		{
			// Opens a new connection for each statement. Parameters are bound in order as @p0, @p1
			// and so on, so the SQL must name them that way.
			using (MySqlConnection connection = new MySqlConnection(DataAccessManager.DataSources[AEMOID].ActiveDatabaseType.ActiveConnString.ConnectionString))
			{
				connection.Open();
				MySqlCommand command = new MySqlCommand(sql, connection);
				for (int i = 0; i < parameters.Length; i++)
					command.Parameters.AddWithValue("@p" + i, parameters[i]);
				command.ExecuteNonQuery();
			}
		}

		// Replaces the values of dataName from start on, one per half hour.
		private static void SetValues(string dataName, DateTime start, params double[] values)
		{
			// Clears a whole week from start, whatever the number of values, so a shorter rerun
			// leaves no earlier rows inside that week; BETWEEN includes both ends.
			Execute("DELETE FROM time_span_value WHERE data_name = @p0 AND value_time BETWEEN @p1 AND @p2", dataName, start, start.AddDays(7));
			for (int i = 0; i < values.Length; i++)
				Execute("INSERT INTO time_span_value (data_name, value_time, value) VALUES (@p0, @p1, @p2)", dataName, start.AddMinutes(30 * i), values[i]);
		}

		private static AnalysisInput Named(AnalysisInput input, string name)
		{
			// Sets the name on the same input and returns it, so it can be named inside a call's
			// argument list.
			input.sName = name;
			return input;
		}

		// Clicks a toolbar button as the user does.
		private static void Click(Control parent, string toolBar, string button)
		{
			// A button matches on its text or its tooltip. The toolbar's protected OnButtonClick
			// is called through reflection, which raises ButtonClick as a real click does. Every
			// matching button is clicked, not only the first.
			ToolBar bar = (ToolBar)parent.Controls.Find(toolBar, true)[0];
			foreach (ToolBarButton b in bar.Buttons)
			{
				if (b.Text == button || b.ToolTipText == button)
					typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { new ToolBarButtonClickEventArgs(b) });
			}
		}

		// Clicks a toolbar button and answers the dialogs it opens in turn: a name dialog takes the
		// answer as the name (null: as offered), a file dialog as the file; a message box is answered Yes or OK.
		private static void ClickAndAnswer(Control parent, string toolBar, string button, params string[] answers)
		{
			// Answers are used in the order given.
			System.Collections.Queue queue = new System.Collections.Queue(answers);
			// A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
			// message loop, so ticks still arrive while Click is blocked inside the dialog.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// OpenForms is copied first because closing a dialog changes that collection. Only
				// visible modal forms are answered, which passes over the shared host form because
				// it was shown modeless.
				foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (!open.Visible || !open.Modal)
						continue;
					// Every visible modal form a tick meets takes the next answer, or null once
					// the queue is empty. The answers must therefore be listed in the order the
					// dialogs appear, one for each dialog.
					string answer = queue.Count > 0 ? (string)queue.Dequeue() : null;
					if (open is frm_NameInput)
					{
						if (answer != null)
							((frm_NameInput)open).sName = answer;
						open.DialogResult = DialogResult.OK;
						return;
					}
					// Any other dialog gets the answer typed into each control whose type is
					// exactly ComboBox; that is how a file name is entered. Combo boxes whose text
					// starts with deSide are left as they are, and a null answer clears the rest.
					foreach (Control c in open.Controls)
						if (c.GetType() == typeof(ComboBox) && !c.Text.StartsWith("deSide"))
							c.Text = answer;
					// The first button captioned Save, Open, Yes or OK is pressed and the tick
					// ends. A dialog with none of these stays open and takes another answer on the
					// next tick.
					foreach (Control c in open.Controls)
						if (c is Button && (c.Text == "Save" || c.Text == "Open" || c.Text == "Yes" || c.Text == "OK"))
						{
							((Button)c).PerformClick();
							return;
						}
				}
			};
			timer.Start();
			Click(parent, toolBar, button);
			// Click returns only after the handler and its dialogs are done; disposing the timer
			// then stops the polling.
			timer.Dispose();
		}

		// Reaches a control that a form keeps to itself (its fragment shows it in a popup).
		private static T Field<T>(object owner, string name)
		{
			// Reads a private instance field by name. A wrong name makes GetField return null, and
			// the call then throws NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static DataTable Table(params object[] xy)
		{
			// Arguments alternate x, y. The x column takes the type of the first x, so every x
			// must share that type, and the arguments must come in pairs.
			DataTable table = new DataTable();
			table.Columns.Add("XValue", xy[0].GetType());
			table.Columns.Add("YValue", typeof(double));
			for (int i = 0; i < xy.Length; i += 2)
				table.Rows.Add(xy[i], xy[i + 1]);
			return table;
		}

		// Reaches the protected rules of the analysers.
		private class TestAnalyser : Analyser
		{
			/// <summary>
			/// The analyser's own calculations do nothing. Tests call the inherited
			/// AggregateDateTime and AggregateNumerical directly and reach the protected Filter
			/// through FilterPeriods.
			/// </summary>
			public override string Name { get { return "Test"; } }
			public override string SortKey { get { return "Z"; } }
			public override System.Collections.ArrayList Calculate(AnalysisInput input) { return null; }
			public override System.Collections.ArrayList Calculate(AnalysisInput input, System.Collections.ArrayList graphs) { return null; }
			public DataTable FilterPeriods(DataTable dt, AnalysisPeriodType period, AnalysisFilter f) { return Filter(dt, period, f); }
		}

		[Fact]
		public void TrendsChartsThePriceRawAndAsDailyAverages()
		{
			// Day one: 47 half hours at 20 and the one ending at midnight at 68 (average 21); day two at 50.
			DateTime start = new DateTime(2001, 1, 1, 0, 30, 0);
			// Index 47 falls at 00:30 + 47 × 30 min, the midnight that closes day one, so day one
			// averages (47 × 20 + 68) / 48 = 21. Indices 48 to 95 make up day two.
			double[] values = new double[96];
			for (int i = 0; i < 96; i++)
				values[i] = i < 47 ? 20 : i == 47 ? 68 : 50;
			SetValues(PRICE, start, values);
			// 95 half hours after start is the midnight that closes day two, so both inputs cover
			// exactly the 96 rows.
			DateTime end = start.AddMinutes(30 * 95);

			usrc_AnalyserSheet sheet = Query(DataTrendsAnalyser.NAME,
				Named(new DTInput(start, end, "NSW1", DataTrendsType.PRICE, AnalysisPeriodType.RAW, StatisticType.AVERAGE), "raw"),
				Named(new DTInput(start, end, "NSW1", DataTrendsType.PRICE, AnalysisPeriodType.DAY, StatisticType.AVERAGE), "daily"));

			Series raw = Series(sheet, "raw");
			Assert.IsType<Line>(raw);
			Assert.Equal(96, raw.Count);
			// X values are OLE Automation dates, hence FromOADate.
			Assert.Equal(start, DateTime.FromOADate(raw.XValues[0]));
			Assert.Equal(68, raw.YValues[47]);
			Series daily = Series(sheet, "daily");
			Assert.Equal(2, daily.Count);
			// A day is plotted at its first half-hour end, 00:30, not at midnight, and its value
			// still includes the 68 written at the closing midnight.
			Assert.Equal(new DateTime(2001, 1, 1, 0, 30, 0), DateTime.FromOADate(daily.XValues[0]));
			// Compared to 9 decimal places because the average is a floating-point result.
			Assert.Equal(21, daily.YValues[0], 9);
			Assert.Equal(50, daily.YValues[1], 9);

			// The table view shows the data of a series.
			Click(sheet, "chtcommToolbar", "View the Data in Tabulated Form");
			// Assert.Same: the grid shows the very DataTable behind the raw series.
			Assert.Same(raw.DataSource, ((DataGrid)sheet.Controls.Find("dgridDataTable", true)[0]).DataSource);
		}

		[Fact]
		public void DurationCountsTheHoursInEachPriceBandAndOutsideTheBounds()
		{
			DateTime start = new DateTime(2001, 2, 1, 0, 30, 0);
			// Ten half hours, 00:30 to 05:00, each 0.5 h in a bar.
			SetValues(PRICE, start, -5, 0, 10, 20, 25, 80, 100, 100, 150, 300);

			usrc_AnalyserSheet sheet = Query(PDAnalyser.NAME,
				Named(new PDInput(start, start.AddHours(5), "NSW1", AnalysisDataType.PRICE, 0, 100, double.NaN, 4), "bands"),
				Named(new PDInput(start, start.AddHours(5), "NSW1", AnalysisDataType.PRICE, 0, 90, 40, 0), "width"),
				Named(new PDInput(start, start.AddHours(5), "NSW1", AnalysisDataType.PRICE, 10, 80, double.NaN, 3), "under"));

			// Below 0, then the bands of $25 from $0 (the last one holds $100), then above $100.
			Series bars = Series(sheet, "bands");
			Assert.IsType<Bar>(bars);
			// Four bands of (100 − 0) / 4 = 25. Below 0: −5, 0.5 h. [0, 25): 0, 10 and 20, 1.5 h.
			// [25, 50): 25, 0.5 h. [50, 75): nothing. [75, 100]: 80, 100 and 100, 1.5 h. Above
			// 100: 150 and 300, 1 h.
			Assert.Equal(new double[] { 0.5, 1.5, 0.5, 0, 1.5, 1 }, Hours(bars));
			// Each bar sits at the start of its band; the below-bounds bar sits one width under
			// the minimum, at −25.
			Assert.Equal(new double[] { -25, 0, 25, 50, 75, 100 }, new double[] { bars.XValues[0], bars.XValues[1], bars.XValues[2], bars.XValues[3], bars.XValues[4], bars.XValues[5] });
			// Bands of $40 do not divide $0-$90: the last band, $80-$120, holds $80, so every half hour is in a bar.
			Assert.Equal(new double[] { 0.5, 2, 0, 0.5, 2 }, Hours(Series(sheet, "width")));
			// Three widths of $23.33 add up to a hair under $80: the last band still holds $80.
			Assert.Equal(new double[] { 1, 1.5, 0, 0.5, 2 }, Hours(Series(sheet, "under")));

			// The form filled from the input with bands of $40 gives them back; a width typed as 0,
			// which would never end the bands, is taken as 1.
			PriceDurationControl control = new PriceDurationControl();
			control.FillInputForm(new PDInput(start, start.AddHours(5), "NSW1", AnalysisDataType.PRICE, 0, 90, 40, 0));
			Assert.Equal(40, ((PDInput)control.GetInput()).BandSize);
			// The up-down box is a private field, reached with Field.
			Field<NumericUpDown>(control, "groupNumericUpDown").Text = "0";
			Assert.Equal(1, ((PDInput)control.GetInput()).BandSize);
		}

		[Fact]
		public void EfficiencyGivesNoChartForALoadWithoutReadings()
		{
			DateTime start = new DateTime(2001, 11, 17, 0, 30, 0);
			SetValues(PRICE, start, 30, 40);
			// REPLACE INTO overwrites a row with the same key, so a rerun does not fail on a
			// duplicate connection point. Both price names point at the rows written above.
			Execute("REPLACE INTO connection_point (con_point_id, mlf, price_data_name, predispatch_price_data_name) VALUES ('TEFF1', 1, @p0, @p0)", PRICE);
			Load load = new Load();
			load.LoadId = "TEFF1.NOREADINGS";
			load.ConnectionPointId = "TEFF1";
			load.IsFeed = true;

			// The load has prices for its connection point but no profile data, and Calculate
			// answers null rather than an empty chart.
			Assert.Null(new EfficiencyAnalyser().Calculate(new EfficiencyInput(start, start.AddMinutes(30), load, 10, 100, true)));
		}

		private static double[] Hours(Series bars)
		{
			// Each bar's Y value is the hours counted in that band.
			double[] hours = new double[bars.Count];
			for (int i = 0; i < bars.Count; i++)
				hours[i] = bars.YValues[i];
			return hours;
		}

		[Fact]
		public void PredispatchConvergenceChartsTheRunsForAnIntervalAgainstItsPrice()
		{
			DateTime end = new DateTime(2001, 3, 3, 12, 0, 0);
			SetValues(PRICE, end, 55);
			// Each case's values are charted at their own times, ahead of the 12:00 interval. The
			// base case has three values from 10:00, case 1 has two, and case 3 has one.
			SetValues("NSW1.30MINPDV_PRICE", end.AddHours(-2), 40, 45, 50);
			SetValues("NSW1.30MINPDS1_PRICE", end.AddHours(-2), 60, 65);
			SetValues("NSW1.30MINPDS3_PRICE", end.AddHours(-2), 90);

			usrc_AnalyserSheet sheet = Query(PVAnalyser.NAME, Named(new PVInput(end.AddDays(-2), end, "NSW1", false), "pv"));

			Series actual = Series(sheet, "New South Wales Spot Price At 12:00 on Saturday, 03/03/2001");
			Assert.IsType<Points>(actual);
			Assert.Equal(55, actual.YValues[0]);
			// The test builds the expected title from end's default ToString, so this lookup
			// follows the running culture.
			Series baseCase = Series(sheet, "NSW1Base-" + end);
			Assert.Equal(new double[] { 40, 45, 50 }, new double[] { baseCase.YValues[0], baseCase.YValues[1], baseCase.YValues[2] });
			Assert.Equal(end.AddHours(-2), DateTime.FromOADate(baseCase.XValues[0]));
			// The case with two points, 60 and 65.
			Assert.Equal(2, Series(sheet, "Demand +100 MW for 12:00 on Saturday, 03/03/2001").Count);
			// The +500 MW case is not a default one: only charted with the high sensitivities.
			Assert.Null(Series(sheet, "Demand +500 MW for 12:00 on Saturday, 03/03/2001"));
		}

		[Fact]
		public void PredispatchConvergenceChartsEveryHighSensitivityAndAnIntervalWithoutData()
		{
			DateTime end = new DateTime(2001, 3, 20, 12, 0, 0);
			SetValues(PRICE, end, 55);
			// Both collections are the shared data sets that Data returns, so rows added here are
			// the ones the analyser reads. The finally block must remove them, or later tests
			// would see nine cases.
			DataRowCollection cases = RegionPredispatchPriceSensitivitiesMappingAccess.Data.Mappings.Rows;
			DataRowCollection names = RegionMappingAccess.Data.Mapping.Rows;
			// Nine cases: the fifth pair takes a shade past the four there are.
			for (int n = 1; n <= 9; n++)
			{
				if (n > 4)
				{
					// Cases 5 to 9 are not default cases. Each also gets a mapping row from its
					// data type to its data name, which is how a case's data is found.
					cases.Add("NSW1", n, false, "Case " + n);
					names.Add("NSW1", "30MINPDS" + n + "_PRICE", "NSW1.30MINPDS" + n + "_PRICE");
				}
				// Every case, the four existing ones included, gets the single value n at 11:00,
				// an hour before the interval.
				SetValues("NSW1.30MINPDS" + n + "_PRICE", end.AddHours(-1), n);
			}
			try
			{
				PVInput input = new PVInput(end.AddDays(-1), end, "NSW1", true);
				// The true flag asks for the high sensitivities, so case 9 is charted.
				Assert.Equal(1, Series(Query(PVAnalyser.NAME, Named(input, "pv")), "Case 9 for 12:00 on Tuesday, 20/03/2001").Count);
				// The actual price, the nine cases and the base case.
				Assert.Equal(11, ((AnalysisSeriesGroup)new PVAnalyser().Calculate(input)[0]).Count);
			}
			finally
			{
				for (int n = 5; n <= 9; n++)
				{
					// Find uses each table's primary key: region and case number for the cases,
					// region and data type for the mapping.
					cases.Remove(cases.Find(new object[] { "NSW1", n }));
					names.Remove(names.Find(new object[] { "NSW1", "30MINPDS" + n + "_PRICE" }));
				}
			}

			// Neither an actual price nor a base case run: the hidden actual price point is at $0.
			AnalysisSeriesGroup empty = (AnalysisSeriesGroup)new PVAnalyser().Calculate(new PVInput(end.AddDays(-1), end, "TAS1", false))[0];
			Assert.Equal(0, Convert.ToDouble(empty[empty.Count - 1].Data.Rows[0][1]));
		}

		[Fact]
		public void ProductionCostingTakesTheChosenUnitAndItsLoadAndFillsThemBack()
		{
			// Loads are read on first use, before rows are added to their tables.
			if (LoadProfilesData.Loads == null)
				LoadProfilesData.getAvailableLoads();
			DataRowCollection loads = LoadProfilesData.Loads.LoadDetails.Rows, userLoads = LoadProfilesData.Loads.UserDefinedLoads.Rows;
			DataRowCollection widgets = ProductionDataAccess.Data.Widget.Rows, production = ProductionDataAccess.Data.Production.Rows;
			WidgetCostControl control = new WidgetCostControl();
			// Unit A runs only with load A, and unit B with both loads, so choosing unit B and
			// load B checks that the form keeps the input's load rather than another load of that
			// unit.
			DataRow[] rows = { loads.Add("WC load A", "NSW1", "WC1", 0, 1, null), loads.Add("WC load B", "NSW1", "WC1", 0, 1, null),
				userLoads.Add("WC load A", 1.0, 2.0), userLoads.Add("WC load B", 3.0, 4.0),
				widgets.Add("WC unit A"), widgets.Add("WC unit B"),
				production.Add("WC unit A", "WC load A", 1.0, 1.0, 1), production.Add("WC unit B", "WC load A", 1.0, 1.0, 1), production.Add("WC unit B", "WC load B", 1.0, 1.0, 1) };
			try
			{
				DateTime start = new DateTime(2001, 7, 1);
				Load load = new Load();
				load.LoadId = "WC load B";
				control.FillInputForm(new WCInput(start, start.AddDays(1), load, 3, "WC unit B"));

				WCInput input = (WCInput)control.GetInput();
				Assert.Equal("WC unit B", input.WidgetType);
				Assert.Equal("WC load B", input.Load.LoadId);
				Assert.Equal(3.0, input.Load.Capacity);
			}
			finally
			{
				// Each added row is removed from its own table even after a failed assertion,
				// because these tables stay shared for the whole run.
				foreach (DataRow row in rows)
					row.Table.Rows.Remove(row);
			}
		}

		// Runs action, answering each message box it shows with OK.
		private static void AnsweringOK(MethodInvoker action)
		{
			// Every 100 ms, each visible modal form gets DialogResult OK, which closes it. Unlike
			// ClickAndAnswer, it types nothing and presses no button.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
					if (open.Visible && open.Modal)
						open.DialogResult = DialogResult.OK;
			};
			timer.Start();
			action();
			timer.Dispose();
		}

		[Fact]
		public void ProductionPlanningNeedsARowForThePartialPeriodToo()
		{
			DateTime start = new DateTime(2001, 7, 10);
			// The price and the predispatch price names both point at these rows, so PD_PRICE
			// finds the prices written below.
			Execute("REPLACE INTO connection_point (con_point_id, mlf, price_data_name, predispatch_price_data_name) VALUES ('PP1', 1, @p0, @p0)", "NSW1.PP1_PRICE");
			SetValues("NSW1.PP1_PRICE", start.AddMinutes(30), 40, 30, 20, 10);
			Load load = new Load();
			load.LoadId = "PP load";
			load.ConnectionPointId = "PP1";
			// Production row for the unit and load, removed in the finally block.
			DataRow row = ProductionDataAccess.Data.Production.Rows.Add("PP unit", "PP load", 0.25, 1.0, 1);
			try
			{
				// Nine units of a quarter hour: four whole periods and a half, with four prices.
				System.Collections.ArrayList result = new System.Collections.ArrayList();
				// The span ends at 02:15, inside a fifth half hour for which no price row exists.
				// Any message the analyser shows is answered OK, and the result is expected to be
				// null.
				AnsweringOK(delegate { result = new PPAnalyser().Calculate(new PPInput(start, start.AddHours(2.25), 9, "PP unit", load, ProductionPlanningType.PD_PRICE, true)); });
				Assert.Null(result);
			}
			finally
			{
				row.Table.Rows.Remove(row);
			}
		}

		[Fact]
		public void ProductionUnitsStayOpenUntilTheirChangesAreCommittedOrUndone()
		{
			WidgetForm units = new WidgetForm();
			units.Show();
			// An uncommitted row in the shared widget table is the pending change.
			ProductionDataAccess.Data.Widget.Rows.Add("PP new unit");

			// Close is pressed with the change pending; its message is answered OK, and the form
			// is expected to stay open.
			AnsweringOK(delegate { ((Button)units.Controls.Find("btnClose", true)[0]).PerformClick(); });
			Assert.True(units.Visible);
			((Button)units.Controls.Find("btnCancelAll", true)[0]).PerformClick();
			((Button)units.Controls.Find("btnClose", true)[0]).PerformClick();
			// After Cancel All undoes the added row, the same Close hides the form.
			Assert.False(units.Visible);
		}

		[Fact]
		public void InputsAreMadeFromTheSentenceCalculatedHighlightedCopiedRenamedAndDeleted()
		{
			DateTime start = new DateTime(2001, 4, 1, 0, 30, 0);
			// Demand at 00:30, 01:00, 01:30 and 02:00.
			SetValues("NSW1.30MIN_DEMAND", start, 7000, 7100, 7200, 7300);
			// The user's own connection string: the screen is enabled.
			DataAccessManager.DataSources[AEMOID].SetConnectionString(DataAccessManager.DataSources[AEMOID].ActiveDatabaseType.ActiveConnString.ConnectionString);
			usrc_AnalyserBase tab = Tab(DataTrendsAnalyser.NAME);
			// The answer names the new query tab.
			ClickAndAnswer(tab, "tlbrQueryCommands", "New Query", "Inputs");
			usrc_AnalyserSheet sheet = SelectedQuery(tab);
			// The sentence is the input panel's second child. FillInputForm below plays the user's
			// typing.
			AnalyserControl sentence = (AnalyserControl)sheet.Controls.Find("pnlInputInterface", true)[0].Controls[1];

			ClickAndAnswer(sheet, "tlbrInputCommands", "New Input", "demand");
			// The new input takes the name typed into its name dialog.
			Assert.Equal("demand", sheet.GetInputs()[0].sName);
			// The user completes the sentence, then presses Calculate.
			sentence.FillInputForm(new DTInput(start, start.AddHours(2), "NSW1", DataTrendsType.DEMAND, AnalysisPeriodType.HALFHOUR, StatisticType.MAX));
			((Button)sheet.Controls.Find("btnCalculate", true)[0]).PerformClick();
			// Half-hour maximums over one value per half hour give the raw values back.
			Assert.Equal(new double[] { 7000, 7100, 7200, 7300 }, new double[] { Series(sheet, "demand").YValues[0], Series(sheet, "demand").YValues[1], Series(sheet, "demand").YValues[2], Series(sheet, "demand").YValues[3] });
			Assert.Equal(VerticalAxis.Right, Series(sheet, "demand").VertAxis);
			// The input just calculated is outlined while Highlight is checked; clearing the box
			// removes the outline.
			Assert.True(((Line)Series(sheet, "demand")).OutLine.Visible);
			((CheckBox)sheet.Controls.Find("chkHighlight", true)[0]).Checked = false;
			Assert.False(((Line)Series(sheet, "demand")).OutLine.Visible);

			// The copy keeps the first input's data type, statistic and end date under its new
			// name, and goes in at index 1.
			ClickAndAnswer(sheet, "tlbrInputCommands", "Copy Input", "copy");
			DTInput copy = (DTInput)sheet.GetInputs()[1];
			Assert.Equal("copy", copy.sName);
			Assert.Equal(DataTrendsType.DEMAND, copy.DataType);
			Assert.Equal(StatisticType.MAX, copy.Statistic);
			Assert.Equal(start.AddHours(2), copy.EndDate);

			ClickAndAnswer(sheet, "tlbrInputCommands", "Rename Input", "renamed");
			// Rename and Delete act on the selected input, which the asserts show is the copy at
			// index 1.
			Assert.Equal("renamed", sheet.GetInputs()[1].sName);
			ClickAndAnswer(sheet, "tlbrInputCommands", "Delete Input");
			Assert.Equal(1, sheet.GetInputs().Count);
			Assert.Equal("demand", sheet.GetInputs()[0].sName);
		}

		[Fact]
		public void LoadFormsAskForALoadWhileNoneIsDefined()
		{
			// The load list is static; it is put back at the end.
			System.Collections.ArrayList listed = LoadProfileManager.currentLoads;
			AnalyserControl[] controls = { new ECPControl(), new ECTControl(), new LoadTrendsControl(), new CSControl() };
			LoadProfileManager.currentLoads = new System.Collections.ArrayList();
			// The forms were made before the list was emptied, so OnChanged tests their reaction
			// to the change event rather than their start-up state.
			LoadProfileManager.OnChanged(new LoadListEventArgs());
			foreach (AnalyserControl control in controls)
			{
				control.ResetInputForm();
				// The prompt is the form's first control; Trim allows for padding in its text.
				Assert.Equal("Please define one or more loads using the Tools menu.", control.Controls[0].Text.Trim());
				// GetInput refuses without a load, with a message that mentions loads.
				Assert.Contains("loads", Assert.ThrowsAny<Exception>(() => control.GetInput()).Message);
				control.Dispose();
			}
			LoadProfileManager.currentLoads = listed;
		}

		[Fact]
		public void LoadFormsAreFilledWithTheLoadOfTheInput()
		{
			DateTime day = new DateTime(2001, 7, 1);
			EfficiencyControl efficiency = new EfficiencyControl();
			// Unique names keep these loads apart from any a user or another run saved.
			string[] names = { "t004-" + Guid.NewGuid().ToString("N"), "t004-" + Guid.NewGuid().ToString("N") };
			foreach (string name in names)
			{
				LoadProfilesData.addLoadDetails(name, "NSW1", "NSUB", 1, 1);
				LoadProfilesData.addUserDefinedLoads(name, 10, 20);
			}
			// The assertion below expects buildLoad(1) to give the second of these loads.
			efficiency.FillInputForm(new EfficiencyInput(day, day.AddDays(1), LoadProfilesData.buildLoad(1), 10, 100, true));
			// Band sizes typed as zero or less become the least positive size.
			Field<NumericUpDown>(efficiency, "dollarBandNumericUpDown").Text = "0";
			Field<NumericUpDown>(efficiency, "mwBandNumericUpDown").Text = "-5";
			EfficiencyInput input = (EfficiencyInput)efficiency.GetInput();
			// The input is read, the form disposed and the loads deleted before any assertion, so
			// a failing assertion leaves no loads behind.
			efficiency.Dispose();
			foreach (string name in names)
				deSideDataAccess.deleteLoadProfile(name);
			Assert.Equal(names[1], input.Load.LoadId);
			Assert.Equal(new double[] { 0.01, 0.1 }, new double[] { input.DollarBandSize, input.MWBandSize });

			// The time curtailment form after a change of the load list.
			ECTControl time = new ECTControl();
			System.Collections.ArrayList listed = LoadProfileManager.currentLoads;
			LoadProfileInput first = new LoadProfileInput(), second = new LoadProfileInput();
			first.LoadDetails.LoadId = "first";
			second.LoadDetails.LoadId = "second";
			LoadProfileManager.currentLoads = new System.Collections.ArrayList(new object[] { first, second });
			LoadProfileManager.OnChanged(new LoadListEventArgs());
			// The form was made before the list changed. Assert.Same expects the list box to
			// select the input's very object.
			time.FillInputForm(new ECTInput(day, day.AddDays(1), second, 1, 100, AnalysisPeriodType.DAY, true));
			Assert.Same(second, Field<ListBox>(time, "loadListBox").SelectedItem);
			LoadProfileManager.currentLoads = listed;
			time.Dispose();
		}

		[Fact]
		public void CurtailmentHoursAreKeptWithinThePeriodWhenTheHoursBoxLosesFocus()
		{
			CSControl control = new CSControl();
			NumericUpDown hours = Field<NumericUpDown>(control, "maxHoursCurtailedUpDown");
			DateTimePicker start = Field<DateTimePicker>(control, "startDateTimePicker");
			DateTime day = new DateTime(2001, 7, 1);
			start.Value = day;
			Field<DateTimePicker>(control, "endDateTimePicker").Value = day.AddHours(6);
			// OnLostFocus is protected on Control; invoking it raises LostFocus as if focus had
			// moved away.
			MethodInfo loseFocus = typeof(Control).GetMethod("OnLostFocus", BindingFlags.NonPublic | BindingFlags.Instance);

			// Start 00:00 and end 06:00 give a six-hour period, so 8.3 is brought down to 6.
			hours.Value = 8.3m;
			loseFocus.Invoke(hours, new object[] { EventArgs.Empty });
			Assert.Equal(6m, hours.Value);
			// An end before the start leaves the least value, half an hour.
			start.Value = day.AddHours(7);
			// Start at 07:00 is after the 06:00 end.
			loseFocus.Invoke(hours, new object[] { EventArgs.Empty });
			Assert.Equal(0.5m, hours.Value);

			// A reset to a CSV load with one reading: its data spans no time.
			LoadProfileInput single = new LoadProfileInput();
			single.LoadDetails.LoadId = "t004-" + Guid.NewGuid().ToString("N");
			single.LoadDetails.loadType = LoadDetailsInput.TypeOfLoads.CSVImport;
			single.LData = new LoadData();
			// A single row: the day at midnight with a load of 5.
			single.LData.Tables[0].Rows.Add(day, 5.0);
			System.Collections.ArrayList listed = LoadProfileManager.currentLoads;
			LoadProfileManager.currentLoads = new System.Collections.ArrayList();
			LoadProfileManager.saveLoadProfile(single);
			// Record.Exception holds any exception from the reset, so the profile is deleted and
			// the load list restored before the asserts run.
			Exception reset = Record.Exception(() => control.ResetInputForm());
			deSideDataAccess.deleteLoadProfile(single.LoadDetails.LoadId);
			LoadProfileManager.currentLoads = listed;
			Assert.Null(reset);
			Assert.Equal(0.5m, hours.Value);
			control.Dispose();
		}

		[Fact]
		public void QueriesAreSavedToDsdFilesLoadedRenamedAndRemoved()
		{
			DateTime start = new DateTime(2001, 6, 1, 0, 30, 0);
			SetValues(PRICE, start, 31, 32, 33);
			usrc_AnalyserBase tab = Tab(DataTrendsAnalyser.NAME);
			TabControl queries = (TabControl)tab.Controls.Find("tabcQueries", true)[0];
			// The answer names the new query tab.
			ClickAndAnswer(tab, "tlbrQueryCommands", "New Query", "Saved");
			usrc_AnalyserSheet saved = SelectedQuery(tab);
			AnalysisInputList inputs = new AnalysisInputList(DataTrendsAnalyser.NAME);
			inputs.Add(Named(new DTInput(start, start.AddHours(1), "NSW1", DataTrendsType.PRICE, AnalysisPeriodType.RAW, StatisticType.TOTAL), "june"));
			saved.SetInputs(inputs);
			string file = Path.Combine(folder, "june.dsd");

			// The path is typed into the save dialog's combo box.
			ClickAndAnswer(tab, "tlbrQueryCommands", "Save Query", file);
			// The path goes to the open dialog, and null takes the name the next dialog offers,
			// which the assert expects to be june.
			ClickAndAnswer(tab, "tlbrQueryCommands", "Load Query", file, null);

			Assert.Equal("june", queries.SelectedTab.Text);
			usrc_AnalyserSheet loaded = SelectedQuery(tab);
			DTInput input = (DTInput)loaded.GetInputs()[0];
			Assert.Equal("june", input.sName);
			Assert.Equal(start.AddHours(1), input.EndDate);
			// The loaded query is calculated: three values, at 00:30, 01:00 and 01:30.
			Assert.Equal(3, Series(loaded, "june").Count);

			ClickAndAnswer(tab, "tlbrQueryCommands", "Rename Query", "renamed");
			Assert.Equal("renamed", queries.SelectedTab.Text);
			// The sheet's query name follows the tab's new name.
			Assert.Equal("renamed", loaded.sQueryName);
			int count = queries.TabPages.Count;
			// The removal's confirmation is answered Yes or OK.
			ClickAndAnswer(tab, "tlbrQueryCommands", "Remove Query");
			Assert.Equal(count - 1, queries.TabPages.Count);

			// A file that holds a type no query holds is refused before that type is made.
			string foreign = Path.Combine(folder, "foreign.dsd");
			// A file whose only object is a Foreign, a type no query holds.
			using (FileStream stream = File.Create(foreign))
				new SoapFormatter().Serialize(stream, new Foreign());
			// The extra null answers cover the dialogs that follow the open dialog; a null answer
			// still presses their OK or Yes button.
			ClickAndAnswer(tab, "tlbrQueryCommands", "Load Query", foreign, null, null);
			Assert.False(Foreign.Built);
		}

		[Serializable]
		private class Foreign : ISerializable
		{
			/// <summary>
			/// Static, so it is set only by the deserialization constructor and stays false unless
			/// a Foreign is rebuilt.
			/// </summary>
			public static bool Built;
			public Foreign() { }
			/// <summary>
			/// The formatter calls this constructor when it rebuilds an ISerializable object, so
			/// Built shows whether loading got that far.
			/// </summary>
			private Foreign(SerializationInfo info, StreamingContext context) { Built = true; }
			/// <summary>
			/// Writes no fields; only the type recorded in the file matters.
			/// </summary>
			public void GetObjectData(SerializationInfo info, StreamingContext context) { }
		}

		[Fact]
		public void HelpShowsTheWelcomePageOfTheAnalyser()
		{
			usrc_AnalyserBase tab = Tab(PDAnalyser.NAME);

			// Click, not ClickAndAnswer: the help page opens without blocking, so Click returns
			// and the page is found among the open forms.
			Click(tab, "tlbrQueryCommands", "Help");

			frm_HelpPage help = null;
			foreach (Form open in Application.OpenForms)
				if (open is frm_HelpPage)
					help = (frm_HelpPage)open;
			// If more than one help page is open, the last one listed is checked.
			Assert.True(help.Visible);
			Assert.IsType<PD_Welcome>(help.Controls[0].Controls[0]);
		}

		[Fact]
		public void ScreenIsDisabledWhileTheMarketDatabaseUsesItsDefaultConnectionOrHasAProblem()
		{
			// Made while the default connection string is in use.
			AnalysisPlugin fresh = new AnalysisPlugin();
			// A separate plugin, made while the market database still uses its default connection.
			Assert.False(fresh.Interface.Enabled);

			DataAccessManager.DataSources[AEMOID].SetConnectionString(DataAccessManager.DataSources[AEMOID].ActiveDatabaseType.ActiveConnString.ConnectionString);
			Assert.True(fresh.Interface.Enabled);

			DataAccessManagerSettings userData = new DataAccessManagerSettings();
			// Port 1 is a port the test expects nothing to serve, and the five-second timeout
			// keeps the failure short. The data set is loaded as the user's settings file.
			userData.ConnectionStrings.Rows.Add(AEMOID, "Server=127.0.0.1;Port=1;Database=aemo;User ID=deside;Password=deside;Connection Timeout=5");
			userData.WriteXml(Path.Combine(folder, "bad.xml"));
			DataAccessManager.LoadSettings(new FileInfo(Path.Combine(folder, "config.xml")), new FileInfo(Path.Combine(folder, "bad.xml")), new FileInfo(Path.Combine(folder, "defaults.xml")), Mode.Development);
			Assert.False(fresh.Interface.Enabled);

			// Disposed, it follows the data sources no more.
			fresh.Dispose();
			// A connection change after Dispose reaches the data source events with the plugin
			// disposed; the test has no assertion here, so it passes only if nothing throws.
			DataAccessManager.DataSources[AEMOID].SetConnectionString(DataAccessManager.DataSources[AEMOID].ActiveDatabaseType.ActiveConnString.ConnectionString);
		}

		[Fact]
		public void LockKeepsTheUserOnTheQueryTabsUntilUnlocked()
		{
			usrc_AnalyserBase tab = Tab(PDAnalyser.NAME);
			ToolBar queryCommands = (ToolBar)tab.Controls.Find("tlbrQueryCommands", true)[0];

			plugin.Lock();
			// The first query command is disabled while the plugin is locked.
			Assert.False(queryCommands.Buttons[0].Enabled);
			TabControl analysers = (TabControl)Interface().Controls[0];
			// Tries to switch to the first analyser; while the plugin is locked the selection
			// stays on the page that holds the tab.
			analysers.SelectedIndex = 0;
			Assert.Same(tab.Parent, analysers.SelectedTab);

			plugin.Unlock();
			// Unlock is not in a finally block, so a failed assertion above leaves the shared
			// plugin locked.
			Assert.True(queryCommands.Buttons[0].Enabled);
		}

		[Fact]
		public void AggregationKeysEachPeriodByItsEndAndAppliesTheStatistic()
		{
			TestAnalyser analyser = new TestAnalyser();
			// Sunday 1 April 2001 00:00 ends March and the week from Sunday 25 March; 00:30 starts both anew.
			DataTable data = Table(new DateTime(2001, 3, 15, 12, 0, 0), 20.0, new DateTime(2001, 4, 1, 0, 0, 0), 10.0, new DateTime(2001, 4, 1, 0, 30, 0), 40.0, new DateTime(2001, 4, 1, 0, 17, 0), 2.0);

			DataTable months = analyser.AggregateDateTime(data, AnalysisPeriodType.MONTH, new AverageCalculator());
			Assert.Equal(new DateTime(2001, 3, 1, 0, 30, 0), months.Rows[0][0]);
			// March holds the 20 from the 15th and the 10 at its closing midnight: (20 + 10) / 2 =
			// 15, keyed 1 March 00:30. April holds the 40 and the 2 at 00:17: (40 + 2) / 2 = 21.
			Assert.Equal(15.0, months.Rows[0][1]);
			Assert.Equal(new DateTime(2001, 4, 1, 0, 30, 0), months.Rows[1][0]);
			Assert.Equal(21.0, months.Rows[1][1]);

			DataTable weeks = analyser.AggregateDateTime(data, AnalysisPeriodType.WEEK, new StdDevCalculator());
			Assert.Equal(new DateTime(2001, 3, 11, 0, 30, 0), weeks.Rows[0][0]);
			Assert.Equal(new DateTime(2001, 3, 25, 0, 30, 0), weeks.Rows[1][0]);
			// The third week holds only the 40 and the 2, with mean 21. Both differ from it by 19,
			// so the standard deviation is √((361 + 361) / 2) = 19, taken over the whole
			// population.
			Assert.Equal(19.0, weeks.Rows[2][1]);

			// Half hours are keyed by their end: 00:17 and 00:30 share the one ending 00:30.
			DataTable halfHours = analyser.AggregateDateTime(data, AnalysisPeriodType.HALFHOUR, new HalfHourDataSumCalculator());
			// Rows for the 12:00 reading, the midnight reading, and the shared half hour ending
			// 00:30.
			Assert.Equal(3, halfHours.Rows.Count);
			// The calculator gives 21 for the 40 and the 2, their mean rather than their sum of
			// 42.
			Assert.Equal(21.0, halfHours.Rows[2][1]);

			// Values in bands: none gives no band.
			Assert.Empty(analyser.AggregateNumerical(data.Clone(), 1, new AverageCalculator()).Rows);
		}

		[Fact]
		public void FiltersDropOrKeepTheHighestValuesOfEachDay()
		{
			TestAnalyser analyser = new TestAnalyser();
			// Newest first, as the filters expect.
			DataTable data = Table(new DateTime(2001, 5, 2, 18, 0, 0), 5.0, new DateTime(2001, 5, 2, 12, 0, 0), 9.0, new DateTime(2001, 5, 2, 6, 0, 0), 1.0, new DateTime(2001, 5, 1, 18, 0, 0), 7.0, new DateTime(2001, 5, 1, 6, 0, 0), 3.0);

			DataTable removed = analyser.FilterPeriods(data, AnalysisPeriodType.DAY, new RemoveWorstFilter(data, 1));
			// Day two holds 5, 9 and 1, and day one holds 7 and 3. Removing the one highest value
			// per day drops 9 and 7, and the rows keep their newest-first order.
			Assert.Equal(new double[] { 5, 1, 3 }, new double[] { (double)removed.Rows[0][1], (double)removed.Rows[1][1], (double)removed.Rows[2][1] });
			Assert.Equal(new DateTime(2001, 5, 2, 18, 0, 0), removed.Rows[0][0]);

			DataTable kept = analyser.FilterPeriods(data, AnalysisPeriodType.DAY, new KeepWorstFilter(data, 1));
			// Keeping only the highest value per day gives 9 for day two and 7 for day one.
			Assert.Equal(2, kept.Rows.Count);
			Assert.Equal(new double[] { 9, 7 }, new double[] { (double)kept.Rows[0][1], (double)kept.Rows[1][1] });

			// Midnight closes the period before it, as in the aggregation: that row is judged with the period's other rows.
			DataTable midnight = Table(new DateTime(2002, 1, 1, 0, 0, 0), 8.0, new DateTime(2001, 12, 31, 12, 0, 0), 9.0);
			// Midnight at the year's start closes the old year's last day, week, month and year,
			// so both rows share one period of every type. Removing the higher 9 leaves the 8 as
			// the first row.
			foreach (AnalysisPeriodType period in new AnalysisPeriodType[] { AnalysisPeriodType.DAY, AnalysisPeriodType.WEEK, AnalysisPeriodType.MONTH, AnalysisPeriodType.YEAR })
				Assert.Equal(8.0, analyser.FilterPeriods(midnight, period, new RemoveWorstFilter(midnight, 1)).Rows[0][1]);
		}
	}
}
