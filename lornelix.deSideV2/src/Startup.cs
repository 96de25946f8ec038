/*
 * Starts the desktop application and shuts it down again. Main checks for another running copy,
 * parses arguments, verifies and backs up XML configuration files, loads stored settings and
 * builds the main form. It then shows a splash screen while proxy settings, the licence, data
 * access, application data, web error logging and plugins are set up in that order, runs the
 * message loop, and saves window and HTTP settings after the form closes. Static fields hold the
 * main and splash forms, and the form's move and resize handlers keep Settings' stored bounds
 * current for SaveSettings.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Xml;

using lornelix.Configuration;
using lornelix.ErrorLogging;
using lornelix.Data.DataAccess;
using lornelix.Data.DatabaseAccess;
using lornelix.Net.Http;
using lornelix.Licence;
using lornelix.Licence.Winforms;
using ConfigurationManager = lornelix.Configuration.ConfigurationManager;

namespace lornelix.deSideV2
{
	/// <summary>
	/// Summary description for Startup.
	/// </summary>
	public sealed class Startup 
	{
		/// <summary>
		/// Trace levels come from the application configuration under these switch names;
		/// StartupTraceSwitch gates every startup message in Main.
		/// </summary>
		public static TraceSwitch		StartupTraceSwitch		= new TraceSwitch("StartupTraceSwitch", "Errors in the Startup");
		public static TraceSwitch		ErrorLoggingTraceSwitch	= new TraceSwitch("ErrorLoggingTraceSwitch", "Errors due to Exception Handling"); 

		#region Local Settings
		internal static FrameworkForm	frameworkForm			= null;
		internal static SplashScreen	splashScreenForm		= null;

		/// <summary>
		/// Starts false and is set to true by ProcessCommandLineArguments when the verbose argument
		/// is passed.
		/// </summary>
		internal static bool			VerboseMode				= false;

		/// <summary>
		/// Matched after lower-casing each argument with the invariant culture, so "-VERBOSE" also
		/// counts.
		/// </summary>
		private const string			VerboseModeCommandLineArgument	= "-verbose";
		
		/// <summary>
		/// These file names get the product name, spaces removed, and an underscore in front to
		/// form per-product files; the two IDs name the config entries looked up through
		/// ConfigurationManager.
		/// </summary>
		private const string			DAM_CONFIG_FILENAME				= "DataAccessManager.config.xml";
		private const string			DAM_SETTINGS_FILENAME			= "DataAccessManager.settings.xml";
		private const string			DAM_DEFAULT_SETTINGS_FILENAME	= "DataAccessManager_Default.settings.xml";
		private const string			DAM_CONFIG_ID					= "DataAccessManager Config";
		private const string			DAM_DEFAULT_SETTINGS_ID			= "DataAccessManager Default Settings";
		private const string			LOG_FILENAME					= "Log.xml";

		/// <summary>
		/// Win32 ShowWindow command codes, for the swCommand argument of the ShowWindow import
		/// below.
		/// </summary>
		private enum ShowWindowConstants: int
		{
			SW_HIDE				= 0,
			SW_SHOWNORMAL 		= 1,
			SW_NORMAL			= 1,
			SW_SHOWMINIMIZED	= 2,
			SW_SHOWMAXIMIZED	= 3,
			SW_MAXIMIZE			= 3,
			SW_SHOWNOACTIVATE	= 4,
			SW_SHOW				= 5,
			SW_MINIMIZE			= 6,
			SW_SHOWMINNOACTIVE	= 7,
			SW_SHOWNA			= 8,
			SW_RESTORE			= 9,
			SW_SHOWDEFAULT		= 10,
			SW_FORCEMINIMIZE	= 11,
			SW_MAX				= 11
		}
		#endregion

		#region DLLImports
		[ DllImport("User32.dll") ]
		private static extern int ShowWindow(IntPtr hWnd, int swCommand); 
		#endregion

		#region Public Methods
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			try
			{
				Trace.WriteLineIf(StartupTraceSwitch.TraceInfo, "Startup");
			
				bool	forceSingleInstance		= false;
				{
					string s = ConfigurationSettings.AppSettings[ "ForceSingleInstance" ];
					// A missing key counts as true, so single-instance mode is on by default; any
					// value other than a case-insensitive "true" turns it off.
					forceSingleInstance = ( s == null ) || ( s.ToLower( CultureInfo.InvariantCulture ) == "true" );
				}
				if ( forceSingleInstance )
				{
					Trace.WriteLineIf(StartupTraceSwitch.TraceInfo, "Checking for already running Instance.");
					// When another copy of the same executable is already running, this copy exits
					// without any message.
					if ( IsRunningInstance() )
					{
						return;
					}
				}

				Trace.WriteLineIf(StartupTraceSwitch.TraceInfo, "ReNaming main thread" );
				Thread.CurrentThread.Name = string.Format( CultureInfo.InvariantCulture, "{0} {1} Main Thread", Application.ProductName, Application.ProductVersion );

				Trace.WriteLineIf(StartupTraceSwitch.TraceInfo, "Processing CommandLine Arguments");
				ProcessCommandLineArguments(args);

				// Failures inside this block are reported through ExceptionDialog, which exits the
				// application; the outer catch only sees errors raised before this block or from
				// these catch blocks themselves.
				try
				{
					Trace.WriteLineIf(StartupTraceSwitch.TraceInfo, "Initialised");

					Application.EnableVisualStyles();
					Application.DoEvents();

					// Runs before any settings are loaded, so a listed file that no longer parses
					// is restored from its backup first.
					CheckXMLFiles();

					Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Loading Settings");
					LoadSettings();

					Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Loading FrameworkForm");
					// Must follow LoadSettings, because the form's initial position comes from the
					// stored desktop bounds.
					frameworkForm = LoadFrameworkForm();

					Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Loading splashScreenForm");

					splashScreenForm = new SplashScreen();

					Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Showing splashScreenForm");
					splashScreenForm.Show();

					//These errors will be shown to the user
					splashScreenForm.InformationText = "Loading Http settings";
					// Points ConfigurationManager at the shared proxy file for the HTTP settings
					// read and write below; CheckXMLFiles has already run against whatever path
					// was set before this line.
					ConfigurationManager.ConfigFilePath = ConfigurationManager.CommonPath + "proxy.xml";
					Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Loading HttpEngine Settings");
					string settings;
					// A failed read is treated like a missing setting. The engine is loaded with
					// null and the settings dialog is offered, owned by the splash screen. Only an
					// OK result stores settings, so after a cancel nothing is written under this
					// key.
					try
					{
						settings = ConfigurationManager.ReadSetting("HttpSettings");
					}
					catch 
					{
						settings = null ;
					}
					HttpEngine.LoadSettings(settings);
					if (settings == null)
					{
						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "No previous framewrok settings, Showing HttpEngine Settings dialog.");
						if (HttpEngine.ShowSettingsDialog(splashScreenForm) == DialogResult.OK)
						{
							settings = HttpEngine.GetSettings() ;
							ConfigurationManager.WriteSetting("HttpSettings",settings);
						}
					}

					//From here on the errors are handled by the exception dialog uses this as a parent;

					splashScreenForm.InformationText = "Initialising Licence";
					Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Starting Licence");

					// The licence runner stays alive for the rest of startup, the whole message
					// loop and the settings save, and is disposed when this block ends.
					using ( LicenceRunner licence = new LicenceRunner(frameworkForm) )
					{
						splashScreenForm.InformationText = "Initialising Data Access";
						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "DataAccessManager.LoadSettings");

						string strippedProductName	= Application.ProductName;
						strippedProductName			= strippedProductName.Replace(" ", string.Empty);

						string configFilename		= GetDataAccessManagerConfig();
						// Unlike the config and default-settings files, which sit beside the user
						// data folder, this file sits in the parent of the common data folder, so
						// its path does not depend on the product version. Example: a product
						// named "My App" gives "MyApp_DataAccessManager.settings.xml".
						string settingsFilename		= Path.Combine(Directory.GetParent(Application.CommonAppDataPath).FullName, string.Format("{0}_{1}", strippedProductName, DAM_SETTINGS_FILENAME));
						string defaultSettingsFilename		= GetDataAccessManagerDefaultSettings();

						// A data access load failure shows the configuration error form and is
						// logged, but startup carries on.
						try
						{
							DataAccessManager.LoadSettings(new FileInfo(configFilename), new FileInfo(settingsFilename), new FileInfo(defaultSettingsFilename), Mode.Development);
						}
						catch (Exception ex)
						{
							new ConfigurationErrorForm().ShowDialog();
							Trace.WriteLineIf(StartupTraceSwitch.TraceError, string.Format("Error during LoadSettings of DataAccessManager.\nConfig File: [{0}]\nSettings File: [{1}]\nException:\n{2}", configFilename, settingsFilename, ex.ToString()));
						}


						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "deSideData.LoadSettings");
						// Unlike the data access step, this failure is fatal. The message is
						// shown, and the rethrow reaches the general catch below, whose dialog
						// exits the application.
						try
						{
							AppData.LoadSettings(ConfigurationManager.CommonPath);
						}
						catch
						{
							MessageBox.Show("Unable to load deSide data configuration file.");
							throw;
						}

						splashScreenForm.InformationText = "Initialising Logging";
						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "ErrorLog.InitialiseWebLog");
						ErrorLog.InitialiseWebLog( GRLicence.Id, Application.StartupPath);

						splashScreenForm.InformationText = "Initialising Plugins";
						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Startup.frameworkForm.Initialise()");
						frameworkForm.Initialise();
					
						splashScreenForm.InformationText = "";
						splashScreenForm.DetailText = "";
				
						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Hiding splashScreenForm");
						splashScreenForm.Hide();
						
						Trace.WriteLineIf(StartupTraceSwitch.TraceInfo, "Application.Run(Startup.frameworkForm)");
						// Blocks until the main form closes; everything after it is shutdown work,
						// shown on the splash screen again.
						Application.Run(frameworkForm);

						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Finished Running Application");

						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Showing splashScreenForm");
						splashScreenForm.Show();

						splashScreenForm.InformationText = "Saving Application Settings";
						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Startup.SaveSettings");
						// Runs while the licence runner is still alive, before it is disposed at
						// the end of the using block.
						SaveSettings(frameworkForm);


						splashScreenForm.InformationText = "Shutting Down Data Access";


						splashScreenForm.InformationText = "Stopping Licence";
						Trace.WriteLineIf(StartupTraceSwitch.TraceVerbose, "Stopping Licence");
					}
				}
				catch(UnauthorizedAccessException ex)
				{
					string message = "deSide does not have sufficient permissions to access a file that it needs.\n\nThis problem may be caused by some of deSide's configuration folders or files being marked as read only. In this case you can access the location of these files by clicking on \"More Details...\"";
					Trace.WriteLineIf(StartupTraceSwitch.TraceError, ex.ToString());
					ExceptionDialog.HandleException(Application.ProductName, ExceptionDialog.Behaviour.ExitApplication, ex, message);
				}
				catch(Exception ex)
				{
					Trace.WriteLineIf(StartupTraceSwitch.TraceError, ex.ToString());
					ExceptionDialog.HandleException(Application.ProductName, ExceptionDialog.Behaviour.ExitApplication, ex);
				}
				finally
				{
					Trace.WriteLineIf(StartupTraceSwitch.TraceInfo, "deSide Finished");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Fatal application error: " + ex.ToString());
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Reports true when another process with the same name runs from the same executable path;
		/// a copy started from a different folder does not count.
		/// </summary>
		private static bool IsRunningInstance()
		{ 
			try
			{
				Process currentProcess		= Process.GetCurrentProcess();
				Process[] existingProcesses	= Process.GetProcessesByName(currentProcess.ProcessName);

				foreach (Process process in existingProcesses)
				{
					// Reading MainModule of another process can throw Win32Exception, which is
					// handled below.
					if ( ( process.Id != currentProcess.Id ) && ( process.MainModule.FileName == currentProcess.MainModule.FileName ) )
					{
						return true;
					}
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				//This is thownon platforms < W2K
				bool	forceSingleInstance		= false;
				{
					string s = ConfigurationSettings.AppSettings[ "ForceSingleInstance" ];
					forceSingleInstance = ( s == null ) || ( s.ToLower( CultureInfo.InvariantCulture ) == "true" );
				}
				if ( forceSingleInstance )
				{
					return false;
				}
				return true;
			}
			return false;
		}


		// Checks that each config file can be read and copies it to the backup folder in app data.
		// If a config file cannot be read, the backup copy is restored over it.
		private static void CheckXMLFiles()
		{
			string[]	fileList	= new string[6] {"FrameworkSettings.xml", "deSide_Data.config.xml", "deSide.config.xml", "AnalysisSettings.xml", "DisplayPlugin.xml", "DisplayPlugin.config.xml"};
			// Backups go in a BackUpXML subfolder of the parent of the user data folder, where the
			// checked files also live, so neither depends on the product version.
			string		backupXmlDir		= Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, "BackUpXML");
			DirectoryInfo backupXmlDirInfo		= new DirectoryInfo(backupXmlDir);
			if (!backupXmlDirInfo.Exists)
			{
				backupXmlDirInfo.Create();
			}

			for (int i=0; i<fileList.Length; i++)
			{
				string backupFile	= Path.Combine(backupXmlDir, fileList[i]);
				string currentFile	= Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, fileList[i]);

				FileInfo fi	= new FileInfo(currentFile);

				// Files that do not exist are skipped entirely, so a missing file is never
				// restored from its backup.
				if (fi.Exists)
				{
					XmlTextReader	xtr	= new XmlTextReader(currentFile);
					try
					{
						// The empty loop reads to the end, so an XML syntax error anywhere in the
						// file throws into the catch.
						do
						{
						}
						while (xtr.Read());
						// Closed before the copy so the reader no longer holds the file open; a
						// file that parsed then overwrites its previous backup.
						xtr.Close();
						fi.CopyTo(backupFile, true);
					}
					catch(Exception)
					{
						xtr.Close();
						try
						{
							FileInfo backupFI	= new FileInfo(backupFile);
							// Overwrites the unreadable file with the last good copy. If no backup
							// exists or the copy fails, only a warning is shown and startup
							// continues.
							backupFI.CopyTo(currentFile, true);
						}
						catch(Exception)
						{
							MessageBox.Show("There has been an error accessing " + currentFile + ", which is required by deSide to run. An attempt to access an earlier version of the file has also failed. You may experiance odd or unexpected behaviour as a result of this. Please contact Global-Roam Support for help with this problem", "Configuration File Loading Failed");
						}
					}
				}
			}

			//Manager
			string managerCfg = ConfigurationManager.ConfigFilePath;
			FileInfo managerFI	= new FileInfo(managerCfg);
			string managerBackup = Path.Combine(backupXmlDir, managerFI.Name);
			if (managerFI.Exists)
			{
				XmlTextReader	xtr	= new XmlTextReader(managerCfg);
				try
				{
					do
					{
					}
					while (xtr.Read());
					xtr.Close();
					managerFI.CopyTo(managerBackup, true);
				}
				catch(Exception)
				{
					xtr.Close();
					try
					{
						FileInfo backupFI	= new FileInfo(managerBackup);
						backupFI.CopyTo(managerCfg, true);
					}
					catch(Exception)
					{
						MessageBox.Show("There has been an error accessing " + managerFI.Name + ", which is required by deSide to run. An attempt to access an earlier version of the file has also failed. You may experiance odd or unexpected behaviour as a result of this. Please contact Global-Roam Support for help with this problem", "Configuration File Loading Failed");
					}
				}
			}
		}

		private static void ProcessCommandLineArguments(string[] args)
		{
			foreach (string arg in args)
			{
				// Arguments other than the verbose flag are ignored.
				if ( arg.ToLower( CultureInfo.InvariantCulture ) == VerboseModeCommandLineArgument )
				{
					VerboseMode = true;
				}
			}
		}

		private static bool LoadSettings()
		{
			try
			{
				return Settings.Load();
			}
			catch (Exception ex)
			{
				// On failure Trace.Fail reports the error through the trace listeners and the
				// method returns false.
				Trace.Fail( "Reverting to default settings", ex.ToString() ) ;
			}
			return false;
		}

		private static void SaveSettings(FrameworkForm frameworkForm)
		{
			// A minimised state is never stored, so the stored state keeps its earlier value.
			if (frameworkForm.WindowState != FormWindowState.Minimized)
			{
				Settings.WindowState = frameworkForm.WindowState;
			}
			Settings.HttpSettings		= lornelix.Net.Http.HttpEngine.GetSettings();
			Settings.Save();
		}

		private static FrameworkForm LoadFrameworkForm()
		{
			FrameworkForm _frameworkForm	= null ;
			_frameworkForm					= new FrameworkForm();
			// Empty stored bounds mean no saved position, so the form keeps its own start
			// position.
			if (Settings.DesktopBounds.IsEmpty == false)
			{
				PositionFrameworkForm(_frameworkForm);
			}
			_frameworkForm.Text = Application.ProductName;
			// These handlers keep Settings.DesktopBounds in step with the window, so SaveSettings
			// persists the last normal-state bounds.
			_frameworkForm.LocationChanged += new EventHandler(frameworkForm_LocationChanged);
			_frameworkForm.SizeChanged += new EventHandler(frameworkForm_SizeChanged);
			return _frameworkForm ;
		}

		/// <summary>
		/// Restores the saved state and bounds in three passes, each choosing the screen under the
		/// relevant corner. It shifts left and up so the bottom-right corner fits, clamps the
		/// top-left corner into the working area, then shrinks width and height if the window is
		/// still too big. Example: with a working area of 0,0 at 1920x1040 and bounds X=0, W=2000,
		/// Right is 2000, so X becomes -80; the clamp moves X back to 0, and the last pass cuts
		/// Width to 1920.
		/// </summary>
		private static void PositionFrameworkForm(FrameworkForm frameworkForm)
		{
			System.Drawing.Rectangle bounds = System.Drawing.Rectangle.Empty;
			Screen screen                   = null;
			// Manual start position makes the form use the bounds assigned below rather than a
			// system-chosen location.
			frameworkForm.StartPosition     = FormStartPosition.Manual;
			frameworkForm.WindowState       = Settings.WindowState;
			bounds                          = Settings.DesktopBounds;

			// Ensure the bottom right of the rectangle does not exceed the bounds of the working area of the primary or secondary screen
			screen = Screen.FromPoint(new System.Drawing.Point(bounds.Right, bounds.Bottom));
			
			if (bounds.Right > screen.WorkingArea.Right)
			{
				bounds.X -= (bounds.Right - screen.WorkingArea.Right);
			}

			if (bounds.Bottom > screen.WorkingArea.Bottom)
			{
				bounds.Y -= (bounds.Bottom - screen.WorkingArea.Bottom);
			}

			// Ensure the top left of the rectangle does not fall outside the working area of the primary or secondary screen
			screen = Screen.FromPoint(bounds.Location);

			bounds.X = Math.Max(bounds.X, screen.WorkingArea.X);
			bounds.Y = Math.Max(bounds.Y, screen.WorkingArea.Y);

			// Ensure the bottom right of the rectangle does not exceed the bounds of the working area of the primary or secondary screen
			screen = Screen.FromPoint(new System.Drawing.Point(bounds.Right, bounds.Bottom));
			
			if (bounds.Right > screen.WorkingArea.Right)
			{
				bounds.Width -= (bounds.Right - screen.WorkingArea.Right);
			}

			if (bounds.Bottom > screen.WorkingArea.Bottom)
			{
				bounds.Height -= (bounds.Bottom - screen.WorkingArea.Bottom);
			}

            frameworkForm.DesktopBounds = bounds;
		}

		private static void frameworkForm_LocationChanged(object sender, EventArgs e)
		{
			FrameworkForm frameworkForm = (FrameworkForm) sender;
			// Only normal-state bounds are stored, so maximising or minimising does not overwrite
			// the size to restore.
			if (frameworkForm.WindowState == FormWindowState.Normal)
			{
				Settings.DesktopBounds = frameworkForm.DesktopBounds;
			}
		}

		private static void frameworkForm_SizeChanged(object sender, EventArgs e)
		{
			FrameworkForm frameworkForm = (FrameworkForm) sender;
			if (frameworkForm.WindowState == FormWindowState.Normal)
			{
				Settings.DesktopBounds = frameworkForm.DesktopBounds;
			}
		}

		/// <summary>
		/// Keeps a per-product copy of the data access config beside the user data folder. The
		/// local file is read if present. When it is missing or ConfigurationManager reports it out
		/// of date, the latest config is fetched, merged into a fresh typed DataSet and written
		/// over the file with its schema. The path is returned even when neither a local nor a
		/// latest config was found, so the file may not exist.
		/// </summary>
		private static string GetDataAccessManagerConfig()
		{
			string configFilename = string.Empty;
			DataAccessManagerConfig configData = null;

			string strippedProductName = Application.ProductName;
			strippedProductName = strippedProductName.Replace(" ", string.Empty);

			// Get the existing config
			configFilename = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, string.Format("{0}_{1}", strippedProductName, DAM_CONFIG_FILENAME));

			if (File.Exists(configFilename))
			{
				configData = new DataAccessManagerConfig();
				// The inline schema written below is ignored on read; the typed DataSet's own
				// schema applies.
				configData.ReadXml(configFilename, XmlReadMode.IgnoreSchema);
			}

			// Get the latest config
			DataSet latestConfig = null;
			if ((configData == null) || (ConfigurationManager.IsConfigCurrent(DAM_CONFIG_ID, configData) == false))
			{
				// Have no config or the config is out of date
				// Get the latest config from the framework, but do not fail if a config file cannot be found
				latestConfig = ConfigurationManager.GetConfig(DAM_CONFIG_ID, true);
			}

			if (latestConfig != null)
			{
				configData = new DataAccessManagerConfig();
				configData.Merge(latestConfig);
				configData.WriteXml(configFilename, XmlWriteMode.WriteSchema);
			}

			return configFilename;
		}

		/// <summary>
		/// Same fetch-and-cache pattern as GetDataAccessManagerConfig, for the default data access
		/// settings under their own ID and file name.
		/// </summary>
		private static string GetDataAccessManagerDefaultSettings()
		{
			string configFilename = string.Empty;
			DataAccessManagerSettings configData = null;

			string strippedProductName = Application.ProductName;
			strippedProductName = strippedProductName.Replace(" ", string.Empty);

			// Get the existing config
			configFilename = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, string.Format("{0}_{1}", strippedProductName, DAM_DEFAULT_SETTINGS_FILENAME));

			if (File.Exists(configFilename))
			{
				configData = new DataAccessManagerSettings();
				configData.ReadXml(configFilename, XmlReadMode.IgnoreSchema);
			}

			// Get the latest config
			DataSet latestConfig = null;
			if ((configData == null) || (ConfigurationManager.IsConfigCurrent(DAM_DEFAULT_SETTINGS_ID, configData) == false))
			{
				// Have no config or the config is out of date
				// Get the latest config from the framework, but do not fail if a config file cannot be found
				latestConfig = ConfigurationManager.GetConfig(DAM_DEFAULT_SETTINGS_ID, true);
			}

			if (latestConfig != null)
			{
				configData = new DataAccessManagerSettings();
				configData.Merge(latestConfig);
				configData.WriteXml(configFilename, XmlWriteMode.WriteSchema);
			}

			return configFilename;
		}
		
		#endregion

	}

	#region SettingsState
	/// <summary>
	/// Serializable record of proxy, timeout, window and plugin settings; no field is excluded, so
	/// the proxy object and the dictionary are part of its serialized form.
	/// </summary>
	[Serializable]
	class SettingsState
	{
		#region Variables
		internal string								HttpSettings ;
		internal bool								UseSystemSettings;
		internal bool								UseCustomProxy;
		internal bool								UseAutoProxyScript;
		internal string								AutoProxyScript;
		internal System.Net.WebProxy				CustomProxy;
		internal int								Timeout;
		internal System.Drawing.Rectangle			DesktopBounds;
		internal FormWindowState					WindowState;
		internal string								SelectedPluginName;
		internal System.Collections.Specialized.HybridDictionary		GeneralSettings;
		#endregion
	
		#region Constructors
		internal SettingsState()
		{
			// By default the system proxy settings are used, with no custom proxy and no
			// auto-proxy script.
			UseSystemSettings			= true;
			UseCustomProxy				= false;
			UseAutoProxyScript			= false;
			AutoProxyScript				= string.Empty;
			CustomProxy					= null;
			Timeout						= 30000;
			// Empty bounds is the value LoadFrameworkForm's IsEmpty check treats as no stored
			// position.
			DesktopBounds				= System.Drawing.Rectangle.Empty;
			WindowState					= FormWindowState.Normal;
			SelectedPluginName			= string.Empty;
			GeneralSettings				= new System.Collections.Specialized.HybridDictionary();
			HttpSettings				= String.Empty ;
		}	
		#endregion
	}
	#endregion
}
