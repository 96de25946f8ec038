/*
 * Builds the main window of a plugin-hosting desktop application. Initialise must run after
 * construction: it reads a configuration dataset, scans the startup folder for DLLs, creates each
 * public concrete IClientPlugin class listed in that configuration, and gives each one a tab and a
 * radio-check menu entry. The shared clientPlugins list is then used to start, lock, unlock and
 * dispose every plugin. A Ctrl+Shift+L chord or the File menu toggles a display lock that disables
 * menus and blocks tab changes. A timer shows a licence-expiry banner in the final week, and a
 * warning panel tracks data sources running on a default connection string, with DataAccessManager
 * events marshalled onto the UI thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Globalization;
using System.Data;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.Net.Sockets;

using lornelix.Plugins;
using lornelix.Configuration;
using lornelix.Data.DataAccess;
using lornelix.Data.DatabaseAccess;
using lornelix.Data.DatabaseAccess.EventArgs;
using lornelix.Licence;


namespace lornelix.deSideV2
{
	/// <summary>
	/// Summary description for FrameworkForm.
	/// </summary>
	internal class FrameworkForm : System.Windows.Forms.Form
    {
        #region Member declarations

        /// <summary>
        /// Yellow banner docked at the top and hidden by default; HandleAlert shows it with the
        /// expiry countdown text.
        /// </summary>
        private System.Windows.Forms.Label alert_Label;
        /// <summary>
        /// Ticks every 10000 ms, which is ten seconds, once Initialise starts it, and drives the
        /// licence expiry check in label_Timer_Tick.
        /// </summary>
        private System.Windows.Forms.Timer label_Timer;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.MenuItem contents_menuItem;
        private System.Windows.Forms.MenuItem index_menuItem;
        private System.Windows.Forms.MenuItem lock_menuItem;
        /// <summary>
        /// Created in Initialise with this form as its Window; screenCapture is the object
        /// TakeScreenShot actually uses to grab the image.
        /// </summary>
        private ScreenCaptureDialog screenCaptureDialog;
        private ScreenCapture screenCapture=new ScreenCapture();
        private System.Windows.Forms.MenuItem options_MenuItem;
        private System.Windows.Forms.MenuItem screenshot_menuItem;
        private System.Windows.Forms.MenuItem takeScreenshot_menuItem;
        private System.Windows.Forms.MenuItem mnuiSupport;
        /// <summary>
        /// Built once in Initialise; ToggleDisplayLock either restores it or prefixes it with
        /// "(LOCKED) ".
        /// </summary>
        private string TitleBarText;
        /// <summary>
        /// True while the display lock is on; plugins_TabControl_Selecting reads it to cancel tab
        /// changes, and ToggleDisplayLock uses it to decide which way to flip.
        /// </summary>
        private bool Locked;
        /// <summary>
        /// These three flags are set in FrameworkForm_KeyDown and cleared in FrameworkForm_KeyUp;
        /// together they detect the Ctrl+Shift+L chord.
        /// </summary>
        private bool CtlKeyDown;
        private bool SftKeyDown;
        private System.Windows.Forms.Panel pnlDefaultDBInUseWarning;
        private System.Windows.Forms.Label lblDefaultDatabaseWarning;
        private System.Windows.Forms.Button btnCloseDefaultDBWarning;
        private bool LKeyDown;

        /// <summary>
        /// Gates the info-level trace messages written while assemblies and plugin types are
        /// loaded; like any TraceSwitch, its level comes from the application configuration by the
        /// switch name.
        /// </summary>
        private static TraceSwitch tSwitch = new TraceSwitch("FrameworkTraceSwitch", "TraceSwitch for the deSideV2 Framework class");
        public static TraceSwitch ErrorLoggingTraceSwitch = new TraceSwitch("ErrorLoggingTraceSwitch","Errors due to Exception Handling");

        /// <summary>
        /// Created on the first call to ShowDBSettings and reused for every later call.
        /// </summary>
        private Options_Form optionsForm;
        #endregion Member declarations

        #region Construction and Initialisation Methods

        /// <summary>
        /// Combined with stateFileDirectory in GetConfig to give the local configuration file that
        /// is read, or overwritten with the merged settings.
        /// </summary>
        private const string CONFIG_FILENAME = "deSide.config.xml";

        internal FrameworkForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

        }

        /// <summary>
        /// The order matters: config must be loaded before DetectAndLoadPlugins, because plugin
        /// types are filtered against config.Plugins. The tab control stays hidden while tabs are
        /// built. The saved tab is selected before the event handlers are attached, so building and
        /// the initial selection do not run those handlers.
        /// </summary>
        internal void Initialise()
        {
            plugins_TabControl.Visible = false;

            config = GetConfig();
            TitleBarText = GRLicence.Product + ", version " + Application.ProductVersion + " licensed to account [" + GRLicence.RegisteredTo + "] using licence [" + GRLicence.LicenceName + "] - http://v3.app.example/";
            this.Text = TitleBarText;

            DetectAndLoadPlugins();

            SelectPlugin(Settings.SelectedPluginName);

            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrameworkForm_Closing);
            this.plugins_TabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.plugins_TabControl_Selecting);
            this.plugins_TabControl.Click += new System.EventHandler(this.plugins_TabControl_Click);
            this.plugins_TabControl.SelectedIndexChanged += new System.EventHandler(this.plugins_TabControl_SelectedIndexChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrameworkForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrameworkForm_KeyUp);

            // KeyPreview lets the form's KeyDown and KeyUp handlers see keystrokes before the
            // focused plugin control does, so the lock chord works from inside any tab.
            KeyPreview = true;

            // The timer is started before the first tick can check the expiry, so the banner first
            // appears up to ten seconds after start-up.
            label_Timer.Start();
            screenCaptureDialog = new ScreenCaptureDialog();
            screenCaptureDialog.Window = this;

            // Plugins are started only after every one has its tab and menu entry in place.
            StartPlugins();

            plugins_TabControl.Visible = true;
        }

        /// <summary>
        /// Clears each chord flag on release, so the chord must be pressed again before the lock
        /// toggles again.
        /// </summary>
        private void FrameworkForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Shift)
            {
                SftKeyDown = false;
            }
            if (e.Control)
            {
                CtlKeyDown = false;
            }
            if (e.KeyCode == Keys.L)
            {
                LKeyDown = false;
            }
        }

        private void FrameworkForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Shift)
            {
                SftKeyDown = true;
            }
            if (e.Control)
            {
                CtlKeyDown = true;
            }
            if (e.KeyCode  == Keys.L)
            {
                LKeyDown = true;
            }

            // Example: while Ctrl and Shift are held, pressing L sets the third flag and toggles
            // the lock. Releasing L clears LKeyDown, so pressing L again while still holding Ctrl
            // and Shift toggles it back.
            if (SftKeyDown && CtlKeyDown && LKeyDown)
            {
                ToggleDisplayLock();
            }
        }

        /// <summary>
        /// Both branches change the same four things: the title, the lock menu text, the menu
        /// enablement, and every loaded plugin's Lock or Unlock state. The File menu is not part of
        /// EnableMenuItems, so Lock/Unlock and Exit stay usable while locked.
        /// </summary>
        private void ToggleDisplayLock()
        {
            if (Locked)
            {
                Locked=false;
                this.Text = TitleBarText;
                lock_menuItem.Text = "Lock Display";
                EnableMenuItems(true);
            
                //Unlock the Plugins
                foreach (IClientPlugin icp in clientPlugins)
                {
                    icp.Unlock();
                }
            }
            else
            {
                Locked=true;
                this.Text = "(LOCKED) " + TitleBarText;
                lock_menuItem.Text = "Unlock Display";
                EnableMenuItems(false);

                //Lock the Plugins
                foreach (IClientPlugin icp in clientPlugins)
                {
                    icp.Lock();
                }

            }
        }

        /// <summary>
        /// Recreates the three plugin collections, so anything gathered earlier is discarded. An
        /// assembly that fails to load is traced and skipped. A plugin whose tab cannot be built is
        /// traced but stays in clientPlugins, so it is still started, locked and disposed.
        /// </summary>
        private void DetectAndLoadPlugins()
        {
            IClientPlugin[] plugins=null;
            clientPlugins = new System.Collections.ArrayList();
            unloadablePlugins = new Hashtable();
            displayedClientPluginNames = new StringCollection();

            // get a list of all plugins
            foreach(string file in Directory.GetFiles(pluginFolder,"*.dll"))
            {
                try 
                {
                    plugins=GetPluginsFromAssemblyPath(file);
                }
                catch (Exception err) 
                {
                    plugins=null;
                    Trace.Fail("Could not load Assembly " + file, err.ToString());
                }
                // A null result means the assembly threw during loading; an empty array means it
                // held no configured plugin types. Both cases add nothing.
                if (plugins!=null && plugins.Length>0)
                {
                    clientPlugins.AddRange(plugins);
                }
            }

            // sort plugins
            try
            {
                Startup.splashScreenForm.DetailText = "Sorting Plugins";

                // ArrayList.Sort uses the default comparer, which needs the plugin objects to be
                // comparable. If sorting throws, the exception is swallowed and the load order is
                // kept.
                clientPlugins.Sort();
            }
            catch (Exception)
            {}

            // load plugin
            foreach(IClientPlugin plugin in clientPlugins)
            {
                try
                {
                    Startup.splashScreenForm.DetailText = "Creating Interface for " + plugin.Name;
                    CreateDisplayForPlugin(plugin);

                }
                catch (Exception err)
                {
                    Trace.WriteLine(string.Format("Error loading {0} Error: {1}", plugin.Name, err.ToString()));
                }
            }
            // Lets pending window messages, such as repaints of the splash text, be processed
            // before Initialise continues.
            Application.DoEvents();
            
        }

        /// <summary>
        /// Exceptions from LoadFrom and GetTypes reach the caller, which treats the whole file as
        /// failed. A matching type is skipped without record when the configuration does not list
        /// it. It is recorded in unloadablePlugins when the lookup or creation throws. Only fully
        /// created plugins are returned.
        /// </summary>
        private IClientPlugin[] GetPluginsFromAssemblyPath(string localPath)
        {
            ArrayList iclientplugins = new ArrayList();
            Assembly assembly=null;
            IClientPlugin icp = null;

            Trace.WriteLineIf(tSwitch.TraceInfo, "Loading Assembly " + localPath, this.ToString());
            assembly = Assembly.LoadFrom(localPath);

            Trace.WriteLineIf(tSwitch.TraceInfo, "Loading Types from Assembly " + localPath, this.ToString());
            Type[] availableTypes = assembly.GetTypes();
            Trace.WriteLineIf(tSwitch.TraceInfo, "Checking Loaded Types for IClientPlugin's", this.ToString());
            foreach(Type type in availableTypes)
            {
                // The interface is matched by its simple name through GetInterface, so any
                // implemented interface with that name qualifies.
                if(type.IsPublic && !type.IsAbstract && type.IsClass && type.GetInterface(typeof(IClientPlugin).Name) != null)
                {
                    //Do not load the plugin if it does not exist in the deSide config; this way we can configure which plugins should
                    //be loaded
                    try 
                    {
                        // The configuration row is looked up first by full type name. If that
                        // finds nothing, it is looked up again by assembly-qualified name, so rows
                        // keyed either way are accepted.
                        deSideConfig.PluginsRow cr = config.Plugins.FindByTypeName(type.FullName);

                        if (cr == null)	// details not found. probably got old plugin w/o assembly qualified type as key
                        {
                            cr = config.Plugins.FindByTypeName(type.AssemblyQualifiedName);
                        }

                        if(cr != null) 
                        {
                            Trace.WriteLineIf(tSwitch.TraceInfo, "Loading IClientPlugin " + type.FullName, this.ToString());
                            Startup.splashScreenForm.DetailText = "Loading " + type.FullName;

                            // CreateInstance with a type name uses the public parameterless
                            // constructor. The error event is subscribed straight away, so errors
                            // raised from then on reach plugin_ClientPluginError.
                            icp = (IClientPlugin) assembly.CreateInstance(type.FullName);
                            icp.ClientPluginError += new ClientPluginErrorEventHandler(plugin_ClientPluginError);

                            Startup.splashScreenForm.DetailText = "Loaded " + icp.Name;
                            Trace.WriteLineIf(tSwitch.TraceInfo, "Created IClientPlugin " + type.FullName, this.ToString());
                        }
                        else 
                        {
                            Trace.WriteLineIf(tSwitch.TraceInfo, "IClientPlugin " + type.FullName + " was not loaded due to configuration", this.ToString());
                            continue;
                        }
                    }
                        //if something went wrong ....
                    catch (Exception ex) 
                    {
                        Trace.Fail("Can't load plugin", ex.ToString());
                        // Keyed by Type, holding the exception; only the count is ever shown,
                        // through unloadablePlugins_MenuItem_Click.
                        unloadablePlugins.Add(type,ex);
                        continue;
					
                    }
                    // Reached only after a successful creation, because both other paths end in
                    // continue.
                    iclientplugins.Add(icp);
                }
            }
            return (IClientPlugin[]) iclientplugins.ToArray(typeof(IClientPlugin));
        }

        /// <summary>
        /// The title is made unique among titles already shown. Example: three plugins all named
        /// "Reports" get "Reports", "Reports (2)" and "Reports (3)", because the counter starts at
        /// 1 and is incremented before its first use. The title is the key SelectPlugin matches on
        /// and the value saved in Settings, so tab and menu text must be identical.
        /// </summary>
        private void CreateDisplayForPlugin(IClientPlugin plugin) 
        {
            //Create the Tab in which the Interface will be displayed
            TabPage tab = null;

            //Create the "Plugin" menuItem which will display the Interface
            MenuItem pluginItemMenuItem;

            string pluginTitle = string.Empty;

            int pluginNamesCount = int.MinValue;
	
            pluginTitle = plugin.Name;
            pluginNamesCount = 1;
            while (true)
            {
                if (!this.displayedClientPluginNames.Contains(pluginTitle)) 
                {
                    displayedClientPluginNames.Add(pluginTitle);
                    break;
                }
                pluginTitle = string.Format(CultureInfo.CurrentCulture, "{0} ({1})", plugin.Name, ++pluginNamesCount);
            }

            tab = new TabPage(pluginTitle);
            tab.Tag = plugin;
            tab.ToolTipText = plugin.Description;
            // The plugin's Interface control is owned by the tab and docked to fill it.
            tab.Controls.Add(plugin.Interface);
            plugin.Interface.Dock = DockStyle.Fill;
            plugins_TabControl.TabPages.Add(tab);

            pluginItemMenuItem = new MenuItem(pluginTitle);
            //Sets the menu as "radiocheck" menu, i.e. only one of them can be checked at any given time.
            pluginItemMenuItem.RadioCheck = true;

            // New entries are appended after the "View Unloadable Plugins" item and the separator.
            plugins_MenuItem.MenuItems.Add(pluginItemMenuItem);
            pluginItemMenuItem.Click += new System.EventHandler(this.pluginItemMenuItem_Click);

            //Do we need to merge a menu in?
            if (plugin.Menu!=null)
            {
                // MergeMenu appends or merges the plugin's menu items into the main menu. Help is
                // then removed and re-added so it stays the last top-level menu.
                MainMenu.MergeMenu(plugin.Menu);
                //Move the HELP menu to the end
                MainMenu.MenuItems.Remove(this.help_menuItem);
                MainMenu.MenuItems.Add(this.help_menuItem);
            }
        }

        private void StartPlugins()
        {
            //Start the Plugins
            foreach (IClientPlugin icp in clientPlugins)
            {
                icp.Start();
            }
        }
        #endregion Construction and Initialisation methods

        /// <summary>
        /// Matches on exact text. An unknown name, such as the empty string saved when no tab was
        /// selected, selects no tab and unchecks every item. The menu loop walks all items under
        /// Plugins, so exactly the matching entries end up checked.
        /// </summary>
        private void SelectPlugin(string pluginName)
        {
            //Brings the chosen Tab to Front
            foreach (TabPage tab in plugins_TabControl.TabPages)
            {
                if (tab.Text == pluginName)
                {
                    if (plugins_TabControl.SelectedTab != tab)
                    {
                        plugins_TabControl.SelectedTab = tab;
                    }
                    break;
                }
            }

            //Clicks the chosen menuitem
            foreach (MenuItem pItem in plugins_MenuItem.MenuItems)
            {
                if (pItem.Text == pluginName)
                {
                    pItem.Checked = true;
                }
                else
                {
                    pItem.Checked = false;
                }
            }
        }

        #region Event Handlers

        private void lock_menuItem_Click(object sender, System.EventArgs e)
        {
            ToggleDisplayLock();
        }

        /// <summary>
        /// Cancelling here keeps the current tab in front while the display is locked.
        /// </summary>
        private void plugins_TabControl_Selecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            if (Locked)
            {
                e.Cancel = true;
            
            }
        }

        /// <summary>
        /// Hides the window, disposes every plugin through an IDisposable cast, and then saves the
        /// selected tab title for the next Initialise. Any exception is swallowed, which also skips
        /// the steps after it; for example, a plugin that throws on Dispose stops the selected name
        /// from being saved.
        /// </summary>
        private void FrameworkForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try 
            {
                //Hide the form first just to get rid of loags for the it immediately
                this.Hide();

                //Dispose the Plugins
                if (clientPlugins!=null)
                {
                    foreach (IClientPlugin icp in clientPlugins)
                    {
                        ((IDisposable)icp).Dispose();
                    }
                }

                //Save the currently selected plugin
                if (plugins_TabControl.SelectedTab!=null)
                {
                    Settings.SelectedPluginName = plugins_TabControl.SelectedTab.Text;
                } 
                else 
                {
                    Settings.SelectedPluginName = string.Empty;
                }
            } 
            catch (Exception) 
            {
            }
        }

        /// <summary>
        /// Keeps the radio-checked menu entry in step with a tab picked by mouse.
        /// </summary>
        private void plugins_TabControl_Click(object sender, System.EventArgs e)
        {
            try 
            {    
                //Check the "plugin" menuitem
                if (plugins_TabControl.SelectedTab != null)
                {
                    this.SelectPlugin(plugins_TabControl.SelectedTab.Text);
                }
            }
            catch (Exception) 
            {
            }
        }

        
        /// <summary>
        /// Points ConfigurationManager.ConfigFilePath at proxy.xml before reading. If reading or
        /// loading the stored settings fails, the dialog still opens with whatever HttpEngine
        /// currently holds. Settings are written back only when the dialog returns OK.
        /// </summary>
        private void internetSettings_MenuItem_Click(object sender, EventArgs e)
        {
            try 
            {
                ConfigurationManager.ConfigFilePath = ConfigurationManager.CommonPath + "proxy.xml";
                string settings;
                try 
                {
                    settings = ConfigurationManager.ReadSetting("HttpSettings");
                    lornelix.Net.Http.HttpEngine.LoadSettings(settings);
                } catch {}
                if (lornelix.Net.Http.HttpEngine.ShowSettingsDialog(this) == DialogResult.OK) 
                {
                    settings = lornelix.Net.Http.HttpEngine.GetSettings();
                    ConfigurationManager.WriteSetting("HttpSettings",settings);
                }
            } 
            catch (Exception err) 
            {
                Trace.Fail("Error",err.ToString());
            }
        }
        
        #region Event Handlers
        /// <summary>
        /// The menu item text equals the tab title, so SelectPlugin can bring the matching tab to
        /// the front and check this item.
        /// </summary>
        private void pluginItemMenuItem_Click(object sender, System.EventArgs e)
        {
            //Brings the chosen Tab to Front
            try 
            {
                MenuItem chosenMenuItem = (MenuItem) sender;
                if (chosenMenuItem != null)
                {
                    this.SelectPlugin(chosenMenuItem.Text);
                }
            } 
            catch (Exception err) 
            {
                Trace.Fail("Error",err.ToString());
            }
        }
        #endregion Event Handlers

      
        

        /// <summary>
        /// The sender is cast to IClientPlugin so its name can be included in the trace message.
        /// </summary>
        private void plugin_ClientPluginError(object sender, ClientPluginErrorEventArgs e)
        {
            IClientPlugin icp = (IClientPlugin) sender;

            Trace.Fail(string.Format(CultureInfo.InvariantCulture, "{0} raised an error.",icp.Name), e.Error.ToString());
        }

        private void unloadablePlugins_MenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the number of unloadable plugins is reported, not their types or errors.
                MessageBox.Show(string.Format(CultureInfo.CurrentCulture, "{0} Unloadable Plugin(s)", unloadablePlugins.Count));
            } 
            catch (Exception err) 
            {
                Trace.Fail("Error",err.ToString());
            }
        }


        #region Plugin Member Variables

        /// <summary>
        /// Only *.dll files directly in this folder are scanned, because Directory.GetFiles is
        /// called without a recursive search option.
        /// </summary>
        private readonly string pluginFolder = Application.StartupPath;
        /// <summary>
        /// Application.UserAppDataPath ends in a version folder; taking its parent gives a
        /// directory shared across application versions.
        /// </summary>
        private string stateFileDirectory = Directory.GetParent(Application.UserAppDataPath).FullName;

        private deSideConfig config;
        
        /// <summary>
        /// Every successfully created plugin, in sorted order. Initialise fills it; locking,
        /// starting and closing all iterate it.
        /// </summary>
        private ArrayList clientPlugins;
        private Hashtable unloadablePlugins;
        #endregion Member Variables

        //Form Controls        
        private System.Windows.Forms.TabControl plugins_TabControl;
        private System.Windows.Forms.MenuItem exit_MenuItem;
        private System.Windows.Forms.MenuItem tools_MenuItem;
        private System.Windows.Forms.MenuItem plugins_MenuItem;
        private System.Windows.Forms.MenuItem unloadablePlugins_MenuItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuItem internetSettings_MenuItem;
        private System.Windows.Forms.MenuItem separator1_MenuItem;
        private System.Windows.Forms.MenuItem security_MenuItem;
        private System.Windows.Forms.MenuItem logOut_MenuItem;
        private System.Windows.Forms.MenuItem manageUsers_MenuItem;        
        private System.Windows.Forms.MenuItem help_menuItem;
        private System.Windows.Forms.MenuItem about_menuItem;
        /// <summary>
        /// Tab titles already used, so CreateDisplayForPlugin can make each new title unique.
        /// </summary>
        StringCollection displayedClientPluginNames;
        private MainMenu MainMenu;
        private MenuItem file_MenuItem;
        /// <summary>
        /// Data sources currently on a default connection string. The warning panel is shown when
        /// one is added and hidden when this list becomes empty.
        /// </summary>
        private List<DataSource> knownDataSourcesUsingDefaultConnString=new List<DataSource>();


        #region Generated Form code
        /// <summary>
        /// Controls are added tab control first and alert label last. With docking, the last added
        /// docks first, so the alert label sits on top, the warning panel below it, and the tabs
        /// fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameworkForm));
            this.plugins_TabControl = new System.Windows.Forms.TabControl();
            this.MainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.file_MenuItem = new System.Windows.Forms.MenuItem();
            this.lock_menuItem = new System.Windows.Forms.MenuItem();
            this.exit_MenuItem = new System.Windows.Forms.MenuItem();
            this.tools_MenuItem = new System.Windows.Forms.MenuItem();
            this.internetSettings_MenuItem = new System.Windows.Forms.MenuItem();
            this.options_MenuItem = new System.Windows.Forms.MenuItem();
            this.plugins_MenuItem = new System.Windows.Forms.MenuItem();
            this.unloadablePlugins_MenuItem = new System.Windows.Forms.MenuItem();
            this.separator1_MenuItem = new System.Windows.Forms.MenuItem();
            this.security_MenuItem = new System.Windows.Forms.MenuItem();
            this.logOut_MenuItem = new System.Windows.Forms.MenuItem();
            this.manageUsers_MenuItem = new System.Windows.Forms.MenuItem();
            this.screenshot_menuItem = new System.Windows.Forms.MenuItem();
            this.takeScreenshot_menuItem = new System.Windows.Forms.MenuItem();
            this.help_menuItem = new System.Windows.Forms.MenuItem();
            this.contents_menuItem = new System.Windows.Forms.MenuItem();
            this.index_menuItem = new System.Windows.Forms.MenuItem();
            this.about_menuItem = new System.Windows.Forms.MenuItem();
            this.mnuiSupport = new System.Windows.Forms.MenuItem();
            this.alert_Label = new System.Windows.Forms.Label();
            this.label_Timer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.pnlDefaultDBInUseWarning = new System.Windows.Forms.Panel();
            this.btnCloseDefaultDBWarning = new System.Windows.Forms.Button();
            this.lblDefaultDatabaseWarning = new System.Windows.Forms.Label();
            this.pnlDefaultDBInUseWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // plugins_TabControl
            // 
            this.plugins_TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plugins_TabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plugins_TabControl.Location = new System.Drawing.Point(0, 66);
            this.plugins_TabControl.Name = "plugins_TabControl";
            this.plugins_TabControl.SelectedIndex = 0;
            this.plugins_TabControl.ShowToolTips = true;
            this.plugins_TabControl.Size = new System.Drawing.Size(1016, 555);
            this.plugins_TabControl.TabIndex = 0;
            // 
            // MainMenu
            // 
            this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.file_MenuItem,
            this.tools_MenuItem,
            this.plugins_MenuItem,
            this.security_MenuItem,
            this.screenshot_menuItem,
            this.help_menuItem});
            // 
            // file_MenuItem
            // 
            this.file_MenuItem.Index = 0;
            this.file_MenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.lock_menuItem,
            this.exit_MenuItem});
            this.file_MenuItem.Text = "&File";
            // 
            // lock_menuItem
            // 
            this.lock_menuItem.Index = 0;
            this.lock_menuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftL;
            this.lock_menuItem.Text = "&Lock Display";
            this.lock_menuItem.Click += new System.EventHandler(this.lock_menuItem_Click);
            // 
            // exit_MenuItem
            // 
            this.exit_MenuItem.Index = 1;
            this.exit_MenuItem.Text = "E&xit";
            this.exit_MenuItem.Click += new System.EventHandler(this.exit_MenuItem_Click);
            // 
            // tools_MenuItem
            // 
            this.tools_MenuItem.Index = 1;
            this.tools_MenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.internetSettings_MenuItem,
            this.options_MenuItem});
            this.tools_MenuItem.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.tools_MenuItem.Text = "&Tools";
            // 
            // internetSettings_MenuItem
            // 
            this.internetSettings_MenuItem.Index = 0;
            this.internetSettings_MenuItem.Text = "&Internet Settings";
            this.internetSettings_MenuItem.Click += new System.EventHandler(this.internetSettings_MenuItem_Click);
            // 
            // options_MenuItem
            // 
            this.options_MenuItem.Index = 1;
            this.options_MenuItem.Text = "Options";
            this.options_MenuItem.Click += new System.EventHandler(this.options_MenuItem_Click);
            // 
            // plugins_MenuItem
            // 
            this.plugins_MenuItem.Index = 2;
            this.plugins_MenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.unloadablePlugins_MenuItem,
            this.separator1_MenuItem});
            this.plugins_MenuItem.Text = "&Plugins";
            // 
            // unloadablePlugins_MenuItem
            // 
            this.unloadablePlugins_MenuItem.Index = 0;
            this.unloadablePlugins_MenuItem.Text = "View Unloadable Plugins";
            this.unloadablePlugins_MenuItem.Click += new System.EventHandler(this.unloadablePlugins_MenuItem_Click);
            // 
            // separator1_MenuItem
            // 
            this.separator1_MenuItem.Index = 1;
            this.separator1_MenuItem.Text = "-";
            // 
            // security_MenuItem
            // 
            this.security_MenuItem.Index = 3;
            this.security_MenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.logOut_MenuItem,
            this.manageUsers_MenuItem});
            this.security_MenuItem.Text = "Security";
            this.security_MenuItem.Visible = false;
            // 
            // logOut_MenuItem
            // 
            this.logOut_MenuItem.Index = 0;
            this.logOut_MenuItem.Text = "Log Out";
            // 
            // manageUsers_MenuItem
            // 
            this.manageUsers_MenuItem.Index = 1;
            this.manageUsers_MenuItem.Text = "Manage Users";
            // 
            // screenshot_menuItem
            // 
            this.screenshot_menuItem.Index = 4;
            this.screenshot_menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.takeScreenshot_menuItem});
            this.screenshot_menuItem.Text = "Screenshot";
            // 
            // takeScreenshot_menuItem
            // 
            this.takeScreenshot_menuItem.Index = 0;
            this.takeScreenshot_menuItem.Text = "Take Screenshot";
            this.takeScreenshot_menuItem.Click += new System.EventHandler(this.takeScreenshot_menuItem_Click);
            // 
            // help_menuItem
            // 
            this.help_menuItem.Index = 5;
            this.help_menuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.contents_menuItem,
            this.index_menuItem,
            this.about_menuItem,
            this.mnuiSupport});
            this.help_menuItem.Text = "Help";
            // 
            // contents_menuItem
            // 
            this.contents_menuItem.Index = 0;
            this.contents_menuItem.Text = "Contents...";
            this.contents_menuItem.Visible = false;
            this.contents_menuItem.Click += new System.EventHandler(this.contents_menuItem_Click);
            // 
            // index_menuItem
            // 
            this.index_menuItem.Index = 1;
            this.index_menuItem.Text = "Index...";
            this.index_menuItem.Visible = false;
            this.index_menuItem.Click += new System.EventHandler(this.index_menuItem_Click);
            // 
            // about_menuItem
            // 
            this.about_menuItem.Index = 2;
            this.about_menuItem.Text = "About deSide";
            this.about_menuItem.Click += new System.EventHandler(this.about_menuItem_Click);
            // 
            // mnuiSupport
            // 
            this.mnuiSupport.Index = 3;
            this.mnuiSupport.Text = "Contact Support";
            this.mnuiSupport.Click += new System.EventHandler(this.mnuiSupport_Click);
            // 
            // alert_Label
            // 
            this.alert_Label.BackColor = System.Drawing.Color.Yellow;
            this.alert_Label.Dock = System.Windows.Forms.DockStyle.Top;
            this.alert_Label.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alert_Label.Location = new System.Drawing.Point(0, 0);
            this.alert_Label.Name = "alert_Label";
            this.alert_Label.Size = new System.Drawing.Size(1016, 37);
            this.alert_Label.TabIndex = 1;
            this.alert_Label.Text = "Alert";
            this.alert_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.alert_Label.Visible = false;
            // 
            // label_Timer
            // 
            this.label_Timer.Interval = 10000;
            this.label_Timer.Tick += new System.EventHandler(this.label_Timer_Tick);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "deSide.chm";
            // 
            // pnlDefaultDBInUseWarning
            // 
            this.pnlDefaultDBInUseWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.pnlDefaultDBInUseWarning.Controls.Add(this.btnCloseDefaultDBWarning);
            this.pnlDefaultDBInUseWarning.Controls.Add(this.lblDefaultDatabaseWarning);
            this.pnlDefaultDBInUseWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDefaultDBInUseWarning.Location = new System.Drawing.Point(0, 37);
            this.pnlDefaultDBInUseWarning.Name = "pnlDefaultDBInUseWarning";
            this.pnlDefaultDBInUseWarning.Size = new System.Drawing.Size(1016, 29);
            this.pnlDefaultDBInUseWarning.TabIndex = 2;
            this.pnlDefaultDBInUseWarning.Visible = false;
            this.pnlDefaultDBInUseWarning.Click += new System.EventHandler(this.pnlDefaultDBInUseWarning_Click);
            // 
            // btnCloseDefaultDBWarning
            // 
            this.btnCloseDefaultDBWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseDefaultDBWarning.Image = ((System.Drawing.Image)(resources.GetObject("btnCloseDefaultDBWarning.Image")));
            this.btnCloseDefaultDBWarning.Location = new System.Drawing.Point(984, 2);
            this.btnCloseDefaultDBWarning.Name = "btnCloseDefaultDBWarning";
            this.btnCloseDefaultDBWarning.Size = new System.Drawing.Size(29, 25);
            this.btnCloseDefaultDBWarning.TabIndex = 1;
            this.btnCloseDefaultDBWarning.UseVisualStyleBackColor = true;
            this.btnCloseDefaultDBWarning.Click += new System.EventHandler(this.btnCloseDefaultDBWarning_Click);
            // 
            // lblDefaultDatabaseWarning
            // 
            this.lblDefaultDatabaseWarning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDefaultDatabaseWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDefaultDatabaseWarning.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultDatabaseWarning.Location = new System.Drawing.Point(0, 0);
            this.lblDefaultDatabaseWarning.Name = "lblDefaultDatabaseWarning";
            this.lblDefaultDatabaseWarning.Size = new System.Drawing.Size(1016, 29);
            this.lblDefaultDatabaseWarning.TabIndex = 0;
            this.lblDefaultDatabaseWarning.Text = "You are currently using a backup database provided by Global-Roam. Please check yo" +
                "ur database settings.";
            this.lblDefaultDatabaseWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDefaultDatabaseWarning.Click += new System.EventHandler(this.lblDefaultDatabaseWarning_Click);
            // 
            // FrameworkForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(10, 26);
            this.ClientSize = new System.Drawing.Size(1016, 621);
            this.Controls.Add(this.plugins_TabControl);
            this.Controls.Add(this.pnlDefaultDBInUseWarning);
            this.Controls.Add(this.alert_Label);
            this.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.MainMenu;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "FrameworkForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Load += new System.EventHandler(this.FrameworkForm_Load);
            this.pnlDefaultDBInUseWarning.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Generated Form code

        /// <summary>
        /// Releases only the designer components; plugins are disposed earlier, in
        /// FrameworkForm_Closing.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void manageUsers_MenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void logOut_MenuItem_Click(object sender, System.EventArgs e)
        {

        }

        private void LoadData_menuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                AppData.ConfigureCustomData(this);
            }
            catch (Exception err)
            {
                Trace.Fail("Error",err.ToString());
            }
        }

        
		/// <summary>
		/// Gives keyboard focus to the newly selected plugin's Interface control.
		/// </summary>
		private void plugins_TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (plugins_TabControl.SelectedTab.Tag is IClientPlugin)
            {
                ((IClientPlugin)plugins_TabControl.SelectedTab.Tag).Interface.Focus();
            }
		}
        #endregion Event Handlers

        private void about_menuItem_Click(object sender, System.EventArgs e)
		{
			AboutBox.ShowAboutBox();
		}

        /// <summary>
        /// The ConfigurationManager dataset takes priority. When it is present, it is merged in and
        /// written to the local file with its schema, so the local copy mirrors it. Otherwise the
        /// local file is read, ignoring any schema. On a read failure, row errors go to the console
        /// and the partly filled or empty dataset is returned; an empty Plugins table makes every
        /// lookup return null, so no plugin loads.
        /// </summary>
        private deSideConfig GetConfig()
        {
            string configPath = string.Empty;
            deSideConfig dSideConfig = null;
            configPath = Path.Combine(stateFileDirectory, CONFIG_FILENAME);
            //First get the settings from the ConfigManagerV2, since this is the priority 
            System.Data.DataSet cmConfigDataset = ConfigurationManager.GetConfig("deSideV2 Plugin Config", true);
            dSideConfig = new deSideConfig();

            //deSide local config was not present in app data
            if (cmConfigDataset == null)
            {
                try
                {
                    //This is the "local deSide.config.xml" implementation
                    dSideConfig.ReadXml(configPath, System.Data.XmlReadMode.IgnoreSchema);
                }
                catch (Exception)
                {
                    foreach (System.Data.DataTable datatbl in dSideConfig.Tables)
                    {
                        foreach (System.Data.DataRow datarow in datatbl.GetErrors())
                        {
                            System.Console.WriteLine(datarow.RowError);
                        }
                    }
                }
            }
            else
            {
                //This is the "ConfigManagerV2" implementation
                dSideConfig.Merge(cmConfigDataset);
                dSideConfig.WriteXml(configPath, XmlWriteMode.WriteSchema);
            }

            return dSideConfig;
        }

        /// <summary>
        /// Example: 3 days 4 hours left is within the 7-day window, so the banner shows. Once the
        /// licence has expired, TotalDays is negative and still at most 7, so the banner stays
        /// visible.
        /// </summary>
        private void HandleAlert(TimeSpan ts)
        {
            if (ts.TotalDays <= 7)
            {
                alert_Label.Visible = true;
                alert_Label.Text = FormatTimerString(ts);               
            }
            else
            {
                alert_Label.Visible = false;
            }
        }

        /// <summary>
        /// Days are omitted when zero, while hours and minutes are always included. Example: 1 day,
        /// 2 hours, 1 minute gives "1 day, 2 hours and 1 minute". With 0 days, 0 hours and 5
        /// minutes it gives "0 hours and 5 minutes".
        /// </summary>
        private string FormatTimerString(TimeSpan ts)
        {
            string strDays=string.Empty;
            switch (ts.Days)
            {
                case 0:
                    strDays = "";
                    break;
                case 1:
                    strDays = "1 day, ";
                    break;
                default:
                    strDays = ts.Days + " days, ";
                    break;
            }

            string strHours = (ts.Hours==1?"1 hour and ":ts.Hours + " hours and ");
            string strMinutes = (ts.Minutes==1?"1 minute":ts.Minutes + " minutes");

            return string.Format("Your deSide licence will expire in {0}{1}{2}!",strDays,strHours,strMinutes);
        }

        #region Label Flashing Code
        private delegate void HandleAlert_Delegate(TimeSpan ts);
        /// <summary>
        /// The remaining time is measured against the local clock on each tick. If the tick runs
        /// off the UI thread, the banner update is posted to the UI thread before touching the
        /// label.
        /// </summary>
        private void label_Timer_Tick(object sender, System.EventArgs e)
        {
            TimeSpan ts = lornelix.Licence.GRLicence.ExpiryDate - DateTime.Now;
            if (this.InvokeRequired)
            {
                HandleAlert_Delegate hadel = new HandleAlert_Delegate(HandleAlert);
                BeginInvoke(hadel, new object[] { ts });
            }
            else
            {
                HandleAlert(ts);
            }
        }


        #endregion Label Flashing Code

        /// <summary>
        /// Both help items use the compiled help file named by helpProvider.HelpNamespace; they are
        /// hidden in the designer settings.
        /// </summary>
        private void contents_menuItem_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this,helpProvider.HelpNamespace);
        }

        private void index_menuItem_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelpIndex(this,helpProvider.HelpNamespace);
        }

        private void CaptureScreen_menuItem_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Close raises Closing, so plugins are disposed and the selected tab is saved through
        /// FrameworkForm_Closing.
        /// </summary>
        private void exit_MenuItem_Click(object sender, System.EventArgs e)
        {
            try 
            {
                this.Close();
            } 
            catch (Exception err) 
            {
                Trace.Fail("Error",err.ToString());
            }
        }

        /// <summary>
        /// Opens the options dialog straight at its database section.
        /// </summary>
        private void options_MenuItem_Click(object sender, System.EventArgs e)
        {
            ShowDBSettings();
        }

        /// <summary>
        /// When called from another thread, the method re-posts itself to the UI thread and
        /// returns. The captured image is disposed after the optional save, whether or not the user
        /// saves it.
        /// </summary>
        private void TakeScreenShot()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new System.Threading.ThreadStart(TakeScreenShot));
                return;
            }
            //Need to add this condition to OK running RemoteDesk
            if (!this.Focused)
            {
                System.Threading.Thread.Sleep(0);// wait for other app to load window and take memory hit etc
            }
            //Capture the current Screen into an Image
            using (Image img = screenCapture.CaptureWindow(this.Handle))
            {
                //Display a SaveFile Dialog for the User to save it
                SaveFileDialog SaveFile = new SaveFileDialog();
                // Filter entries come in display-text|pattern pairs.
                SaveFile.Filter = "JPEG file (*.jpg)|*.jpg | 24-bit Bitmap (*.bmp)|*.bmp | GIF file (*.gif)|*.gif";
                if (SaveFile.ShowDialog(this) == DialogResult.OK)
                {
                    ////Save the captured Image to the File
                    img.Save(SaveFile.FileName);
                }
            }
            //Bring the deSide Window to the Front
            this.BringToFront();
        }

        private void takeScreenshot_menuItem_Click(object sender, System.EventArgs e)
        {
            // The screenshot is started from its own STA thread, which hands it back to the
            // window's thread, where the window and its SaveFileDialog may be used.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(TakeScreenShot));
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.Start();
        }

        private void mnuiSupport_Click(object sender, System.EventArgs e)
        {
            Support_Details form = new Support_Details();
            form.ShowDialog();
        }

        /// <summary>
        /// The File menu is deliberately not disabled here, so the lock can still be undone and the
        /// application closed.
        /// </summary>
        private  void EnableMenuItems(bool enabled)
        {
            plugins_MenuItem.Enabled =enabled;
            tools_MenuItem.Enabled =enabled;
            help_menuItem.Enabled=enabled;
            screenshot_menuItem.Enabled=enabled;
            security_MenuItem.Enabled=enabled;
        }

        private void pnlDefaultDBInUseWarning_Click(object sender, EventArgs e)
        {
            ShowDBSettings();
        }

        /// <summary>
        /// The single options form is reopened modally at the database section. When it closes,
        /// CleanUpDAMSettings prunes tracked data sources that no longer exist.
        /// </summary>
        private void ShowDBSettings()
        {
            if (optionsForm == null)
            {
                optionsForm = new Options_Form();
            }
            optionsForm.GoToSection(OptionsSection.Database);

            optionsForm.FormClosed += new FormClosedEventHandler(CleanUpDAMSettings);

            optionsForm.ShowDialog();
        }

        /// <summary>
        /// This is done every time the form appears,
        /// as the Load event may not fire if the form is already open when the user
        /// gets to settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrameworkForm_Load(object sender, EventArgs e)
        {
            // Subscribes to connection-string changes and then marks every data source already on
            // a default connection string. The Contains check stops a second Load from adding
            // duplicates.
            DataAccessManager.ActiveConnectionStringChanged += DataAccessManager_ActiveConnectionStringChanged;

            foreach (DataSource dataSource in DataAccessManager.DataSources.Values)
            {
                if (dataSource.ActiveDatabaseType != null && 
                    dataSource.ActiveDatabaseType.ActiveConnString != null &&
                    dataSource.ActiveDatabaseType.ActiveConnString.DefaultConnectionString &&
                    !knownDataSourcesUsingDefaultConnString.Contains(dataSource))
                {
                    pnlDefaultDBInUseWarning.Visible = true;
                    knownDataSourcesUsingDefaultConnString.Add(dataSource);
                }
            }
        }

        /// <summary>
        /// Removal candidates are collected first because removing from a List while enumerating it
        /// throws. The panel's visibility is not changed here.
        /// </summary>
        private void CleanUpDAMSettings(object sender, EventArgs e)
        {
            List<DataSource> KeysToRemove = new List<DataSource>();
            foreach (DataSource dataSource in knownDataSourcesUsingDefaultConnString)
            {
                if (!DataAccessManager.DataSources.Contains(dataSource))
                {
                    KeysToRemove.Add(dataSource);
                }
            }
            foreach (DataSource toRemove in KeysToRemove)
            {
                knownDataSourcesUsingDefaultConnString.Remove(toRemove);

            }
        }

        private delegate void ChangeDisplayForConnStringChangeDelegate(DataSource changedDataSource,DatabaseTypeConnString connection);
        /// <summary>
        /// Any off-thread call is re-posted to the UI thread before touching the panel or list.
        /// Example: with sources A and B both on defaults, A switching away leaves [B] and the
        /// panel stays. When B switches too, the list empties and the panel hides.
        /// </summary>
        private void ChangeDisplayForConnStringChange(DataSource changedDataSource, DatabaseTypeConnString connection)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new ChangeDisplayForConnStringChangeDelegate(ChangeDisplayForConnStringChange), new object[] { changedDataSource, connection } );
                return;
            }

            if (connection.DefaultConnectionString)
            {
                if (!knownDataSourcesUsingDefaultConnString.Contains(changedDataSource))
                {
                    pnlDefaultDBInUseWarning.Visible = true;
                    knownDataSourcesUsingDefaultConnString.Add(changedDataSource);
                }                
            }
            else
            {   
                if (knownDataSourcesUsingDefaultConnString.Contains(changedDataSource))
                {
                    knownDataSourcesUsingDefaultConnString.Remove(changedDataSource);
                }

                if (knownDataSourcesUsingDefaultConnString.Count==0)
                {
                    pnlDefaultDBInUseWarning.Visible = false;
                }           
            }       
        }

        /// <summary>
        /// The event may be raised on any thread; ChangeDisplayForConnStringChange marshals it onto
        /// the UI thread.
        /// </summary>
        private void DataAccessManager_ActiveConnectionStringChanged(object sender, ActiveConnectionStringChangedEventArgs e)
        {
            ChangeDisplayForConnStringChange(e.DataSource, e.ConnectionString);
        }

        /// <summary>
        /// Only hides the panel and keeps the tracked list, so a later data source switching to a
        /// default connection string shows it again.
        /// </summary>
        private void btnCloseDefaultDBWarning_Click(object sender, EventArgs e)
        {
            pnlDefaultDBInUseWarning.Visible = false;
        }

        /// <summary>
        /// The label and the panel both open the database settings when clicked.
        /// </summary>
        private void lblDefaultDatabaseWarning_Click(object sender, EventArgs e)
        {
            ShowDBSettings();
        }
    }
}
