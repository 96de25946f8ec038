using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using lornelix.Configuration;
using lornelix.Data.DatabaseAccess;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Tests
{
	/// <summary>
	/// LoadProfiles against the `deside` MariaDB database: saving, listing, reading and deleting loads,
	/// reading CSV and NEM12 files, and the import wizards driven through their own buttons.
	/// </summary>
	public class LoadProfilesTests : IDisposable
	{
		static readonly DateTime Day = new DateTime(2024, 1, 1);
		static string folder;
		readonly List<string> names = new List<string>();

		public LoadProfilesTests()
		{
			// As Startup does: the data sets sent by the configuration service, written with their schema.
			if (folder == null)
			{
				folder = Path.Combine(Path.GetTempPath(), "LoadProfilesTests" + Guid.NewGuid());
				Directory.CreateDirectory(folder);
				DataAccessManagerConfig config = new DataAccessManagerConfig();
				config.Merge(ConfigurationManager.GetConfig("DataAccessManager Config", false));
				config.WriteXml(Path.Combine(folder, "config.xml"), XmlWriteMode.WriteSchema);
				DataAccessManagerSettings defaults = new DataAccessManagerSettings();
				defaults.Merge(ConfigurationManager.GetConfig("DataAccessManager Default Settings", false));
				defaults.WriteXml(Path.Combine(folder, "defaults.xml"), XmlWriteMode.WriteSchema);
			}
			DataAccessManager.LoadSettings(new FileInfo(Path.Combine(folder, "config.xml")), new FileInfo(Path.Combine(folder, "settings.xml")),
				new FileInfo(Path.Combine(folder, "defaults.xml")), Mode.Development);
		}

		public void Dispose()
		{
			// The loads and the files the test made (both are named by NewName).
			foreach (string name in names)
			{
				deSideDataAccess.deleteLoadProfile(name);
				File.Delete(Path.Combine(Path.GetTempPath(), name + ".csv"));
			}
		}

		string NewName()
		{
			names.Add("t006-" + Guid.NewGuid().ToString("N").Substring(0, 12));
			return names[names.Count - 1];
		}

		LoadProfileInput NewLoad(string name, LoadDetailsInput.TypeOfLoads type)
		{
			LoadProfileInput lpi = new LoadProfileInput();
			lpi.LoadDetails.LoadId = name;
			lpi.LoadDetails.RegionId = "NSW1";
			lpi.LoadDetails.ConnectionPointId = "NSUB";
			lpi.LoadDetails.loadType = type;
			lpi.LoadDetails.LoadNMI = "NMI1";
			return lpi;
		}

		/// <summary>Saves a CSV-imported load with one reading per half hour from 00:30, values 1, 2, 3 ...</summary>
		string SaveCsvLoad(int readings, int firstHalfHour, int units)
		{
			string name = NewName();
			LoadProfileInput lpi = NewLoad(name, LoadDetailsInput.TypeOfLoads.CSVImport);
			lpi.LoadDetails.UnitsUsed = units;
			lpi.LData = new LoadData();
			for (int i = 0; i < readings; i++)
				lpi.LData.Tables[0].Rows.Add(Day.AddMinutes(30 * (firstHalfHour + i)), firstHalfHour + i);
			Assert.Equal(0, LoadProfileManager.saveLoadProfile(lpi));
			return name;
		}

		/// <summary>All stored readings of a load as "HH:mm=value", oldest first.</summary>
		static string Readings(string name)
		{
			LoadProfileInput lpi = LoadProfileManager.fillLoadData(name, Day, Day.AddDays(3), false);
			return string.Join(" ", lpi.LData.Tables[0].Rows.Cast<DataRow>()
				.Select(r => ((DateTime)r[0]).ToString("dd HH:mm") + "=" + r[1]));
		}

		string WriteFile(params string[] lines)
		{
			string path = Path.Combine(Path.GetTempPath(), NewName() + ".csv");
			File.WriteAllLines(path, lines);
			return path;
		}

		/// <summary>A NEM12 200 record (suffix, units, interval) and one 300 record per day, all readings of the given value.</summary>
		static IEnumerable<string> Nem12Block(string suffix, string units, int interval, DateTime day, int days, double value)
		{
			yield return "200,NMI0000001,E1B1,1," + suffix + ",N1,M1," + units + "," + interval + ",";
			for (int d = 0; d < days; d++)
				yield return "300," + day.AddDays(d).ToString("yyyyMMdd") + "," +
					string.Join(",", Enumerable.Repeat(value.ToString(), 1440 / interval)) + ",A,,,20240105000000,";
		}

		string WriteNem12(params IEnumerable<string>[] blocks)
		{
			List<string> lines = new List<string> { "100,NEM12,200401010000,MDP1,RETAILER" };
			foreach (IEnumerable<string> block in blocks)
				lines.AddRange(block);
			lines.Add("900");
			return WriteFile(lines.ToArray());
		}

		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Shows the dialog and answers every window that opens while it runs (the wizards, the series
		/// selector, message boxes) through the given handler; returns the titles of the windows seen.
		/// </summary>
		static List<string> RunDialogs(Form first, Action<Form> answer)
		{
			// Windows already open (other tests') are left alone.
			HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			HashSet<Form> seen = new HashSet<Form>();
			List<string> titles = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList())
				{
					if (f.Visible && seen.Add(f))
					{
						titles.Add(f.Text);
						// An error is kept as a title: the windows then time out and the test fails instead of hanging.
						f.BeginInvoke((MethodInvoker)delegate
						{
							try { answer(f); }
							catch (Exception e) { titles.Add("error: " + e.Message); }
						});
					}
				}
			};
			// Windows still open after 30 s are closed, newest first, so a fault fails the test instead of hanging it.
			System.Threading.Timer deadline = new System.Threading.Timer(delegate
			{
				first.BeginInvoke((MethodInvoker)delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).Reverse().ToList())
					{
						titles.Add("timed out: " + f.Text);
						f.Close();
					}
				});
			}, null, 30000, System.Threading.Timeout.Infinite);
			timer.Start();
			try
			{
				first.ShowDialog();
			}
			finally
			{
				deadline.Dispose();
				timer.Dispose();
			}
			return titles;
		}

		/// <summary>
		/// Opens WizardChooser for the load and goes through the CSV wizard (date in field 0, time in
		/// timeField, load in loadField, header row) or the NEM12 wizard (first series); useNewSeries
		/// answers the series selector when the file's readings overlap stored ones (null: Cancel).
		/// </summary>
		static List<string> RunWizard(LoadProfileInput lpi, bool newLoad, bool nem12, bool? useNewSeries, int timeField = 0, int loadField = 1)
		{
			return RunDialogs(new WizardChooser(lpi, newLoad), f =>
			{
				if (f is WizardChooser)
					Field<Button>(f, nem12 ? "btnStartNEM" : "btnStartNormal").PerformClick();
				else if (f is CSVImportWizard)
				{
					Field<ComboBox>(f, "cmbDate").SelectedIndex = 0;
					Field<ComboBox>(f, "cmbTime").SelectedIndex = timeField;
					Field<ComboBox>(f, "cmbSeries").SelectedIndex = loadField;
					Field<Button>(f, "btnSaveProfile").PerformClick();
					if (!f.IsDisposed)
						f.Close();
				}
				else if (f is NEMStandardCSV)
				{
					Field<ComboBox>(f, "cmbSeries").SelectedIndex = 0;
					Field<Button>(f, "btnSave").PerformClick();
				}
				else if (f is SeriesSelector)
					Field<Button>(f, useNewSeries == null ? "button2" : useNewSeries.Value ? "btnNewSeries" : "btnOldSeries").PerformClick();
				else
					f.Close();
			});
		}

		[Fact]
		public void SavesSimpleAndCsvLoadsAndListsThem()
		{
			// A base the database refuses, and then a name saved before, fail and leave nothing for the next save to resend.
			LoadProfileInput refused = NewLoad(NewName(), LoadDetailsInput.TypeOfLoads.Simple);
			refused.SimpleBaseComponent = double.NaN;
			Assert.Equal(1, LoadProfileManager.saveLoadProfile(refused));
			string simple = NewName();
			LoadProfileInput lpi = NewLoad(simple, LoadDetailsInput.TypeOfLoads.Simple);
			lpi.SimpleBaseComponent = 2;
			lpi.SimplePeakComponent = 5;
			Assert.Equal(0, LoadProfileManager.saveLoadProfile(lpi));
			Assert.Equal(1, LoadProfileManager.saveLoadProfile(lpi));
			string csv = SaveCsvLoad(3, 1, 3);

			ArrayList loads = LoadProfileManager.readAllLoadDetails();
			LoadProfileInput listedSimple = loads.Cast<LoadProfileInput>().Single(l => l.LoadDetails.LoadId == simple);
			LoadProfileInput listedCsv = loads.Cast<LoadProfileInput>().Single(l => l.LoadDetails.LoadId == csv);
			Assert.Equal(new object[] { "NSW1", "NSUB", LoadDetailsInput.TypeOfLoads.Simple, 2.0, 5.0 },
				new object[] { listedSimple.LoadDetails.RegionId, listedSimple.LoadDetails.ConnectionPointId, listedSimple.LoadDetails.loadType, listedSimple.SimpleBaseComponent, listedSimple.SimplePeakComponent });
			Assert.Equal(new object[] { LoadDetailsInput.TypeOfLoads.CSVImport, 3, "NMI1" },
				new object[] { listedCsv.LoadDetails.loadType, listedCsv.LoadDetails.UnitsUsed, listedCsv.LoadDetails.LoadNMI });
			Assert.Equal(3, LoadProfileManager.fillLoadData(csv).LData.Tables[0].Rows.Count);
		}

		[Fact]
		public void FillLoadDataReadsTheWindowInTheAskedOrderAndUnits()
		{
			string name = SaveCsvLoad(6, 1, 1);

			LoadProfileInput newestFirst = LoadProfileManager.fillLoadData(name, Day.AddHours(1), Day.AddHours(2), true);
			Assert.Equal(new[] { Day.AddHours(2), Day.AddHours(1.5), Day.AddHours(1) },
				newestFirst.LData.Tables[0].Rows.Cast<DataRow>().Select(r => (DateTime)r[0]));
			Assert.Equal(4.0, newestFirst.LData.Tables[0].Rows[0][1]);
			// Units code 1 reads the values divided by 1000.
			LoadProfileInput scaled = LoadProfileManager.fillLoadData(name, Day.AddHours(1), Day.AddHours(2), false, 1);
			Assert.Equal(0.002, (double)scaled.LData.Tables[0].Rows[0][1], 9);
		}

		[Fact]
		public void KeyExistsOnlyForASavedNameAndAnUnknownNameGivesNull()
		{
			string name = SaveCsvLoad(1, 1, 3);

			Assert.True(LoadProfileManager.keyExists(name));
			Assert.False(LoadProfileManager.keyExists(NewName()));
			Assert.Null(LoadProfileManager.fillLoadData(NewName()));
			Assert.Null(LoadProfileManager.fillLoadData(NewName(), Day, Day.AddDays(1), true));
		}

		[Fact]
		public void DateRangeCorrectOnlyInsideTheStoredReadings()
		{
			string name = SaveCsvLoad(4, 1, 3);

			Assert.True(LoadProfileManager.dateRangeCorrect(name, Day.AddMinutes(30), Day.AddHours(2)));
			Assert.False(LoadProfileManager.dateRangeCorrect(name, Day.AddMinutes(30), Day.AddHours(3)));
			Assert.False(LoadProfileManager.dateRangeCorrect(name, Day, Day.AddHours(1)));
		}

		[Fact]
		public void DeleteLoadProfileRemovesTheLoadAndItsReadings()
		{
			string name = SaveCsvLoad(2, 1, 3);
			int index = LoadProfileManager.readAllLoadDetails().Cast<LoadProfileInput>().ToList().FindIndex(l => l.LoadDetails.LoadId == name);

			LoadProfileManager.deleteLoadProfile(name, index);

			Assert.False(LoadProfileManager.keyExists(name));
			Assert.DoesNotContain(LoadProfileManager.readAllLoadDetails().Cast<LoadProfileInput>(), l => l.LoadDetails.LoadId == name);
			Assert.Equal(new DateTime(), deSideDataAccess.getMaxTimestamp(name));
		}

		[Fact]
		public void ReadCSVFileGivesEveryLineAsARowOfFields()
		{
			string file = WriteFile("When,Load", "2024-01-01 00:30,1.5", "2024-01-01 01:00,2.5");
			DataTable dt = CSVImportedLoad.readCSVFile(file);
			// The file is left closed, also by the NEM12 reader when it finds no NEM12 file.
			Assert.Null(CSVImportedLoad.readNEM12CSVFile(file));
			File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

			Assert.Equal(new[] { "Field 0", "Field 1" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal(new object[] { "When", "2024-01-01 00:30", "2024-01-01 01:00" }, dt.Rows.Cast<DataRow>().Select(r => r[0]));
			Assert.Equal("2.5", dt.Rows[2][1]);
		}

		[Fact]
		public void ReadNEM12FileKeepsThe30MinuteSeriesAndLeavesOtherIntervalsOut()
		{
			string file = WriteNem12(Nem12Block("E1", "KWH", 30, Day, 1, 1.5), Nem12Block("B1", "KWH", 15, Day, 1, 9));

			DataSet ds = CSVImportedLoad.readNEM12CSVFile(file);
			// Both NEM12 readers leave the file closed.
			CSVImportedLoad.readNEM12CSVFile(file, NewLoad(NewName(), LoadDetailsInput.TypeOfLoads.CSVImport));
			File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();

			Assert.Equal(new object[] { "E130KWH", "E1", "KWH", "30" }, ds.Tables["Meta_Data"].Rows.Cast<DataRow>().Single().ItemArray);
			Assert.Equal(2, ds.Tables.Count);
			DataTable series = ds.Tables["E130KWH"];
			Assert.Equal(48, series.Rows.Count);
			Assert.Equal(Day.AddMinutes(30), Convert.ToDateTime(series.Rows[0][0]));
			Assert.Equal(Day.AddDays(1), Convert.ToDateTime(series.Rows[47][0]));
			Assert.Equal("1.5", series.Rows[47][1]);
		}

		[Fact]
		public void CsvWizardSavesANewLoadFromAFile()
		{
			LoadProfileInput lpi = NewLoad(NewName(), LoadDetailsInput.TypeOfLoads.CSVImport);
			lpi.CSVFilename = WriteFile("When,Load", "2024-01-01 00:30,1", "2024-01-01 01:00,2");

			RunWizard(lpi, true, false, false);

			Assert.Equal("01 00:30=1 01 01:00=2", Readings(lpi.LoadDetails.LoadId));
			Assert.Equal(1, LoadProfileManager.fillLoadData(lpi.LoadDetails.LoadId).LoadDetails.UnitsUsed);
		}

		[Fact]
		public void CsvWizardSavesAFileWithSeparateDateAndTimeColumns()
		{
			LoadProfileInput lpi = NewLoad(NewName(), LoadDetailsInput.TypeOfLoads.CSVImport);
			lpi.CSVFilename = WriteFile(new[] { "Date,Time,Load" }.Concat(Enumerable.Range(0, 48)
				.Select(i => "2024-03-13," + new DateTime(2024, 3, 13).AddMinutes(30 * i).ToString("HH:mm") + "," + (100 + i))).ToArray());

			RunWizard(lpi, true, false, false, 1, 2);

			DataTable stored = LoadProfileManager.fillLoadData(lpi.LoadDetails.LoadId).LData.Tables[0];
			Assert.Equal(48, stored.Rows.Count);
			Assert.Equal(new object[] { new DateTime(2024, 3, 13, 23, 30, 0), 147.0 }, stored.Rows.Cast<DataRow>().Last().ItemArray);
		}

		[Theory]
		// A time not on the hour or half hour, or no load field chosen.
		[InlineData("2024-01-01 00:45,2", 1)]
		[InlineData("2024-01-01 01:00,2", -1)]
		public void CsvWizardSavesNoLoadFromAFileItCannotImport(string secondLine, int loadField)
		{
			LoadProfileInput lpi = NewLoad(NewName(), LoadDetailsInput.TypeOfLoads.CSVImport);
			lpi.CSVFilename = WriteFile("When,Load", "2024-01-01 00:30,1", secondLine);

			List<string> titles = RunWizard(lpi, true, false, false, 0, loadField);

			Assert.Equal(loadField == 1, titles.Contains("Data not in half hour alotments"));
			Assert.False(LoadProfileManager.keyExists(lpi.LoadDetails.LoadId));
		}

		[Theory]
		// The file's first reading lies inside the stored ones (01:30-03:00 onto 00:30-02:00) ...
		[InlineData(false, true, "01 00:30=1 01 01:00=2 01 01:30=30 01 02:00=40 01 02:30=50 01 03:00=60")]
		[InlineData(false, false, "01 00:30=1 01 01:00=2 01 01:30=3 01 02:00=4 01 02:30=50 01 03:00=60")]
		// ... or its last one does (00:30-02:00 onto 01:30-03:00).
		[InlineData(true, true, "01 00:30=10 01 01:00=20 01 01:30=30 01 02:00=40 01 02:30=5 01 03:00=6")]
		[InlineData(true, false, "01 00:30=10 01 01:00=20 01 01:30=3 01 02:00=4 01 02:30=5 01 03:00=6")]
		// Cancel in the series selector adds nothing.
		[InlineData(true, null, "01 01:30=3 01 02:00=4 01 02:30=5 01 03:00=6")]
		public void CsvWizardAddsAFileToALoadKeepingTheChosenReadingsWhereTheyOverlap(bool fileFirst, bool? useNew, string expected)
		{
			string name = fileFirst ? SaveCsvLoad(4, 3, 3) : SaveCsvLoad(4, 1, 3);
			LoadProfileInput lpi = LoadProfileManager.readAllLoadDetails().Cast<LoadProfileInput>().Single(l => l.LoadDetails.LoadId == name);
			lpi.CSVFilename = fileFirst
				? WriteFile("When,Load", "2024-01-01 00:30,10", "2024-01-01 01:00,20", "2024-01-01 01:30,30", "2024-01-01 02:00,40")
				: WriteFile("When,Load", "2024-01-01 01:30,30", "2024-01-01 02:00,40", "2024-01-01 02:30,50", "2024-01-01 03:00,60");

			List<string> titles = RunWizard(lpi, false, false, useNew);

			Assert.Contains("Series Selector", titles);
			Assert.Equal(expected, Readings(name));
		}

		[Fact]
		public void Nem12WizardSavesANewLoadAndReplacesItsOverlappingReadings()
		{
			LoadProfileInput lpi = NewLoad(NewName(), LoadDetailsInput.TypeOfLoads.CSVImport);
			lpi.CSVFilename = WriteNem12(Nem12Block("E1", "KWH", 30, Day, 1, 1.5));
			RunWizard(lpi, true, true, false);
			Assert.Equal(1, LoadProfileManager.fillLoadData(lpi.LoadDetails.LoadId).LoadDetails.UnitsUsed);
			Assert.Equal(48, LoadProfileManager.fillLoadData(lpi.LoadDetails.LoadId).LData.Tables[0].Rows.Count);

			// Added to the load, a file of the same day in other units is left out, and one in the
			// load's units replaces the stored readings when the new series is chosen.
			lpi.CSVFilename = WriteNem12(Nem12Block("E1", "MWH", 30, Day, 1, 7), Nem12Block("E1", "KWH", 30, Day, 1, 2.5));
			List<string> titles = RunWizard(lpi, false, true, true);

			Assert.Contains("Series Selector", titles);
			DataTable stored = LoadProfileManager.fillLoadData(lpi.LoadDetails.LoadId).LData.Tables[0];
			Assert.Equal(48, stored.Rows.Count);
			Assert.All(stored.Rows.Cast<DataRow>(), r => Assert.Equal(2.5, r[1]));

			// A file of the next day, which overlaps nothing stored, is added whole.
			lpi.CSVFilename = WriteNem12(Nem12Block("E1", "KWH", 30, Day.AddDays(1), 1, 2.5));
			RunWizard(lpi, false, true, true);
			Assert.Equal(96, LoadProfileManager.fillLoadData(lpi.LoadDetails.LoadId).LData.Tables[0].Rows.Count);
		}
	}
}
