/*
 * Builds the host's main window by calling private members of Startup and FrameworkForm through
 * reflection, then checks how that window handles plugin configuration, the plugin folder,
 * settings files, the support email command, the screenshot command, the display lock, database
 * options and saved window state. TestPlugin stands in for a real plugin and records Lock, Unlock
 * and disposal. AddPlugin puts one into the form's private plugin list and builds its tab and menu
 * item the way the form does. Settings and Startup's splash screen are static, so each test that
 * builds a form loads or sets them afresh.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using lornelix.Data.DatabaseAccess;
using lornelix.deSideV2;
using lornelix.Plugins;

namespace lornelix.Tests
{
	// The host from behind the licence: each test builds the main window as Startup would
	// once the licence let it through, with the configuration service stand-in up.
	public class HostTests
	{
		/// <summary>
		/// Instance and static flags are combined, so one value finds both Startup's static methods
		/// and FrameworkForm's instance fields.
		/// </summary>
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		/// <summary>
		/// The sort key is separate from the name, so sorting can be checked against name order.
		/// </summary>
		private class TestPlugin : ClientPluginBase
		{
			private readonly string name;
			private readonly string sortKey;
			private readonly UserControl control = new UserControl();
			internal bool Locked;
			internal bool Disposed;

			internal TestPlugin(string name, string sortKey)
			{
				this.name = name;
				this.sortKey = sortKey;
			}

			public override string Name { get { return name; } }
			public override string Description { get { return name; } }
			public override string SortKey { get { return sortKey; } }
			/// <summary>
			/// Interface calls the base class's CheckDisposed before handing out the control.
			/// </summary>
			public override UserControl Interface { get { CheckDisposed(); return control; } }
			public override void Lock() { Locked = true; }
			public override void Unlock() { Locked = false; }
			/// <summary>
			/// The Disposed flag lets tests see that closing the window disposed its plugins.
			/// </summary>
			protected override void DisposeManagedResources() { Disposed = true; control.Dispose(); }
		}

		// What Startup does before Initialise: settings loaded, splash screen up, main window made
		// (through Startup's own LoadFrameworkForm, which places it and follows its bounds). The
		// plugin folder is an empty one, so no plugin DLL is there whatever bin/ holds.
		private static FrameworkForm NewFrameworkForm()
		{
			Settings.Load();
			Startup.splashScreenForm = new SplashScreen();
			FrameworkForm form = (FrameworkForm)typeof(Startup).GetMethod("LoadFrameworkForm", Private).Invoke(null, null);
			string emptyFolder = Path.Combine(Path.GetTempPath(), "deSideNoPlugins");
			Directory.CreateDirectory(emptyFolder);
			// pluginFolder must be replaced before Initialise, because Initialise loads plugins
			// from that folder.
			typeof(FrameworkForm).GetField("pluginFolder", Private).SetValue(form, emptyFolder);
			form.Initialise();
			return form;
		}

		// A plugin as DetectAndLoadPlugins adds one: in the list, with its tab and Plugins menu item.
		private static TestPlugin AddPlugin(FrameworkForm form, string name)
		{
			TestPlugin plugin = new TestPlugin(name, name);
			((ArrayList)typeof(FrameworkForm).GetField("clientPlugins", Private).GetValue(form)).Add(plugin);
			// The plugin is added to the private list before CreateDisplayForPlugin is called,
			// which builds its tab and its Plugins menu item.
			typeof(FrameworkForm).GetMethod("CreateDisplayForPlugin", Private).Invoke(form, new object[] { plugin });
			return plugin;
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		[Fact]
		public void InitialiseBuildsTheWindowFromThePluginConfig()
		{
			using (FrameworkForm form = NewFrameworkForm())
			{
				deSideConfig config = (deSideConfig)typeof(FrameworkForm).GetField("config", Private).GetValue(form);
				Assert.NotNull(config.Plugins.FindByTypeName("lornelix.Plugins.Analysis.AnalysisPlugin"));
				// The title starts with the product, the running version and the licensee wording.
				Assert.StartsWith(lornelix.Licence.GRLicence.Product + ", version " + Application.ProductVersion + " licensed to account", form.Text);
				Assert.Empty(Find<TabControl>(form, "plugins_TabControl").TabPages);
				string[] menus = new string[form.Menu.MenuItems.Count];
				for (int i = 0; i < menus.Length; i++)
					menus[i] = form.Menu.MenuItems[i].Text;
				Assert.Equal(new string[] { "&File", "&Tools", "&Plugins", "Security", "Screenshot", "Help" }, menus);
				// With no plugins loaded, the Plugins menu has two entries. The loading test sees
				// four once two plugins load.
				Assert.Equal(2, form.Menu.MenuItems[2].MenuItems.Count);
			}
		}

		[Fact]
		public void InitialiseLoadsTheListedPluginsFromTheProgramFolder()
		{
			Settings.Load();
			Startup.splashScreenForm = new SplashScreen();
			// pluginFolder is left unchanged here, so Initialise loads from the program folder,
			// where the Analysis and Display plugin DLLs are expected.
			using (FrameworkForm form = (FrameworkForm)typeof(Startup).GetMethod("LoadFrameworkForm", Private).Invoke(null, null))
			{
				form.Initialise();
				TabControl tabs = Find<TabControl>(form, "plugins_TabControl");
				Assert.Equal(2, tabs.TabPages.Count);
				Assert.Equal("Analysis", tabs.TabPages[0].Text);
				Assert.Equal("Display", tabs.TabPages[1].Text);
				Assert.Equal(4, form.Menu.MenuItems[2].MenuItems.Count);
			}

			// A DLL that does not load, in a folder with a plugin DLL, adds no plugin of its own.
			string folder = Path.Combine(Path.GetTempPath(), "deSideBrokenPlugin");
			Directory.CreateDirectory(folder);
			File.Copy(Path.Combine(Application.StartupPath, "lornelix.Plugins.Analysis.dll"), Path.Combine(folder, "lornelix.Plugins.Analysis.dll"), true);
			// A real plugin DLL sits beside a text file named as a DLL. A single tab means the bad
			// file adds nothing and does not stop the other plugin from loading.
			File.WriteAllText(Path.Combine(folder, "Broken.dll"), "not an assembly");
			using (FrameworkForm form = (FrameworkForm)typeof(Startup).GetMethod("LoadFrameworkForm", Private).Invoke(null, null))
			{
				typeof(FrameworkForm).GetField("pluginFolder", Private).SetValue(form, folder);
				form.Initialise();
				Assert.Single(Find<TabControl>(form, "plugins_TabControl").TabPages);
			}
		}

		[Fact]
		public void AnUnreadableSettingsFileIsRestoredFromItsBackup()
		{
			string file = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, "DisplayPlugin.xml");
			MethodInfo checkXmlFiles = typeof(Startup).GetMethod("CheckXMLFiles", Private);
			File.WriteAllText(file, "<Display/>");
			// The first call sees a readable file. The second sees truncated XML and must put back
			// the text from the first call.
			checkXmlFiles.Invoke(null, null);
			File.WriteAllText(file, "<Display");
			checkXmlFiles.Invoke(null, null);
			Assert.Equal("<Display/>", File.ReadAllText(file));
			File.Delete(file);
		}

		[Fact]
		public void TheSupportEmailKeepsSubjectAndBodyWhateverTheyHold()
		{
			string command = FeedbackManager.GenerateSupportEmailCommand(new Exception("Rates & fees #2 up 5%\nretry"), "deSide & Co", true);
			// Everything after '#' is dropped, the query after '?' is taken, and it is split on
			// '&'. Exactly two fields means the '&', '#' and '%' inside the subject and body were
			// percent-encoded.
			string[] fields = command.Split('#')[0].Split('?')[1].Split('&');
			Assert.Equal(2, fields.Length);
			Assert.Equal("subject=Error Report: Unrecoverable error in deSide & Co", Uri.UnescapeDataString(fields[0]));
			Assert.EndsWith("\nRates & fees #2 up 5%\nretry", Uri.UnescapeDataString(fields[1]));
		}

		[Fact]
		public void TakeScreenshotOpensTheSaveDialogOnTheWindowsThread()
		{
			using (FrameworkForm form = NewFrameworkForm())
			{
				form.Show();
				string thread = null;
				// The timer looks for the Save As dialog and records whether it was created on
				// another thread. It then cancels the dialog through BeginInvoke, which runs on
				// the dialog's own thread.
				Timer timer = new Timer { Interval = 100 };
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open.Text == "Save As" && thread == null)
						{
							thread = open.InvokeRequired ? "another" : "the window's";
							open.BeginInvoke(new MethodInvoker(delegate { open.DialogResult = DialogResult.Cancel; }));
						}
				};
				timer.Start();
				form.Menu.MenuItems[4].MenuItems[0].PerformClick();
				// If the click returns before the dialog opens, this loop keeps pumping messages
				// for up to 20 seconds, so the timer can still see the dialog.
				for (DateTime end = DateTime.Now.AddSeconds(20); thread == null && DateTime.Now < end; )
					Application.DoEvents();
				timer.Dispose();
				Assert.Equal("the window's", thread);
			}
		}

		[Fact]
		public void PluginsSortBySortKey()
		{
			ArrayList plugins = new ArrayList { new TestPlugin("Analysis", "B"), new TestPlugin("Display", "A") };
			// ArrayList.Sort uses the plugins' own comparison. The sort key "A" puts Display ahead
			// of Analysis, against name order.
			plugins.Sort();
			Assert.Equal("Display", ((IClientPlugin)plugins[0]).Name);
		}

		[Fact]
		public void TheDisplayLockLocksTitleMenusTabsAndPluginsAndUnlocks()
		{
			using (FrameworkForm form = NewFrameworkForm())
			{
				TestPlugin first = AddPlugin(form, "First");
				TestPlugin second = AddPlugin(form, "Second");
				form.Show();
				TabControl tabs = Find<TabControl>(form, "plugins_TabControl");
				string title = form.Text;
				MenuItem lockItem = form.Menu.MenuItems[0].MenuItems[0];

				// Locking prefixes the title, flips the lock item's text, and locks every plugin.
				lockItem.PerformClick();
				Assert.Equal("(LOCKED) " + title, form.Text);
				Assert.Equal("Unlock Display", lockItem.Text);
				// The File menu stays enabled so the display can be unlocked again. Every other
				// top-level menu is disabled.
				Assert.True(form.Menu.MenuItems[0].Enabled);
				for (int i = 1; i < form.Menu.MenuItems.Count; i++)
					Assert.False(form.Menu.MenuItems[i].Enabled);
				Assert.True(first.Locked && second.Locked);
				// While locked, selecting another tab snaps back to the first one.
				tabs.SelectedIndex = 1;
				Assert.Equal(0, tabs.SelectedIndex);

				lockItem.PerformClick();
				Assert.Equal(title, form.Text);
				Assert.True(form.Menu.MenuItems[1].Enabled);
				Assert.False(first.Locked || second.Locked);
				tabs.SelectedIndex = 1;
				Assert.Equal(1, tabs.SelectedIndex);
			}
		}

		[Fact]
		public void OptionsDatabaseSectionSetsConnectionStringsAndTheDefaultDatabaseBannerFollows()
		{
			string folder = Path.Combine(Path.GetTempPath(), "deSideHostTests");
			Directory.CreateDirectory(folder);
			string config = Path.Combine(folder, "config.xml");
			string defaults = Path.Combine(folder, "defaults.xml");
			string settings = Path.Combine(folder, "settings.xml");
			File.Delete(settings);
			DataAccessManagerConfig configData = new DataAccessManagerConfig();
			// Two data sources get default connection strings on port 1. The settings file was
			// deleted, so only these defaults apply and the default-database banner shows.
			configData.DataSource.Rows.Add("Market", "MySql");
			configData.DataSource.Rows.Add("Settings", "MySql");
			configData.WriteXml(config);
			DataAccessManagerSettings defaultData = new DataAccessManagerSettings();
			defaultData.ConnectionStrings.Rows.Add("Market", "Server=127.0.0.1;Port=1;Database=aemo");
			defaultData.ConnectionStrings.Rows.Add("Settings", "Server=127.0.0.1;Port=1;Database=deside");
			defaultData.WriteXml(defaults);
			DataAccessManager.LoadSettings(new FileInfo(config), new FileInfo(settings), new FileInfo(defaults), Mode.Development);

			using (FrameworkForm form = NewFrameworkForm())
			using (Options_Form options = new Options_Form())
			{
				form.Show();
				Panel banner = Find<Panel>(form, "pnlDefaultDBInUseWarning");
				Assert.True(banner.Visible);

				options.GoToSection(OptionsSection.Database);
				options.Show();
				ListView dataSources = Find<ListView>(options, "dataSources_ListView");
				Assert.Equal(2, dataSources.Items.Count);
				for (int i = 0; i < 2; i++)
				{
					dataSources.Items[i].Selected = true;
					Find<TextBox>(options, "connectionString_TextBox").Text = "Server=127.0.0.1;Port=2;Database=own" + i;
					Find<Button>(options, "apply_Button").PerformClick();
					// Worked through: after the first source gets its own string, the other still
					// uses its default and the banner stays. After the second, no default is in
					// use and the banner hides.
					Assert.Equal(i == 0, banner.Visible);
				}
				DatabaseTypeConnString connString = DataAccessManager.DataSources["Market"].ActiveDatabaseType.ActiveConnString;
				Assert.Equal("Server=127.0.0.1;Port=2;Database=own0", connString.ConnectionString);
				Assert.False(connString.DefaultConnectionString);
				// The fourth column of the list reports whether the source still uses its default
				// string.
				Assert.Equal("No", dataSources.Items[0].SubItems[3].Text);
			}
		}

		[Fact]
		public void WindowBoundsAndTheSelectedTabSurviveSettingsSaveAndLoad()
		{
			Rectangle bounds;
			using (FrameworkForm form = NewFrameworkForm())
			{
				TestPlugin first = AddPlugin(form, "Sales");
				// Both plugins have the same name, so the second tab is labelled "Sales (2)". The
				// saved name can then tell the two apart.
				AddPlugin(form, "Sales");
				form.Show();
				form.DesktopBounds = new Rectangle(0, 0, 640, 480);
				bounds = form.DesktopBounds;
				Find<TabControl>(form, "plugins_TabControl").SelectedIndex = 1;
				form.Close();
				Assert.True(first.Disposed);
			}
			Settings.Save();
			// Clearing the private isLoaded flag makes Load read the saved file again, which
			// proves the values went through the file.
			typeof(Settings).GetField("isLoaded", Private).SetValue(null, false);
			Assert.True(Settings.Load());

			Assert.Equal(bounds, Settings.DesktopBounds);
			Assert.Equal("Sales (2)", Settings.SelectedPluginName);
			using (FrameworkForm form = NewFrameworkForm())
			{
				Assert.Equal(bounds, form.DesktopBounds);
				AddPlugin(form, "Sales");
				AddPlugin(form, "Sales");
				// SelectPlugin is private and picks the tab whose text matches the saved name.
				typeof(FrameworkForm).GetMethod("SelectPlugin", Private).Invoke(form, new object[] { Settings.SelectedPluginName });
				Assert.Equal("Sales (2)", Find<TabControl>(form, "plugins_TabControl").SelectedTab.Text);
			}
		}
	}
}
