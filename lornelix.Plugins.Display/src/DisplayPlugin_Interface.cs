/*
 * Builds a Windows Forms display of tabs, panels, labels and TeeChart charts from a
 * DisplayPluginConfig dataset, and keeps three kinds of user settings (colour scales, price
 * thresholds and per-chart settings) in step between a database table, local XML files and the
 * live charts. The constructor loads or fetches the config, creates the date and time-span
 * checkers, loads saved state, then builds pages and controls and links each control to its parent
 * by ID. Colour scales and thresholds each live in a list of (setting, SettingsInfo) tuples behind
 * their own lock, and each tuple's state (New, Modified, Unchanged or Deleted) decides which
 * database rows are inserted, updated or deleted on save. A one-shot timer that re-arms itself
 * after each run, and any change of the active connection string, pull newer database values and
 * merge them by last-changed time. Checker data changes are moved onto the UI thread before chart
 * series are bound and repainted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using Steema.TeeChart;
using Steema.TeeChart.Themes;

using lornelix.Configuration;
using lornelix.Data.DatabaseAccess;

using ConfigPlugin = lornelix.Plugins;
using Timer = System.Threading.Timer;

namespace lornelix.Plugins.Display
{
    /// <summary>
    /// Interface for the DisplayPlugin
    /// </summary>
    public class DisplayPlugin_Interface : System.Windows.Forms.UserControl, IChartSettingsManager, IPriceThresholdManager, IColourScaleManager
    {
        /// <summary>
        /// Trace switch checked in OnLoad, next to the plugin's own switch, to decide whether
        /// exceptions raised while enabling the date checkers are written to the trace output.
        /// </summary>
        public static System.Diagnostics.TraceSwitch ErrorLoggingTraceSwitch = new System.Diagnostics.TraceSwitch("ErrorLoggingTraceSwitch", "Errors due to Exception Handling");

        /// <summary>
        /// AppSettings key that the ConfigID property reads to name the display configuration
        /// requested from ConfigurationManager in GetConfig.
        /// </summary>
        const string KEY_CONFIGID = "DisplayPluginConfigId";

        /// <summary>
        /// These three file names are joined to the parent of Application.UserAppDataPath, whose
        /// last segment is the product version, so the local settings files stay in place when the
        /// version number changes.
        /// </summary>
        const string CHART_SETTINGS_FILE = "DisplayPlugin.ChartSettings.settings.xml";
        const string PRICE_THRESHOLDS_SETTINGS_FILE = "DisplayPlugin.PriceThresholds.settings.xml";
        const string COLOUR_SCALE_OVERRIDES_FILE = "DisplayPlugin.ColourScales.overrides.xml";

        /// <summary>
        /// Default price axis values; GetDefaultChartSettings passes ChartAxisMode.Automatic
        /// directly together with the min and max below.
        /// </summary>
        const ChartAxisMode DEFAULT_PRICE_AXIS_MODE = ChartAxisMode.Automatic;
        /// <summary>
        /// Price axis range of 0 to 100 handed to AxisSettings for every chart that has no stored
        /// settings and for every chart reset.
        /// </summary>
        private static readonly decimal DEFAULT_PRICE_AXIS_MIN = 0.0m;
        private static readonly decimal DEFAULT_PRICE_AXIS_MAX = 100.0m;

        /// <summary>
        /// Data adapter ID given to DataAccessManager for both reads and writes; price thresholds
        /// and colour scales share the one settings table and are told apart by the SettingType
        /// column.
        /// </summary>
        private const string DATA_ADAPTER_ID_DISPLAY_SETTINGS = @"DisplayPlugin_Settings";
        private const string SETTING_TYPE_PRICE_THRESHOLD = @"PriceThreshold";
        private const string SETTING_TYPE_COLOUR_SCALE = @"ColourScale";

        // field names from returned by the database
        private const string COLUMN_SETTING_TYPE = @"SettingType";
        /// <summary>
        /// The four columns are always built and read in the order type, ID, serialized XML,
        /// last-changed time, because TransformDataTableIntoList reads the row values by position,
        /// not by name.
        /// </summary>
        private const string COLUMN_SETTING_ID = @"SettingID";
        private const string COLUMN_SERIALIZED_VALUE = @"SerializedValue";
        private const string COLUMN_LAST_CHANGED = @"LastChanged";

        // multiply by 1000 to convert to milliseconds, then by 60 to get minutes
        private const int SETTINGS_REFRESH_TIMER_INTERVAL_MILLISECONDS = 5 * 60 * 1000;

        /// <summary>
        /// Local copy of the display configuration, written by GetConfig whenever a configuration
        /// is fetched from ConfigurationManager and read back on later starts.
        /// </summary>
        private const string CONFIG_FILENAME = "DisplayPlugin.config.xml";
        /// <summary>
        /// Older single-file chart state; LoadChartSettings reads it once, turns each chart row
        /// into chart settings and then deletes the file.
        /// </summary>
        private const string STATE_FILENAME = "DisplayPlugin.xml";

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set by LockDisplay; while true, display_TabControl_Selecting cancels every tab change,
        /// so the user stays on the current page.
        /// </summary>
        private bool Locked = false;
        private System.Windows.Forms.ImageList treeData_ImageList;
        private System.Windows.Forms.ImageList Toolbar_ImageList;
        private System.Windows.Forms.Button button_SaveConfig;
        private System.Windows.Forms.ToolTip toolTip_Display;
        /// <summary>
        /// Created only when the config has more than one page; with a single page this control
        /// itself serves as the page and no tab control exists.
        /// </summary>
        TabControl display_TabControl;
        /// <summary>
        /// _Pages maps a page ID to its TabPage, or to this control when there is one page;
        /// _Controls maps a control ID to the created control; LoadControls looks up both to find
        /// each control's parent.
        /// </summary>
        HybridDictionary _Pages;
        HybridDictionary _Controls;
        /// <summary>
        /// Charts keyed by the Title of their TeeCharts config row; the same key is used in
        /// _ChartToChartSettingsMappings and is looked up again from ChartInfo.ID when settings are
        /// applied.
        /// </summary>
        Dictionary<string, DisplayTChart> _Charts;
        /// <summary>
        /// Contains a mapping between the chart name, and the settings for that chart.
        /// </summary>
        private Dictionary<string, ChartSettings> _ChartToChartSettingsMappings;
        /// <summary>
        /// Contains the price thresholds for the chart plugin.
        /// </summary>
        private List<Tuple<PriceThreshold, SettingsInfo>> _PriceThresholdsAndInfo;
        /// <summary>
        /// Cache for ConfigID; the empty string means the AppSettings value has not been read yet.
        /// </summary>
        private string _ConfigID = string.Empty;
        /// <summary>
        /// Both settings file paths are computed once, when the control is constructed.
        /// </summary>
        private string _ChartSettingsFilePath = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, CHART_SETTINGS_FILE);
        private string _PriceThresholdsFilePath = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, PRICE_THRESHOLDS_SETTINGS_FILE);
        /// <summary>
        /// Guards _PriceThresholdsAndInfo; the editing, loading and timer refresh paths all take it
        /// before they read or change the list.
        /// </summary>
        private object _PriceThresholdsLock = new object();
        private List<PriceThreshold> _PriceThresholds
        {
            // Builds a new list on every call, leaving out tuples marked Deleted and sorting the
            // rest by Value ascending; values 50, 10 and 30 come back as 10, 30, 50. The list is
            // new but the PriceThreshold objects in it are the stored ones, and the sort runs on
            // the copy after the lock is released.
            get
            {
                List<PriceThreshold> thresholds = new List<PriceThreshold>();
                lock (_PriceThresholdsLock)
                    foreach (Tuple<PriceThreshold, SettingsInfo> thresholdAndInfo in _PriceThresholdsAndInfo)
                        if (thresholdAndInfo.Second.State != SettingsState.Deleted)
                            thresholds.Add(thresholdAndInfo.First);
                thresholds.Sort(delegate(PriceThreshold a, PriceThreshold b)
                {
                    return Decimal.Compare(a.Value, b.Value);
                });
                return thresholds;
            }
        }

        /// <summary>
        /// Date checkers keyed by config ID, built in InitialiseConfig; OnLoad turns their checking
        /// on and Dispose turns it off.
        /// </summary>
        private Hashtable dateCheckers;
        /// <summary>
        /// Time-span value checkers keyed by config ID; series, labels and interconnectors look
        /// their data sources up here by the IDs held in their config rows.
        /// </summary>
        private Hashtable timeSpanCheckers;
        /// <summary>
        /// One-shot threading timer that runs Timer_RefreshSettings; it is set to null after
        /// disposal so the refresh method stops re-arming it.
        /// </summary>
        private Timer settingsRefresh;

        /// <summary>
        /// Used to serialize the dictionary of chart mappings to a file.
        /// </summary>
        private XmlSerializer serializer = new XmlSerializer
            (typeof(DictionaryEntry[]), new System.Type[] { typeof(ChartSettings) });
        /// <summary>
        /// Directory where GetConfig looks for and writes the local copy of the display
        /// configuration.
        /// </summary>
        private string stateFileDirectory = Directory.GetParent(System.Windows.Forms.Application.UserAppDataPath).FullName;
        /// <summary>
        /// Path of the legacy chart state file that LoadChartSettings migrates and removes.
        /// </summary>
        private string LEGACY_stateLocalPath = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, STATE_FILENAME);

        /// <summary>
        /// Typed configuration dataset that drives which pages, controls, checkers, series and
        /// scales get created.
        /// </summary>
        private DisplayPluginConfig config;

        /// <summary>
        /// Plugin Constructor
        /// </summary>
        public DisplayPlugin_Interface(DisplayPluginConfig config)
        {
            // Required to design 
            InitializeComponent();

            // These collections must exist before LoadPages and LoadControls fill them, and before
            // createTChart registers charts during LoadControls.
            _Charts = new Dictionary<string, DisplayTChart>();
            _Pages = new HybridDictionary();
            _Controls = new HybridDictionary();

            // Make the save config button visible only if the config entry was set to 
            // true.

            string AllowDisplayEdit = System.Configuration.ConfigurationSettings.AppSettings["AllowDisplayEdit"];

            // Only a case-insensitive "true" shows the Save Config button; a missing key or any
            // other value hides it.
            if (AllowDisplayEdit != null && AllowDisplayEdit.ToLower() == "true")
            {
                button_SaveConfig.Visible = true;
            }
            else
            {
                button_SaveConfig.Visible = false;
            }

            // A caller-supplied config is used as is; only when it is null is one read from the
            // local file or fetched through GetConfig.
            this.config = config;

            if (this.config == null)
                this.config = GetConfig();
            // The order matters: InitialiseConfig builds the checkers and loads colour scales,
            // thresholds and chart settings, which LoadControls then needs for labels and charts,
            // and LoadPages must run before LoadControls so page IDs can be found as parents.
            InitialiseConfig();
            LoadPages();
            LoadControls();

            // refresh settings if conn string in db changes.
            DataAccessManager.ActiveConnectionStringChanged += new EventHandler<lornelix.Data.DatabaseAccess.EventArgs.ActiveConnectionStringChangedEventArgs>(DataAccessManager_ActiveConnectionStringChanged);
            // The timer is created without a due time, and Change then arms a single run 300000 ms
            // (5 minutes) ahead with no period; Timer_RefreshSettings re-arms it at the end of
            // each run, so runs never overlap.
            settingsRefresh = new Timer(new TimerCallback(Timer_RefreshSettings));
            settingsRefresh.Change(SETTINGS_REFRESH_TIMER_INTERVAL_MILLISECONDS, Timeout.Infinite);
        }

        /// <summary>
        /// The event may be raised on any thread, so the refresh is queued onto the UI thread;
        /// BeginInvoke needs a window handle, so before the handle exists the change is ignored and
        /// the next timer run picks it up.
        /// </summary>
        void DataAccessManager_ActiveConnectionStringChanged(object sender, lornelix.Data.DatabaseAccess.EventArgs.ActiveConnectionStringChangedEventArgs e)
        {
            if (this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(RefreshSettings));
        }

        /// <summary>
        /// Date checking is turned off even when called from the finalizer; the managed clean-up,
        /// the unsubscribe from the static event and the final save happen only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // if services where stopped
            if (dateCheckers != null)
                foreach (DateChecker dateChecker in dateCheckers.Values)
                    dateChecker.EnableChecking = false;

            // Clearing the table after turning checking off means a second Dispose call skips the
            // loop.
            dateCheckers = null;

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Release the refresh on a connection-string change and the refresh timer.
                DataAccessManager.ActiveConnectionStringChanged -= new EventHandler<lornelix.Data.DatabaseAccess.EventArgs.ActiveConnectionStringChangedEventArgs>(DataAccessManager_ActiveConnectionStringChanged);
                // Unsubscribing from the static connection-string event matters because a static
                // event keeps a reference to this control, and would keep it alive and keep
                // calling it after disposal.
                if (settingsRefresh != null)
                    settingsRefresh.Dispose();
                settingsRefresh = null;

                // Any failure while saving settings is ignored so disposal always reaches
                // base.Dispose.
                try
                {
                    SaveState();
                }
                catch
                {
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Read lazily from AppSettings on first use; when the key is missing the indexer returns
        /// null, the field stops comparing equal to the empty string, and null is then returned on
        /// every later call without another read.
        /// </summary>
        private string ConfigID
        {
            get
            {
                if (_ConfigID == string.Empty)
                {
                    try
                    {
                        _ConfigID = System.Configuration.ConfigurationManager.AppSettings[KEY_CONFIGID];
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Error while retrieving ConfigID from AppSettings.");
                        Trace.WriteLine(ex);
                    }
                }

                return _ConfigID;
            }
        }

        /// <summary>
        /// Describes a chart for the settings editor: its parent tab as the only node, its Title as
        /// the ID that ApplyChartSettings uses to find it again, and its short display name. An
        /// unknown ID throws ArgumentException.
        /// </summary>
        protected ChartInfo CreateChartInfoForChart(string chartID)
        {
            if (!_Charts.ContainsKey(chartID))
                throw new System.ArgumentException(string.Format("The Chart with ID: [{0}] does not exist.", chartID));

            DisplayTChart chart = _Charts[chartID];
            return new ChartInfo
            {
                Nodes = new List<string> { chart.ParentTab },
                ID = chart.Title,
                DisplayName = chart.ShortDisplayName
            };
        }

        /// <summary>
        /// Adds the settings for a chart or replaces the entry already held under that ID, so
        /// calling it again with the same ID simply overwrites.
        /// </summary>
        protected void AddChartSettingsToCache(string chartID, ChartSettings settings)
        {
            if (_ChartToChartSettingsMappings.ContainsKey(chartID))
            {
                _ChartToChartSettingsMappings[chartID] = settings;
                return;
            }
            _ChartToChartSettingsMappings.Add(chartID, settings);
        }

        /// <summary>
        /// Builds fresh settings with the default 0 to 100 automatic price axis, a null second
        /// argument and every current non-deleted threshold set to hidden; it reads
        /// _PriceThresholds, so thresholds must be loaded before this is called.
        /// </summary>
        public ChartSettings GetDefaultChartSettings()
        {
            return new ChartSettings(new AxisSettings(DEFAULT_PRICE_AXIS_MIN,
                                            DEFAULT_PRICE_AXIS_MAX,
                                            ChartAxisMode.Automatic),
                                     null,
                                     GetDefaultThresholdDisplayStatuses(_PriceThresholds));
        }

        /// <summary>
        /// Maps each threshold ID to false, meaning not shown. A null list gives null rather than
        /// an empty dictionary, an empty list gives an empty dictionary, and two thresholds with
        /// the same ID make Add throw.
        /// </summary>
        public Dictionary<string, bool> GetDefaultThresholdDisplayStatuses(List<PriceThreshold> thresholds)
        {
            Dictionary<string, bool> defaultThresholdStatuses = null;
            if (!ReferenceEquals(thresholds, null))
            {
                defaultThresholdStatuses = new Dictionary<string, bool>();
                foreach (PriceThreshold threshold in thresholds)
                {
                    defaultThresholdStatuses.Add(threshold.ID, false);
                }
            }
            return defaultThresholdStatuses;
        }

        /// <summary>
        /// Takes two lists, and merges them by:
        /// 1. Using the 'new' information from either the first object
        ///    or the second object if they differ in terms of their id.
        /// 2. Merging the new version of the colour scale on top of the old
        ///    version if the id's are the same.
        /// </summary>
        /// <param name="first">The list used as a base for changes.</param>
        /// <param name="second">A list that will be used to merge settings into the base.</param>
        protected List<Tuple<ColourScale, SettingsInfo>> MergeScaleAndInfoLists(List<Tuple<ColourScale, SettingsInfo>> first, List<Tuple<ColourScale, SettingsInfo>> second)
        {
            // Every returned tuple holds a cloned ColourScale and a new SettingsInfo, so changes
            // made to the result never reach the lists passed in.
            List<Tuple<ColourScale, SettingsInfo>> newScaleList = new List<Tuple<ColourScale, SettingsInfo>>();

            // Nothing to do if both are null
            if (ReferenceEquals(first, null) && ReferenceEquals(second, null))
                return null;

            // If first was valid, but second was invalid, just return a copy of first
            if (!ReferenceEquals(first, null) && ReferenceEquals(second, null))
            {
                // Entries copied from one list keep their own timestamp and state unchanged.
                foreach (Tuple<ColourScale, SettingsInfo> entry in first)
                    newScaleList.Add(new Tuple<ColourScale, SettingsInfo>(entry.First.Clone(), new SettingsInfo(entry.Second.LastChanged, entry.Second.State)));
                return newScaleList;
            }

            // If second was valid, but first was invalid, just return a copy of second
            if (ReferenceEquals(first, null) && !ReferenceEquals(second, null))
            {
                foreach (Tuple<ColourScale, SettingsInfo> entry in second)
                    newScaleList.Add(new Tuple<ColourScale, SettingsInfo>(entry.First.Clone(), new SettingsInfo(entry.Second.LastChanged, entry.Second.State)));
                return newScaleList;
            }

            // Otherwise both are valid, so do the merge
            foreach (Tuple<ColourScale, SettingsInfo> entry in first)
                newScaleList.Add(new Tuple<ColourScale, SettingsInfo>(entry.First.Clone(), new SettingsInfo(entry.Second.LastChanged, entry.Second.State)));

            // A scale only in the second list is added as New so a later save inserts it. A
            // matching scale takes the second list's values only when its LastChanged is strictly
            // later: a first entry changed at 10:00 and a second at 11:00 with Min 5 gives Min 5,
            // time 11:00, state Modified, while equal times keep the first entry as it is.
            foreach (Tuple<ColourScale, SettingsInfo> newEntry in second)
            {
                // Scales are matched by ID only, and the first match in the list is used.
                Tuple<ColourScale, SettingsInfo> oldEntry = newScaleList.Find(a => a.First.ID == newEntry.First.ID);
                if (ReferenceEquals(oldEntry, null))
                    newScaleList.Add(new Tuple<ColourScale, SettingsInfo>(newEntry.First.Clone(), new SettingsInfo(newEntry.Second.LastChanged, SettingsState.New)));
                else
                {
                    if (newEntry.Second.LastChanged > oldEntry.Second.LastChanged)
                    {
                        // A newer default scale resets the existing one instead of copying Min and
                        // Max; other fields such as name, lock flag or image are never copied by
                        // this merge.
                        if (newEntry.First.IsDefault)
                            oldEntry.First.ResetToDefault();
                        else
                        {
                            oldEntry.First.Min = newEntry.First.Min;
                            oldEntry.First.Max = newEntry.First.Max;
                        }
                        oldEntry.Second.LastChanged = newEntry.Second.LastChanged;
                        oldEntry.Second.State = SettingsState.Modified;
                    }
                }
            }
            return newScaleList;
        }

        /// <summary>
        /// Converts a DataTable that has rows corresponding to Tuple<ISetting, SettingsInfo> instances
        /// into an associated List.
        /// </summary>
        /// <typeparam name="T1">The ISetting derived type we are instantiating.</typeparam>
        protected List<Tuple<T1, SettingsInfo>> TransformDataTableIntoList<T1>(string requiredSettingType, DataTable table) where T1 : ISetting
        {
            // Generate the list of setting objects.
            List<Tuple<T1, SettingsInfo>> listOfTuples = new List<Tuple<T1, SettingsInfo>>();
            // An empty table gives an empty list, never null.
            foreach (DataRow row in table.Rows)
            {
                // Each row must hold exactly four values in the order type, ID, XML, last-changed
                // time; a value of another type fails at the cast with InvalidCastException.
                if (row.ItemArray.Length != 4)
                    throw new System.ArgumentException("One of the rows in the supplied data table did not have exactly 4 column values in it.");

                // grab the setting type.

                string rowSettingType = (string)row.ItemArray[0];
                // A row of another setting type is rejected instead of skipped, so a mixed table
                // fails as a whole.
                if (rowSettingType != requiredSettingType)
                    throw new System.ArgumentException(string.Format("One of the rows in the supplied data table had an invalid SettingType. SettingType must be [{0}].", requiredSettingType));

                // Grab the settings ID.
                string settingID = (string)row.ItemArray[1];

                // Grab the serialized value
                string data = (string)row.ItemArray[2];

                // Grab the last changed date.
                DateTime lastChanged = (DateTime)row.ItemArray[3];

                // Deserialize the data string into a new T1 instance.
                XmlSerializer serializer = new XmlSerializer(typeof(T1));
                // The stored XML text is turned into UTF-8 bytes and read back through a memory
                // stream by XmlSerializer for the concrete setting type.
                byte[] bytes = (new System.Text.UTF8Encoding()).GetBytes(data);
                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    // Create new T1 instance from serialized data.
                    T1 setting = (T1)serializer.Deserialize(stream);

                    // Check that the loaded setting's ID matches the one stored explicitly in the database.
                    if (setting.GetID() != settingID)
                        throw new System.ArgumentException("One of the rows in the supplied data table had a SettingID that did not match the ID of the deserialized object.");

                    // Every setting loaded from a table starts as Unchanged, with the stored
                    // last-changed time, so nothing is written back unless it is edited or merged
                    // later.
                    Tuple<T1, SettingsInfo> settingAndInfo = new Tuple<T1, SettingsInfo>(setting, new SettingsInfo(lastChanged, SettingsState.Unchanged));
                    listOfTuples.Add(settingAndInfo);
                }
            }
            return listOfTuples;
        }

        /// <summary>
        /// Converts a List of Tuple<ISetting, SettingsInfo> instances into a Datatable with an appropriate schema.
        /// </summary>
        /// <returns>The generated DataTable.</returns>
        protected DataTable TransformListIntoDataTable<T1>(string settingsType, List<Tuple<T1, SettingsInfo>> settingsAndInfo) where T1 : ISetting
        {
            // Builds the table with the same column order the reader expects, so rows produced
            // here can be sent to the shared settings adapter.
            DataTable table = new DataTable();
            table.Columns.Add(COLUMN_SETTING_TYPE, typeof(string));
            table.Columns.Add(COLUMN_SETTING_ID, typeof(string));
            table.Columns.Add(COLUMN_SERIALIZED_VALUE, typeof(string));
            table.Columns.Add(COLUMN_LAST_CHANGED, typeof(DateTime));

            foreach (Tuple<T1, SettingsInfo> setting in settingsAndInfo)
            {
                string data = string.Empty;
                byte[] bytes = null;
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T1));
                    serializer.Serialize(stream, setting.First);
                    // The serialized stream is rewound and copied whole into a byte array, then
                    // decoded as UTF-8 text for the SerializedValue column.
                    bytes = new byte[stream.Length];
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    stream.Read(bytes, 0, Convert.ToInt32(stream.Length));

                    data = (new System.Text.UTF8Encoding()).GetString(bytes);
                }

                // Add the row to the DataTable
                object[] rowData = new object[4];
                rowData[0] = settingsType;
                rowData[1] = setting.First.GetID();
                rowData[2] = data;
                rowData[3] = setting.Second.LastChanged;
                // Rows.Add leaves each row Added; the switch below then sets each row state so the
                // adapter update inserts, updates, deletes or skips it.
                DataRow tableRow = table.Rows.Add(rowData);

                // Mark the entity with an appropriate state in the DataTable
                switch (setting.Second.State)
                {
                    // AcceptChanges first makes the row Unchanged so SetModified is allowed and
                    // the row becomes an update rather than an insert.
                    case SettingsState.Modified:
                        tableRow.AcceptChanges();
                        tableRow.SetModified();
                        break;
                    case SettingsState.Unchanged:
                        // An accepted row carries no pending change, so the update sends nothing
                        // for it.
                        tableRow.AcceptChanges();
                        break;
                    case SettingsState.Deleted:
                        // Delete on a row that is still Added would just drop it from the table;
                        // accepting first turns it into a deleted existing row, which makes the
                        // adapter send a delete.
                        tableRow.AcceptChanges();
                        tableRow.Delete();
                        break;
                    // A New setting stays Added, which makes the adapter insert it.
                    case SettingsState.New:
                        break;
                    default:
                        throw new System.NotSupportedException(string.Format("The SettingsState: [{0}] is not supported in the function [{1}].", setting.Second.State, System.Reflection.MethodBase.GetCurrentMethod().Name));
                }
            }
            return table;
        }

        /// <summary>
        /// Copies Name, Value, Colour and the timestamp from toMerge only when toMerge was changed
        /// strictly later, then marks the target Modified whatever its state was before, and
        /// returns whether anything was copied. A target at 09:00 and toMerge at 09:30 copy; equal
        /// times leave the target as it is and return false.
        /// </summary>
        protected bool MergePriceThresholds(Tuple<PriceThreshold, SettingsInfo> mergeInto, Tuple<PriceThreshold, SettingsInfo> toMerge)
        {
            bool anyChange = false;
            if (toMerge.Second.LastChanged > mergeInto.Second.LastChanged)
            {
                mergeInto.First.Name = toMerge.First.Name;
                mergeInto.First.Value = toMerge.First.Value;
                mergeInto.First.Colour = toMerge.First.Colour;
                mergeInto.Second.LastChanged = toMerge.Second.LastChanged;
                anyChange = true;
            }
            if (anyChange)
                mergeInto.Second.State = SettingsState.Modified;

            return anyChange;
        }

        /// <summary>
        /// Gives the settings editor deep copies, so its edits reach the charts only through
        /// ApplyChartSettings. Each chart must already have an entry in the mappings, which
        /// createTChart makes sure of.
        /// </summary>
        public Dictionary<ChartInfo, ChartSettings> GetEditableChartSettings()
        {
            // Create editable copy of current charts, inc. settings.
            Dictionary<ChartInfo, ChartSettings> chartInfoList = new Dictionary<ChartInfo, ChartSettings>();
            foreach (string chartID in _Charts.Keys)
            {
                ChartSettings currentSettings = _ChartToChartSettingsMappings[chartID].DeepCopy();

                // Search for and add any new price thresholds missing from the current settings:
                if (!ReferenceEquals(currentSettings.PriceThresholdDisplayStatuses, null))
                {
                    // Thresholds added since the chart's settings were saved are added as hidden;
                    // entries already present keep their state, and settings whose display-status
                    // dictionary is null stay null.
                    Dictionary<string, bool> defaultPriceThresholdStatuses
                        = GetDefaultThresholdDisplayStatuses(_PriceThresholds);
                    foreach (KeyValuePair<string, bool> thresholdKeyValuePair in defaultPriceThresholdStatuses)
                    {
                        if (!currentSettings.PriceThresholdDisplayStatuses.ContainsKey(thresholdKeyValuePair.Key))
                            currentSettings.PriceThresholdDisplayStatuses.Add(thresholdKeyValuePair.Key, thresholdKeyValuePair.Value);
                    }
                }

                chartInfoList.Add(CreateChartInfoForChart(chartID), currentSettings);
            }
            return chartInfoList;
        }

        /// <summary>
        /// Each key's ID must be a chart title in _Charts, or the indexer throws. Thresholds are
        /// assigned before UserSettings, and the cache stores what the chart returns from
        /// UserSettings, not the object passed in.
        /// </summary>
        public void ApplyChartSettings(Dictionary<ChartInfo, ChartSettings> chartToChartSettingsMappings)
        {
            // Apply changes to settings over all charts.
            foreach (KeyValuePair<ChartInfo, ChartSettings> chartToSetting in chartToChartSettingsMappings)
            {
                DisplayTChart chart = _Charts[chartToSetting.Key.ID];
                // make sure price thresholds are assigned.
                chart.PriceThresholds = _PriceThresholds;
                chart.UserSettings = chartToSetting.Value;
                AddChartSettingsToCache(chartToSetting.Key.ID, chart.UserSettings);
            }

            // Try to save settings
            try
            {
                // Settings reach the charts and the cache even when the save fails; the failure
                // comes back to the caller wrapped in a plain Exception.
                SaveChartSettings();
            }
            catch (Exception ex)
            {
                throw new Exception("Error while saving settings.", ex);
            }
        }

        /// <summary>
        /// Reads the array of key/value entries written by SaveChartSettingsToDisk and rebuilds the
        /// dictionary. A missing, unreadable or malformed file, and a null result, both surface as
        /// CouldNotLoadSettingsException, which LoadChartSettings handles by starting with no
        /// settings.
        /// </summary>
        public Dictionary<string, ChartSettings> LoadChartSettingsFromDisk(string pathToStateFile)
        {
            // Grab the chart settings
            DictionaryEntry[] serializedSettings = null;
            try
            {
                using (StreamReader reader = new StreamReader(pathToStateFile))
                {
                    serializedSettings = (DictionaryEntry[])serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("{0}: Error while reading chart settings from disk. Path was: [{1}].", System.Reflection.MethodBase.GetCurrentMethod().Name, pathToStateFile));
                Trace.WriteLine(e);
                throw new CouldNotLoadSettingsException(string.Format("Could not read ChartSettings from file [{0}].", pathToStateFile), e);
            }
            if (!ReferenceEquals(serializedSettings, null))
            {
                Dictionary<string, ChartSettings> chartSettings = new Dictionary<string, ChartSettings>();
                // Keys are cast to string and values to ChartSettings; a key that appears twice
                // makes Add throw ArgumentException, which is not wrapped as a load failure.
                foreach (DictionaryEntry kvp in serializedSettings)
                    chartSettings.Add((string)kvp.Key, (ChartSettings)kvp.Value);
                return chartSettings;
            }
            throw new CouldNotLoadSettingsException(string.Format("ChartSettings collection was null, but read from disk did not fail.", pathToStateFile));
        }

        /// <summary>
        /// The dictionary is copied into a DictionaryEntry array because XmlSerializer cannot write
        /// a Dictionary directly; the shared serializer was built for that array with ChartSettings
        /// listed as an extra type.
        /// </summary>
        public void SaveChartSettingsToDisk(string pathToStateFile, Dictionary<string, ChartSettings> chartToChartSettingsMappings)
        {
            // Create a collection of DictionaryEntry's to serialize
            DictionaryEntry[] data = new DictionaryEntry[chartToChartSettingsMappings.Count];
            int index = 0;
            foreach (KeyValuePair<string, ChartSettings> kvp in chartToChartSettingsMappings)
            {
                DictionaryEntry entry = new DictionaryEntry();
                entry.Key = kvp.Key;
                entry.Value = kvp.Value;
                data[index] = entry;
                index++;
            }

            // Save the chart settings
            try
            {
                // The file is overwritten, not appended to, and any failure is traced and rethrown
                // as CouldNotSaveSettingsException.
                StreamWriter writer = new StreamWriter(pathToStateFile, false);
                serializer.Serialize(writer, data);
                writer.Flush();
                writer.Close();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("{0}: Error while saving chart settings to disk. Path was: [{1}].", System.Reflection.MethodBase.GetCurrentMethod().Name, pathToStateFile));
                Trace.WriteLine(e);
                throw new CouldNotSaveSettingsException(string.Format("Could not write ChartSettings to file [{0}].", pathToStateFile), e);
            }
        }

        /// <summary>
        /// Deep copies of the sorted, non-deleted thresholds, so the editor can change them freely
        /// until ApplyEditedPriceThresholds is called.
        /// </summary>
        public List<PriceThreshold> GetEditablePriceThresholds()
        {
            List<PriceThreshold> editablePriceThresholds = new List<PriceThreshold>();
            foreach (PriceThreshold threshold in _PriceThresholds)
            {
                editablePriceThresholds.Add(threshold.DeepCopy());
            }
            return editablePriceThresholds;
        }

        /// <summary>
        /// Takes the editor's full list as the new truth: IDs not yet stored are added as New,
        /// stored ones are compared field by field, and stored IDs missing from the list are marked
        /// Deleted. The whole pass and the save run under the threshold lock so the timer refresh
        /// cannot interleave.
        /// </summary>
        public void ApplyEditedPriceThresholds(List<PriceThreshold> editedThresholds)
        {
            lock (_PriceThresholdsLock)
            {
                // A null list is rejected, because treating it as empty would mark every threshold
                // Deleted.
                if (ReferenceEquals(editedThresholds, null))
                    throw new System.ArgumentException("Supplied PriceThresholds collection to apply was NULL.");

                if (ReferenceEquals(_PriceThresholdsAndInfo, null))
                    _PriceThresholdsAndInfo = new List<Tuple<PriceThreshold, SettingsInfo>>();

                foreach (PriceThreshold editedThreshold in editedThresholds)
                {
                    // Thresholds are matched by ID; a new one is stored as the caller's own object
                    // with the current UTC time.
                    Tuple<PriceThreshold, SettingsInfo> thresholdAndInfo = _PriceThresholdsAndInfo.Find(a => a.First.ID == editedThreshold.ID);
                    if (ReferenceEquals(thresholdAndInfo, null))
                    {
                        // New price threshold
                        _PriceThresholdsAndInfo.Add
                        (
                            new Tuple<PriceThreshold, SettingsInfo>
                            (
                                editedThreshold,
                                new SettingsInfo(DateTime.Now.ToUniversalTime(), SettingsState.New)
                            )
                        );
                    }
                    else
                    {
                        bool anyChange = false;
                        if (thresholdAndInfo.First.Name != editedThreshold.Name)
                        {
                            thresholdAndInfo.First.Name = editedThreshold.Name;
                            anyChange = true;
                        }
                        if (thresholdAndInfo.First.Value != editedThreshold.Value)
                        {
                            thresholdAndInfo.First.Value = editedThreshold.Value;
                            anyChange = true;
                        }
                        Color unchangedThresholdColour = thresholdAndInfo.First.Colour;
                        // Colours are compared by their ARGB value, so a named colour and an
                        // unnamed colour with the same ARGB count as equal even though Color
                        // equality would treat them as different.
                        if (unchangedThresholdColour.ToArgb() != editedThreshold.Colour.ToArgb())
                        {
                            thresholdAndInfo.First.Colour = editedThreshold.Colour;
                            anyChange = true;
                        }
                        // Only a real change moves the timestamp, and only Unchanged becomes
                        // Modified, so a threshold still New keeps being inserted rather than
                        // updated.
                        if (anyChange)
                        {
                            // Change the last changed date.
                            thresholdAndInfo.Second.LastChanged = DateTime.Now.ToUniversalTime();

                            // Take care to preserve "New" status.
                            if (thresholdAndInfo.Second.State == SettingsState.Unchanged)
                                thresholdAndInfo.Second.State = SettingsState.Modified;
                        }
                    }
                }

                // Search for deleted thresholds
                foreach (Tuple<PriceThreshold, SettingsInfo> thresholdInCurrentStore in _PriceThresholdsAndInfo)
                {
                    // Every stored tuple with no matching ID in the edited list is marked Deleted,
                    // including ones already Deleted; the database save later removes them from
                    // the list.
                    PriceThreshold editedThreshold = editedThresholds.Find(a => a.ID == thresholdInCurrentStore.First.ID);
                    if (ReferenceEquals(editedThreshold, null))
                        thresholdInCurrentStore.Second.State = SettingsState.Deleted;
                }

                // Try to save.
                try
                {
                    // A save failure is wrapped in a plain Exception; the in-memory changes stay,
                    // with their pending states.
                    SavePriceThresholds();
                }
                catch (Exception ex)
                {
                    throw new Exception("Error while saving Price Thresholds settings.", ex);
                }
            }
        }

        /// <summary>
        /// Combines database and local file thresholds: either source alone is used as is, and when
        /// both exist the database list is the base and local entries merge into it. The result is
        /// saved straight away, which writes pending changes to the database and refreshes the
        /// local file.
        /// </summary>
        public void LoadPriceThresholds()
        {
            lock (_PriceThresholdsLock)
            {
                // Grab both sets of PriceThreshold collections
                List<Tuple<PriceThreshold, SettingsInfo>> dbThresholdsAndInfo = null, localThresholdsAndInfo = null;
                try
                {
                    dbThresholdsAndInfo = LoadPriceThresholdsFromDatabase();
                }
                catch (CouldNotLoadSettingsException ex)
                {
                    Trace.WriteLine("Error while loading Price Thresholds from database.");
                    Trace.WriteLine(ex);
                }

                try
                {
                    localThresholdsAndInfo = LoadPriceThresholdsFromDisk(_PriceThresholdsFilePath);
                }
                catch (CouldNotLoadSettingsException ex)
                {
                    Trace.WriteLine(string.Format("Error while loading Price Thresholds from disk. Path was [{0}].", _PriceThresholdsFilePath));
                    Trace.WriteLine(ex);

                    // Only bother to warn the user that something was wrong if there WAS a settings
                    // file, and we couldn't load it, but also got nothing from the database.
                    if (File.Exists(_PriceThresholdsFilePath) && ReferenceEquals(dbThresholdsAndInfo, null))
                    {
                        MessageBox.Show(string.Format(lornelix.Plugins.Display.Properties.Resources.FORMAT_ERROR_LOADING_LOCAL_SETTINGS, ex.Message),
                                        "Error Loading Settings",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }

                // With neither source available the list becomes empty; none of the following
                // branches match, so the empty list stands.
                if (ReferenceEquals(dbThresholdsAndInfo, null) && ReferenceEquals(localThresholdsAndInfo, null))
                {
                    // Use empty
                    _PriceThresholdsAndInfo = new List<Tuple<PriceThreshold, SettingsInfo>>();
                }
                // Use only the database thresholds, since the local ones weren't available for some reason
                if (!ReferenceEquals(dbThresholdsAndInfo, null)
                    && ReferenceEquals(localThresholdsAndInfo, null))
                {
                    _PriceThresholdsAndInfo = dbThresholdsAndInfo;
                }
                else if (ReferenceEquals(dbThresholdsAndInfo, null)
                    && !ReferenceEquals(localThresholdsAndInfo, null))
                {
                    // use only local persisted thresholds only, if we couldn't get PriceThresholds from the database, BUT we
                    // have some local ones (i.e. the DB is down, but we have settings from a previous run from disk).
                    _PriceThresholdsAndInfo = localThresholdsAndInfo;
                }
                else if (!ReferenceEquals(dbThresholdsAndInfo, null)
                    && !ReferenceEquals(localThresholdsAndInfo, null))
                {
                    // Merge local thresholds with defaults.
                    List<Tuple<PriceThreshold, SettingsInfo>> mergedThresholds = new List<Tuple<PriceThreshold, SettingsInfo>>();
                    // The merged list holds the same tuple objects as the database list, and local
                    // entries are merged into them only when their LastChanged is later.
                    mergedThresholds.AddRange(dbThresholdsAndInfo);
                    foreach (Tuple<PriceThreshold, SettingsInfo> thresholdAndInfo in localThresholdsAndInfo)
                    {
                        Tuple<PriceThreshold, SettingsInfo> dbThreshold = mergedThresholds.Find(a => a.First.ID == thresholdAndInfo.First.ID);

                        if (!ReferenceEquals(dbThreshold, null))
                            MergePriceThresholds(dbThreshold, thresholdAndInfo);
                        else
                        {
                            // A local entry missing from the database is kept only when it is New,
                            // meaning it was never saved there; Unchanged, Modified or Deleted
                            // ones are dropped because the database no longer has them.
                            switch (thresholdAndInfo.Second.State)
                            {
                                case SettingsState.New:
                                    mergedThresholds.Add(new Tuple<PriceThreshold, SettingsInfo>(thresholdAndInfo.First.DeepCopy(), new SettingsInfo(thresholdAndInfo.Second.LastChanged, thresholdAndInfo.Second.State)));
                                    break;
                            }
                        }
                    }
                    _PriceThresholdsAndInfo = mergedThresholds;
                }
                // Saving always runs here, still under the lock; if both the database and disk
                // saves fail, the exception leaves this method.
                SavePriceThresholds();
            }
        }

        /// <summary>
        /// Writes to the database first; on success that call resets states to Unchanged and
        /// removes Deleted tuples from the list, so the disk file then holds the cleaned list. If
        /// the database fails, the pending states are written to disk so a later load can merge
        /// them. This method does not take the threshold lock itself.
        /// </summary>
        public void SavePriceThresholds()
        {
            bool savedToDatabase = false;
            try
            {
                SavePriceThresholdsToDatabase(_PriceThresholdsAndInfo);
                savedToDatabase = true;
            }
            catch (CouldNotSaveSettingsException ex)
            {
                Trace.WriteLine("Could not save Price Thresholds to database.");
                Trace.WriteLine(ex);
            }
            try
            {
                // save local copies in case we can't always connect to the databse.
                SavePriceThresholdsToDisk(_PriceThresholdsFilePath, _PriceThresholdsAndInfo);
            }
            catch (CouldNotSaveSettingsException)
            {
                // A disk failure is rethrown only when the database save also failed; with the
                // database saved, the local file is only a fallback copy.
                if (!savedToDatabase)
                    throw;
            }
        }

        /// <summary>
        /// Returns clones of the scales the user may change, leaving out locked scales and those
        /// marked Deleted.
        /// </summary>
        public List<ColourScale> GetEditableColourScales()
        {
            lock (_ColourScalesLock)
            {
                List<ColourScale> data = new List<ColourScale>();
                foreach (Tuple<ColourScale, SettingsInfo> scaleAndInfo in _ColourScalesAndInfo)
                    if ((!scaleAndInfo.First.Locked) && (scaleAndInfo.Second.State != SettingsState.Deleted))
                        data.Add(scaleAndInfo.First.Clone());
                return data;
            }
        }

        /// <summary>
        /// Only scales whose IDs are already stored are updated, and edited IDs not found are
        /// ignored; scales are never added or deleted here. Changes go onto the stored object, so
        /// labels holding it through GetColourScale see them.
        /// </summary>
        public void ApplyEditedColourScales(List<ColourScale> editedScales)
        {
            lock (_ColourScalesLock)
            {
                foreach (ColourScale scale in editedScales)
                {
                    Tuple<ColourScale, SettingsInfo> scaleAndInfo = _ColourScalesAndInfo.Find(a => a.First.ID == scale.ID);
                    if (!ReferenceEquals(scaleAndInfo, null))
                    {
                        bool anyChange = false;
                        if (!scale.Equals(scaleAndInfo.First))
                        {
                            // A scale set back to default resets the stored one; otherwise only
                            // Min and Max are copied across.
                            if (scale.IsDefault)
                                scaleAndInfo.First.ResetToDefault();
                            else
                            {
                                scaleAndInfo.First.Min = scale.Min;
                                scaleAndInfo.First.Max = scale.Max;
                            }
                            anyChange = true;
                        }
                        // The timestamp moves to the current UTC time so this edit wins later
                        // merges against older database or file copies; a New scale stays New.
                        if (anyChange)
                        {
                            scaleAndInfo.Second.LastChanged = DateTime.Now.ToUniversalTime();
                            if (scaleAndInfo.Second.State == SettingsState.Unchanged)
                                scaleAndInfo.Second.State = SettingsState.Modified;
                        }
                    }
                }

                try
                {
                    SaveColourScales();
                }
                catch (Exception ex)
                {
                    throw new Exception("Error while saving Colour Scales.", ex);
                }
            }
        }

        /// <summary>
        /// Returns the stored object itself rather than a copy, so later edits and timer refreshes,
        /// which change Min and Max in place, show up in labels that hold it. An unknown ID throws
        /// ArgumentException, which the label builders catch and trace.
        /// </summary>
        public IColourGetter GetColourScale(string scaleID)
        {
            lock (_ColourScalesLock)
            {
                Tuple<ColourScale, SettingsInfo> scaleAndInfo = _ColourScalesAndInfo.Find(a => a.First.ID == scaleID);
                if (!ReferenceEquals(scaleAndInfo, null))
                    return scaleAndInfo.First;

                throw new System.ArgumentException(string.Format("The ColourScale with ID [{0}] was not found.", scaleID));
            }
        }

        /// <summary>
        /// Same order as SavePriceThresholds, database then disk, but the colour scale lock is held
        /// for both writes.
        /// </summary>
        public void SaveColourScales()
        {
            lock (_ColourScalesLock)
            {
                bool savedToDatabase = false;
                try
                {
                    SaveColourScalesToDatabase(_ColourScalesAndInfo);
                    savedToDatabase = true;
                }
                catch (CouldNotSaveSettingsException ex)
                {
                    Trace.WriteLine("Could not save Colour Scales to database.");
                    Trace.WriteLine(ex);
                }

                try
                {
                    SaveColourScalesToDisk(_ColourScalesFilePath, _ColourScalesAndInfo);
                }
                catch (CouldNotSaveSettingsException)
                {
                    // The disk failure is rethrown only when the database save has also failed.
                    if (!savedToDatabase)
                        throw;
                }
            }
        }

        private string _ColourScalesFilePath = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, COLOUR_SCALE_OVERRIDES_FILE);
        /// <summary>
        /// Older scale override file, kept under the parent of the common (all users) application
        /// data path rather than the per-user one.
        /// </summary>
        private string _LEGACY_ColourScaleOverrideFilePath = Path.Combine(Directory.GetParent(Application.CommonAppDataPath).ToString(), "DisplayPlugin_ScaleOverrides.xml");
        private List<Tuple<ColourScale, SettingsInfo>> _ColourScalesAndInfo;
        private object _ColourScalesLock = new object();
        /// <summary>
        /// Collects scales from four sources in a fixed order (database, local file, config, legacy
        /// override file) and folds them together with MergeScaleAndInfoLists, so a later source
        /// replaces an entry only when its timestamp is later and adds entries not seen yet. The
        /// result is saved back so new entries reach the database.
        /// </summary>
        public void LoadColourScales()
        {
            lock (_ColourScalesLock)
            {
                List<Tuple<ColourScale, SettingsInfo>>[] scales = new List<Tuple<ColourScale, SettingsInfo>>[4];

                List<Tuple<ColourScale, SettingsInfo>> dbScales = null;
                try
                {
                    dbScales = LoadColourScalesFromDatabase();
                }
                catch (CouldNotLoadSettingsException ex)
                {
                    Trace.WriteLine("Error while loading Colour Scales from database.");
                    Trace.WriteLine(ex);
                }
                // A failed source stays null in the array, and merging with null just copies the
                // running result.
                scales[0] = dbScales;

                List<Tuple<ColourScale, SettingsInfo>> fileScales = null;
                try
                {
                    fileScales = LoadColourScalesFromDisk(_ColourScalesFilePath);
                }
                catch (CouldNotLoadSettingsException ex)
                {
                    // Only bother if the file existed, and we couldn't find anything in the database.
                    if (File.Exists(_ColourScalesFilePath) && ReferenceEquals(dbScales, null))
                    {
                        MessageBox.Show(string.Format(lornelix.Plugins.Display.Properties.Resources.FORMAT_ERROR_LOADING_LOCAL_SETTINGS, ex.Message),
                                        "Error Loading Settings",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                scales[1] = fileScales;

                // Config scales carry the earliest SQL Server datetime as timestamp, so they never
                // override a database or file copy; they only add scales not yet stored, as New.
                // The config list is never null, so the merged result is never null.
                List<Tuple<ColourScale, SettingsInfo>> configFileScales = LoadColourScalesFromConfig(config);
                scales[2] = configFileScales;

                // Check for legacy scale overrides from where the application used to save it.
                List<Tuple<ColourScale, SettingsInfo>> legacyConfigFileScales = null;
                try
                {
                    // A legacy file that cannot be read is skipped quietly, and its scales also
                    // get the minimum timestamp, so they only add IDs not already known.
                    if (File.Exists(_LEGACY_ColourScaleOverrideFilePath))
                    {
                        DisplayPluginConfig legacyConfig = new DisplayPluginConfig();
                        legacyConfig.ReadXml(_LEGACY_ColourScaleOverrideFilePath);
                        legacyConfigFileScales = LoadColourScalesFromConfig(legacyConfig);
                    }
                }
                catch { }
                scales[3] = legacyConfigFileScales;

                // Remove the overrides if we loaded it
                try
                {
                    // The legacy file is deleted whether or not it was read; File.Delete does not
                    // throw for a missing file, and other errors are ignored.
                    File.Delete(_LEGACY_ColourScaleOverrideFilePath);
                }
                catch { }

                List<Tuple<ColourScale, SettingsInfo>> activeScales = null;
                // Example: the database has scale A changed at 10:00 and the file has A at 11:00
                // plus B; the merge keeps the file's A as Modified and adds B as New, while config
                // entries for A and B change nothing.
                for (int source = 0; source < scales.Length; source++)
                    activeScales = MergeScaleAndInfoLists(activeScales, scales[source]);
                _ColourScalesAndInfo = activeScales;
                // Saving at once sends the New and Modified entries to the database and rewrites
                // the local file.
                SaveColourScales();
            }
        }

        /// <summary>
        /// Colour scales and thresholds must load before chart settings, because LoadChartSettings
        /// builds default settings from the current thresholds.
        /// </summary>
        protected void LoadState()
        {
            LoadColourScales();
            LoadPriceThresholds();
            LoadChartSettings();
        }

        /// <summary>
        /// Writes each settings kind in turn; an exception from one stops the rest, and Dispose
        /// ignores it.
        /// </summary>
        protected void SaveState()
        {
            SaveColourScales();
            SavePriceThresholds();
            SaveChartSettings();
        }

        /// <summary>
        /// Runs on a thread-pool thread from the timer, or on the caller's thread through
        /// RefreshSettings. The timer is stopped first and re-armed at the end, so a slow database
        /// read cannot cause overlapping runs. Colour scales, then thresholds, are refreshed from
        /// the database and saved only when something changed.
        /// </summary>
        protected void Timer_RefreshSettings(object state)
        {
            if (!ReferenceEquals(settingsRefresh, null))
                settingsRefresh.Change(Timeout.Infinite, Timeout.Infinite);

            bool colourScalesWereChanged = false;
            try
            {
                lock (_ColourScalesLock)
                {
                    // If the database read throws, the catch below traces it and the colour scale
                    // list is left untouched.
                    List<Tuple<ColourScale, SettingsInfo>> newScaleList = LoadColourScalesFromDatabase();
                    foreach (Tuple<ColourScale, SettingsInfo> newScaleAndInfo in newScaleList)
                    {
                        Tuple<ColourScale, SettingsInfo> oldScaleAndInfo = _ColourScalesAndInfo.Find(a => a.First.ID == newScaleAndInfo.First.ID);
                        if (!ReferenceEquals(oldScaleAndInfo, null))
                        {
                            // A database scale replaces the local values only when it was changed
                            // strictly later, and is then marked Modified.
                            if (newScaleAndInfo.Second.LastChanged > oldScaleAndInfo.Second.LastChanged)
                            {
                                if (newScaleAndInfo.First.IsDefault)
                                    oldScaleAndInfo.First.ResetToDefault();
                                else
                                {
                                    oldScaleAndInfo.First.Min = newScaleAndInfo.First.Min;
                                    oldScaleAndInfo.First.Max = newScaleAndInfo.First.Max;
                                }
                                oldScaleAndInfo.Second.LastChanged = newScaleAndInfo.Second.LastChanged;
                                oldScaleAndInfo.Second.State = SettingsState.Modified;
                                colourScalesWereChanged = true;
                            }
                        }
                        else
                        {
                            // A scale known only to the database is added as Unchanged, since the
                            // database already holds it.
                            _ColourScalesAndInfo.Add(new Tuple<ColourScale, SettingsInfo>(newScaleAndInfo.First, new SettingsInfo(newScaleAndInfo.Second.LastChanged, SettingsState.Unchanged)));
                            colourScalesWereChanged = true;
                        }
                    }

                    // Mark colour scales that are missing from the database as new, so they are saved back to it.
                    foreach (Tuple<ColourScale, SettingsInfo> scaleAndInfo in _ColourScalesAndInfo)
                    {
                        Tuple<ColourScale, SettingsInfo> scaleInDatabase = newScaleList.Find(a => a.First.ID == scaleAndInfo.First.ID);
                        if (ReferenceEquals(scaleInDatabase, null))
                            scaleAndInfo.Second.State = SettingsState.New;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error refreshing Colour Scales from database.");
                Trace.WriteLine(ex);
            }

            // The save runs after the lock is released; SaveColourScales takes the lock again for
            // its own writes.
            if (colourScalesWereChanged)
            {
                try
                {
                    SaveColourScales();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error saving Colour Scales after refreshing from database on timer.");
                    Trace.WriteLine(ex);
                }
            }

            bool priceThresholdsWereChanged = false;
            try
            {
                lock (_PriceThresholdsLock)
                {
                    List<Tuple<PriceThreshold, SettingsInfo>> newThresholdList = LoadPriceThresholdsFromDatabase();
                    foreach (Tuple<PriceThreshold, SettingsInfo> newThresholdAndInfo in newThresholdList)
                    {
                        // New database thresholds are added as Unchanged; known ones take the
                        // database values only when those are newer, through MergePriceThresholds.
                        Tuple<PriceThreshold, SettingsInfo> oldThresholdAndInfo = _PriceThresholdsAndInfo.Find(a => a.First.ID == newThresholdAndInfo.First.ID);
                        if (ReferenceEquals(oldThresholdAndInfo, null))
                        {
                            _PriceThresholdsAndInfo.Add(new Tuple<PriceThreshold, SettingsInfo>(newThresholdAndInfo.First, new SettingsInfo(newThresholdAndInfo.Second.LastChanged, SettingsState.Unchanged)));
                            priceThresholdsWereChanged = true;
                        }
                        else
                        {
                            // Re-use the merging method. The toMerge argument should be the "newer" one, hence the new ordering here.
                            bool settingsWereMerged = MergePriceThresholds(oldThresholdAndInfo, newThresholdAndInfo);
                            if (settingsWereMerged)
                                priceThresholdsWereChanged = true;
                        }
                    }

                    List<Tuple<PriceThreshold, SettingsInfo>> toDelete = new List<Tuple<PriceThreshold, SettingsInfo>>();
                    foreach (Tuple<PriceThreshold, SettingsInfo> thresholdAndInfo in _PriceThresholdsAndInfo)
                    {
                        Tuple<PriceThreshold, SettingsInfo> newThreshold = newThresholdList.Find(a => a.First.ID == thresholdAndInfo.First.ID);
                        if (ReferenceEquals(newThreshold, null))
                        {
                            // A local threshold missing from the database is kept only when New,
                            // meaning not yet inserted; any other state means another client
                            // removed it, so it is dropped from the list.
                            switch (thresholdAndInfo.Second.State)
                            {
                                // Any new price thresholds that aren't in the new collection.
                                case SettingsState.New:
                                    break;
                                // Any unchanged etc. thresholds that aren't in the new collection, need to be removed
                                // (because they were removed from the database).
                                default:
                                    toDelete.Add(thresholdAndInfo);
                                    break;
                            }
                            // The flag is set even for a kept New threshold, so every run with a
                            // pending insert saves again and retries it.
                            priceThresholdsWereChanged = true;
                        }
                    }
                    // Remove those thresholds no-longer in the database.
                    foreach (Tuple<PriceThreshold, SettingsInfo> deleteThresholdAndInfo in toDelete)
                    {
                        _PriceThresholdsAndInfo.Remove(deleteThresholdAndInfo);
                        priceThresholdsWereChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error refreshing Price Thresholds from database.");
                Trace.WriteLine(ex);
            }

            if (priceThresholdsWereChanged)
            {
                // Make sure the charts are displaying the latest set of price thresholds, on the
                // UI thread when the timer runs this.
                MethodInvoker showPriceThresholds = delegate
                {
                    foreach (KeyValuePair<string, DisplayTChart> idAndChart in _Charts)
                        idAndChart.Value.PriceThresholds = _PriceThresholds;
                };
                // From the timer thread the update is queued onto the UI thread; from
                // RefreshSettings, already on the UI thread, it runs at once.
                if (this.InvokeRequired)
                    this.BeginInvoke(showPriceThresholds);
                else
                    showPriceThresholds();

                try
                {
                    SavePriceThresholds();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error saving Price Thresholds after refreshing from database on timer.");
                    Trace.WriteLine(ex);
                }
            }

            // Re-arms a single run 5 minutes from now; after Dispose the field is null and the
            // timer stays stopped.
            if (!ReferenceEquals(settingsRefresh, null))
                settingsRefresh.Change(SETTINGS_REFRESH_TIMER_INTERVAL_MILLISECONDS, Timeout.Infinite);
        }

        /// <summary>
        /// Runs the whole refresh synchronously on the caller's thread; it also stops and re-arms
        /// the timer, so the next timed refresh comes a full interval after this call.
        /// </summary>
        public void RefreshSettings()
        {
            Timer_RefreshSettings(null);
        }

        /// <summary>
        /// Loads per-chart settings from the new-format file, falls back to an empty mapping when
        /// that fails, lays any legacy chart state on top, and removes the legacy file so the
        /// migration runs only once.
        /// </summary>
        protected void LoadChartSettings()
        {
            // First, try to load old state if it exists.
            DisplayState legacyState = null;
            // A legacy file that cannot be parsed is treated as absent.
            if (File.Exists(LEGACY_stateLocalPath))
            {
                try
                {
                    legacyState = new DisplayState();
                    legacyState.ReadXml(LEGACY_stateLocalPath);
                }
                catch (Exception)
                {
                    legacyState = null;
                }
            }

            // load ChartSettings from serialized file
            try
            {
                _ChartToChartSettingsMappings = LoadChartSettingsFromDisk(_ChartSettingsFilePath);
            }
            catch (CouldNotLoadSettingsException ex)
            {
                // only warn the user if the file existed, and we actually tried to load it.
                if (File.Exists(_ChartSettingsFilePath))
                {
                    MessageBox.Show(string.Format(lornelix.Plugins.Display.Properties.Resources.FORMAT_ERROR_LOADING_LOCAL_SETTINGS, ex.Message),
                                    "Error Loading Settings",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                _ChartToChartSettingsMappings = new Dictionary<string, ChartSettings>();
            }

            // Then try to use the old one if we got it. Don't bother migrating to the new format,
            // since the old format won't be used after upgrade.
            if (!ReferenceEquals(legacyState, null))
            {
                // convert state to chart settings format.
                if (legacyState.Charts.Count > 0)
                {
                    // Each legacy chart replaces any same-titled entry with default settings plus
                    // its stored template, so legacy data wins over the new-format file while it
                    // exists.
                    foreach (DisplayState.ChartsRow legacyChart in legacyState.Charts)
                    {
                        ChartSettings rowSetting = GetDefaultChartSettings();
                        rowSetting.ChartTemplate = legacyChart.Data;
                        AddChartSettingsToCache(legacyChart.Title, rowSetting);
                    }
                }
            }

            // Remove this old file regardless (if it exists), so it's not used any more.
            try
            {
                // Deleting a missing file does not throw; other errors are traced and the file is
                // tried again on the next start.
                File.Delete(LEGACY_stateLocalPath);
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("Failed to delete old DisplayPlugin state file at [{0}].", LEGACY_stateLocalPath));
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Chart settings are only kept on disk; unlike thresholds and colour scales they are never
        /// written to the database.
        /// </summary>
        protected void SaveChartSettings()
        {
            SaveChartSettingsToDisk(_ChartSettingsFilePath, _ChartToChartSettingsMappings);
        }

        /// <summary>
        /// Sends the list as table rows whose states mark inserts, updates and deletes, then makes
        /// the in-memory list match the database. Any failure, including an unsupported state,
        /// comes back as CouldNotSaveSettingsException with the states left as they were.
        /// </summary>
        protected void SavePriceThresholdsToDatabase(List<Tuple<PriceThreshold, SettingsInfo>> thresholdsToSave)
        {
            try
            {
                // add to DB
                DataTable data = TransformListIntoDataTable<PriceThreshold>(SETTING_TYPE_PRICE_THRESHOLD, thresholdsToSave);
                DataAccessManager.UpdateData(data, DATA_ADAPTER_ID_DISPLAY_SETTINGS, null, true);

                // batch changes are permanent, revert to non-deleted state.
                List<Tuple<PriceThreshold, SettingsInfo>> deletedThresholds = new List<Tuple<PriceThreshold, SettingsInfo>>();
                // Once the update succeeds, surviving tuples become Unchanged and Deleted ones are
                // removed from the list passed in, which is the live list, so they are not deleted
                // twice.
                foreach (Tuple<PriceThreshold, SettingsInfo> thresholdAndInfo in thresholdsToSave)
                {
                    if (thresholdAndInfo.Second.State == SettingsState.Deleted)
                        deletedThresholds.Add(thresholdAndInfo);
                    else
                        thresholdAndInfo.Second.State = SettingsState.Unchanged;
                }

                foreach (Tuple<PriceThreshold, SettingsInfo> deletedThresholdAndInfo in deletedThresholds)
                    thresholdsToSave.Remove(deletedThresholdAndInfo);
            }
            catch (Exception ex)
            {
                throw new CouldNotSaveSettingsException("Could not save Price Thresholds to database.", ex);
            }
        }

        /// <summary>
        /// Writes the whole list, Deleted tuples and pending states included, so a run that cannot
        /// reach the database can still merge these changes later; the file is overwritten each
        /// time.
        /// </summary>
        protected void SavePriceThresholdsToDisk(string pathToStateFile, List<Tuple<PriceThreshold, SettingsInfo>> thresholdsToSave)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<Tuple<PriceThreshold, SettingsInfo>>));
            try
            {
                StreamWriter writer = new StreamWriter(pathToStateFile, false);
                serializer.Serialize(writer, thresholdsToSave);
                writer.Flush();
                writer.Close();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("{0}: Error while saving price thresholds to disk. Path was: [{1}].", System.Reflection.MethodBase.GetCurrentMethod().Name, pathToStateFile));
                Trace.WriteLine(e);
                throw new CouldNotSaveSettingsException(string.Format("Could not write Price Thresholds to file [{0}].", pathToStateFile), e);
            }
        }

        /// <summary>
        /// Asks the shared settings adapter for the rows whose SettingType is the price threshold
        /// type and turns them into Unchanged tuples. Read or parse failures both come back as
        /// CouldNotLoadSettingsException, which LoadPriceThresholds treats as the database being
        /// unavailable.
        /// </summary>
        protected List<Tuple<PriceThreshold, SettingsInfo>> LoadPriceThresholdsFromDatabase()
        {
            // Grab the datatable containing price thresholds.
            DataTable settingsTable = new DataTable();
            HybridDictionary settingType = new HybridDictionary();
            settingType.Add(COLUMN_SETTING_TYPE, SETTING_TYPE_PRICE_THRESHOLD);
            try
            {
                DataAccessManager.ReadData(DATA_ADAPTER_ID_DISPLAY_SETTINGS, settingsTable, settingType, true, true);
            }
            catch (Exception ex)
            {
                throw new CouldNotLoadSettingsException("Error when retrieving a DataTable of PriceThreshold/SettingsInfo tuples from the database.", ex);
            }

            // Generate the list of PriceThreshold and SettingsInfo tuples
            List<Tuple<PriceThreshold, SettingsInfo>> listOfTuples = null;
            try
            {
                listOfTuples = TransformDataTableIntoList<PriceThreshold>(SETTING_TYPE_PRICE_THRESHOLD, settingsTable);
            }
            catch (Exception ex)
            {
                throw new CouldNotLoadSettingsException("Error when transforming a retrieved DataTable of PriceThreshold/SettingsInfo tuples into a List.", ex);
            }

            // This will occur if we never managed to save the PriceThresholds to the database
            // (or could not load them). This shouldn't happen, and shouldn't occur because we
            // always attempt to load and save the defaults in the SQL script.
            if (ReferenceEquals(listOfTuples, null))
                throw new CouldNotLoadSettingsException("There were no Price Threshold settings in the database.");

            return listOfTuples;
        }

        /// <summary>
        /// Reads the list written by SavePriceThresholdsToDisk with its saved states. A missing or
        /// malformed file gives CouldNotLoadSettingsException, and the reader is closed in the
        /// finally block whether or not reading succeeded.
        /// </summary>
        protected List<Tuple<PriceThreshold, SettingsInfo>> LoadPriceThresholdsFromDisk(string pathToStateFile)
        {
            // Grab the price thresholds.
            List<Tuple<PriceThreshold, SettingsInfo>> listOfTuples = null;
            XmlSerializer serializer = new XmlSerializer(typeof(List<Tuple<PriceThreshold, SettingsInfo>>));
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(pathToStateFile);
                listOfTuples = (List<Tuple<PriceThreshold, SettingsInfo>>)serializer.Deserialize(reader);
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("{0}: Error while reading Price Thresholds from disk. Path was: [{1}].", System.Reflection.MethodBase.GetCurrentMethod().Name, pathToStateFile));
                Trace.WriteLine(e);
                throw new CouldNotLoadSettingsException(string.Format("Could not read Price Thresholds from file [{0}].", pathToStateFile), e);
            }
            finally
            {
                if (!ReferenceEquals(reader, null))
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            if (!ReferenceEquals(listOfTuples, null))
                return listOfTuples;

            throw new CouldNotLoadSettingsException(string.Format("Price Thresholds collection was null, but read from disk did not fail.", pathToStateFile));
        }

        /// <summary>
        /// Same steps as SavePriceThresholdsToDatabase: the update follows the row states, then
        /// non-deleted scales become Unchanged and Deleted ones leave the list.
        /// </summary>
        protected void SaveColourScalesToDatabase(List<Tuple<ColourScale, SettingsInfo>> scalesToSave)
        {
            try
            {
                // add to DB
                DataTable data = TransformListIntoDataTable<ColourScale>(SETTING_TYPE_COLOUR_SCALE, scalesToSave);
                DataAccessManager.UpdateData(data, DATA_ADAPTER_ID_DISPLAY_SETTINGS, null, true);

                // batch changes are permanent, revert to non-deleted state.
                List<Tuple<ColourScale, SettingsInfo>> deletedScales = new List<Tuple<ColourScale, SettingsInfo>>();
                foreach (Tuple<ColourScale, SettingsInfo> scaleAndInfo in scalesToSave)
                {
                    if (scaleAndInfo.Second.State != SettingsState.Deleted)
                        scaleAndInfo.Second.State = SettingsState.Unchanged;
                    else
                        deletedScales.Add(scaleAndInfo);
                }

                foreach (Tuple<ColourScale, SettingsInfo> deletedScaleAndInfo in deletedScales)
                    scalesToSave.Remove(deletedScaleAndInfo);
            }
            catch (Exception ex)
            {
                throw new CouldNotSaveSettingsException("Could not save Colour Scales to database.", ex);
            }
        }

        /// <summary>
        /// Overwrites the local scale file with the whole list and its states; failures are traced
        /// and rethrown as CouldNotSaveSettingsException.
        /// </summary>
        protected void SaveColourScalesToDisk(string filePath, List<Tuple<ColourScale, SettingsInfo>> scalesToSave)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<Tuple<ColourScale, SettingsInfo>>));
            try
            {
                StreamWriter writer = new StreamWriter(filePath, false);
                serializer.Serialize(writer, scalesToSave);
                writer.Flush();
                writer.Close();
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("{0}: Error while saving colour scales to disk. Path was: [{1}].", System.Reflection.MethodBase.GetCurrentMethod().Name, filePath));
                Trace.WriteLine(e);
                throw new CouldNotSaveSettingsException(string.Format("Could not write Colour Scales to file [{0}].", filePath), e);
            }
        }

        /// <summary>
        /// Turns each Scale row of a config dataset into a ColourScale: a missing name falls back
        /// to the ID and a missing image to the empty string. Each scale is marked New with the
        /// earliest SQL Server datetime, so any stored copy with a real timestamp wins in
        /// MergeScaleAndInfoLists.
        /// </summary>
        protected List<Tuple<ColourScale, SettingsInfo>> LoadColourScalesFromConfig(DisplayPluginConfig config)
        {
            List<Tuple<ColourScale, SettingsInfo>> scalesAndInfo = new List<Tuple<ColourScale, SettingsInfo>>();
            foreach (DisplayPluginConfig.ScaleRow scaleRow in config.Scale)
            {
                string scaleID = scaleRow.Id;
                string scaleName = scaleRow.IsNameNull() ? scaleRow.Id : scaleRow.Name;
                bool locked = scaleRow.Locked;
                long min = scaleRow.Start;
                long max = scaleRow.End;
                byte alpha = scaleRow.Alpha;
                string image = scaleRow.IsImageNull() ? "" : scaleRow.Image;
                ColourScale colourScale = new ColourScale(scaleID, scaleName, locked, min, max, alpha, image);
                Tuple<ColourScale, SettingsInfo> scaleAndInfo =
                    new Tuple<ColourScale, SettingsInfo>(colourScale, new SettingsInfo(System.Data.SqlTypes.SqlDateTime.MinValue.Value, SettingsState.New));
                scalesAndInfo.Add(scaleAndInfo);
            }
            return scalesAndInfo;
        }

        /// <summary>
        /// Colour scale counterpart of LoadPriceThresholdsFromDatabase, filtered to the colour
        /// scale setting type; failures surface as CouldNotLoadSettingsException.
        /// </summary>
        protected List<Tuple<ColourScale, SettingsInfo>> LoadColourScalesFromDatabase()
        {
            // Grab the datatable containing the colour scale overrides.

            DataTable settingsTable = new DataTable();
            HybridDictionary settingType = new HybridDictionary();
            settingType.Add(COLUMN_SETTING_TYPE, SETTING_TYPE_COLOUR_SCALE);
            try
            {
                DataAccessManager.ReadData(DATA_ADAPTER_ID_DISPLAY_SETTINGS, settingsTable, settingType, true, true);
            }
            catch (Exception ex)
            {
                throw new CouldNotLoadSettingsException("Error when retrieving a DataTable of ColourScale/SettingsInfo tuples from the database.", ex);
            }

            // Generate the list of ColourScale and SettingsInfo tuples
            List<Tuple<ColourScale, SettingsInfo>> listOfTuples = null;
            try
            {
                listOfTuples = TransformDataTableIntoList<ColourScale>(SETTING_TYPE_COLOUR_SCALE, settingsTable);
            }
            catch (Exception ex)
            {
                throw new CouldNotLoadSettingsException("Error when transforming a retrieved DataTable of ColourScale/SettingsInfo tuples into a List.", ex);
            }

            // This will occur if we never managed to save an empty dictionary the first time
            // (or could not load it).
            if (ReferenceEquals(listOfTuples, null))
                throw new CouldNotLoadSettingsException("There were no Colour Scale settings in the database.");

            return listOfTuples;
        }

        /// <summary>
        /// Reads the local scale file with its saved states; unlike the threshold loader it does
        /// not trace the failure before wrapping it.
        /// </summary>
        protected List<Tuple<ColourScale, SettingsInfo>> LoadColourScalesFromDisk(string filePath)
        {
            // Grab the colour scale overrides.
            List<Tuple<ColourScale, SettingsInfo>> listOfTuples = null;
            XmlSerializer serializer = new XmlSerializer(typeof(List<Tuple<ColourScale, SettingsInfo>>));
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(filePath);
                listOfTuples = (List<Tuple<ColourScale, SettingsInfo>>)serializer.Deserialize(reader);
            }
            catch (Exception e)
            {
                throw new CouldNotLoadSettingsException(string.Format("Could not read Colour Scales from file [{0}].", filePath), e);
            }
            finally
            {
                if (!ReferenceEquals(reader, null))
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            if (!ReferenceEquals(listOfTuples, null))
                return listOfTuples;

            throw new CouldNotLoadSettingsException(string.Format("Colour Scales collection was null, but read from disk did not fail.", filePath));
        }

        /// <summary>
        /// Method:		
        ///     <c>InitializeComponent</c>
        /// Description:	
        ///     Initialize the plugin components
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DisplayPlugin_Interface));
            this.button_SaveConfig = new System.Windows.Forms.Button();
            this.treeData_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.Toolbar_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip_Display = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // button_SaveConfig
            // 
            this.button_SaveConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveConfig.Location = new System.Drawing.Point(955, 4);
            this.button_SaveConfig.Name = "button_SaveConfig";
            this.button_SaveConfig.Size = new System.Drawing.Size(74, 22);
            this.button_SaveConfig.TabIndex = 2;
            this.button_SaveConfig.Text = "Save Config";

            // 
            // treeData_ImageList
            // 
            this.treeData_ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.treeData_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeData_ImageList.ImageStream")));
            this.treeData_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Toolbar_ImageList
            // 
            this.Toolbar_ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.Toolbar_ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Toolbar_ImageList.ImageStream")));
            this.Toolbar_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DisplayPlugin_Interface
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button_SaveConfig);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "DisplayPlugin_Interface";
            this.Size = new System.Drawing.Size(1033, 768);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Creates one control per Controls row, in config order, by looking up the type-specific
        /// detail row with the same ID; an unknown type gets a plain Panel. Each control is stored
        /// under its ID and added to its parent page or control, so a parent must appear earlier in
        /// the config than its children to be found.
        /// </summary>
        private void LoadControls()
        {
            Control _control;

            foreach (DisplayPluginConfig.ControlsRow row in config.Controls)
            {
                _control = null;
                switch (row.Type)
                {
                    // When a detail row is missing, the PictureBox, Panel, TiledPanel and chart
                    // builders return null and the Controls row is skipped.
                    case @"System.Windows.Forms.PictureBox":
                        _control = createPictureBox(config.PictureBoxes.FindById(row.Id));
                        break;
                    case @"System.Windows.Forms.Panel":
                        _control = createPanel(config.Panels.FindById(row.Id));
                        break;
                    case @"lornelix.Plugins.Display.TiledPanel":
                        _control = createTiledPanel(config.TiledPanels.FindById(row.Id));
                        break;
                    case @"lornelix.Plugins.Display.DisplayTChart":
                        _control = createTChart(config.TeeCharts.FindByTitle(row.Id));
                        break;
                    case @"lornelix.Plugins.Display.MapLabel":
                        _control = CreateMapLabel(config.MapLabels.FindById(row.Id));
                        break;
                    case @"lornelix.Plugins.Display.MapInterconnector":
                        _control = CreateMapInterconnector(config.MapInterconnectors.FindById(row.Id));
                        break;
                    case @"lornelix.Plugins.Display.SynchLabel":
                        _control = CreateSynchLabel(config.SynchLabels.FindById(row.Id));
                        break;
                    default:
                        _control = new Panel();
                        break;
                }
                if (_control != null)
                {
                    Control parentControl = null;

                    // The config row is kept in Tag so resizeControl can later find the control's
                    // position and size.
                    _control.Tag = row;
                    // Dock style names are parsed ignoring case; an unknown name makes Enum.Parse
                    // throw.
                    _control.Dock = row.IsDockStyleNull() ?
                        DockStyle.None : (DockStyle)Enum.Parse(typeof(DockStyle), row.DockStyle, true);
                    // Colours are looked up by name and the alpha is applied afterwards; BackColor
                    // "Red" with BackAlpha 128 gives ARGB (128, 255, 0, 0).
                    _control.BackColor = row.IsBackColorNull() ? DefaultBackColor : Color.FromName(row.BackColor);
                    _control.BackColor = row.IsBackAlphaNull() ? _control.BackColor : Color.FromArgb(row.BackAlpha, _control.BackColor);
                    _control.ForeColor = row.IsForeColorNull() ? DefaultForeColor : Color.FromName(row.ForeColor);
                    _control.ForeColor = row.IsForeAlphaNull() ? _control.ForeColor : Color.FromArgb(row.ForeAlpha, _control.ForeColor);
                    _control.Text = row.IsTextNull() ? string.Empty : row.Text;
                    _control.Name = row.Id;
                    // A second control with the same ID makes Add throw, since HybridDictionary
                    // keys must be unique.
                    _Controls.Add(row.Id, _control);
                    if (_Pages.Contains(row.Parent))
                        parentControl = (Control)_Pages[row.Parent];
                    // A control ID is checked after a page ID, so when both match the control
                    // becomes the parent; with no match the control is created but not placed
                    // anywhere.
                    if (_Controls.Contains(row.Parent))
                        parentControl = (Control)_Controls[row.Parent];

                    if (parentControl != null)
                        parentControl.Controls.Add(_control);

                    // The tooltip is attached through the shared ToolTip component created in
                    // InitializeComponent.
                    if (!row.IsToolTipNull())
                        toolTip_Display.SetToolTip(_control, row.ToolTip);
                }
            }
        }

        /// <summary>
        /// With one page the control itself is the page and its own Resize relays sizes to
        /// children; otherwise a docked TabControl gets one TabPage per page row, each hooked to
        /// the same resize handler.
        /// </summary>
        private void LoadPages()
        {
            // No need for tab control if only 1 page.
            if (config.Pages.Count == 1)
            {
                _Pages.Add(config.Pages[0].Id, this);
                this.Resize += new EventHandler(_Control_Resize);
            }
            else
            {
                display_TabControl = new TabControl();
                display_TabControl.Selecting += new TabControlCancelEventHandler(display_TabControl_Selecting);
                display_TabControl.Dock = DockStyle.Fill;
                this.Controls.Add(display_TabControl);

                TabPage page;
                foreach (DisplayPluginConfig.PagesRow row in config.Pages)
                {
                    page = new TabPage(row.Name);
                    display_TabControl.TabPages.Add(page);
                    _Pages.Add(row.Id, page);
                    page.Resize += new EventHandler(_Control_Resize);
                }
            }
        }

        /// <summary>
        /// Resolves the label's date and time-span checkers by ID from the tables built in
        /// InitialiseConfig; an unknown ID gives a null array entry, since a Hashtable returns null
        /// for a missing key. A missing scale is traced and the label gets no scale; a null row
        /// passes null arrays.
        /// </summary>
        private MapLabel CreateMapLabel(DisplayPluginConfig.MapLabelsRow mapLabelRow)
        {
            DateChecker[] dcs = null;
            TimeSpanValueChecker[] tsvcs = null;
            IColourGetter scaleOverride = null;
            if (mapLabelRow != null)
            {
                ArrayList tsvs = new ArrayList();
                ArrayList dc = new ArrayList();
                DisplayPluginConfig.MapLabelsDateCheckersRow[] dcRows = mapLabelRow.GetMapLabelsDateCheckersRows();
                foreach (DisplayPluginConfig.MapLabelsDateCheckersRow dcRow in dcRows)
                    dc.Add((DateChecker)dateCheckers[dcRow.DateCheckerId]);
                dcs = new DateChecker[dc.Count];
                dc.CopyTo(dcs);

                // Find all the timespanvaluecheckers for this MapLabel
                DisplayPluginConfig.MapLabelsTimeSpanValueCheckersRow[] tsvRows = mapLabelRow.GetMapLabelsTimeSpanValueCheckersRows();
                foreach (DisplayPluginConfig.MapLabelsTimeSpanValueCheckersRow tsvRow in tsvRows)
                    tsvs.Add((TimeSpanValueChecker)timeSpanCheckers[tsvRow.TimeSpanValueCheckerId]);
                tsvcs = new TimeSpanValueChecker[tsvs.Count];
                tsvs.CopyTo(tsvcs);

                if (!mapLabelRow.IsScaleIdNull())
                {
                    try
                    {
                        scaleOverride = GetColourScale(mapLabelRow.ScaleId);
                    }
                    catch (System.ArgumentException ex)
                    {
                        Trace.WriteLine(string.Format("The colour scale with ID [{0}], for MapLabel [{1}] was not found in the ColourScaleManager.", mapLabelRow.ScaleId, mapLabelRow.Id));
                        Trace.WriteLine(ex);
                    }
                }
            }
            return new MapLabel(mapLabelRow, tsvcs, dcs, scaleOverride);
        }

        /// <summary>
        /// Like CreateMapLabel, but also builds a subtract flag for each time-span checker at the
        /// same index, treating a missing flag as false.
        /// </summary>
        private SynchLabel CreateSynchLabel(DisplayPluginConfig.SynchLabelsRow synchLabelRow)
        {
            DateChecker[] dcs = null;
            TimeSpanValueChecker[] tsvcs = null;
            bool[] processAsSubtracts = null;
            IColourGetter scaleOverride = null;
            if (synchLabelRow != null)
            {
                ArrayList tsv = new ArrayList();
                ArrayList dc = new ArrayList();
                ArrayList subtracts = new ArrayList();
                DisplayPluginConfig.SynchLabelsDateCheckersRow[] dcRows = synchLabelRow.GetSynchLabelsDateCheckersRows();
                foreach (DisplayPluginConfig.SynchLabelsDateCheckersRow dcRow in dcRows)
                    dc.Add((DateChecker)dateCheckers[dcRow.DateCheckerId]);
                dcs = new DateChecker[dc.Count];
                dc.CopyTo(dcs);

                // Find all the timespanvaluecheckers for this synchlabel
                DisplayPluginConfig.SynchLabelsTimeSpanValueCheckersRow[] tsvRows = synchLabelRow.GetSynchLabelsTimeSpanValueCheckersRows();
                foreach (DisplayPluginConfig.SynchLabelsTimeSpanValueCheckersRow tsvRow in tsvRows)
                {
                    tsv.Add((TimeSpanValueChecker)timeSpanCheckers[tsvRow.TimeSpanValueCheckerId]);
                    if (tsvRow.IsSubtractNull())
                        subtracts.Add(false);
                    else
                        subtracts.Add(tsvRow.Subtract);
                }
                tsvcs = new TimeSpanValueChecker[tsv.Count];
                tsv.CopyTo(tsvcs);
                processAsSubtracts = new bool[subtracts.Count];
                subtracts.CopyTo(processAsSubtracts);

                if (!synchLabelRow.IsScaleIdNull())
                {
                    try
                    {
                        scaleOverride = GetColourScale(synchLabelRow.ScaleId);
                    }
                    catch (System.ArgumentException ex)
                    {
                        Trace.WriteLine(string.Format("The colour scale with ID [{0}] for SynchLabel [{1}] was not found in the ColourScaleManager.", synchLabelRow.ScaleId, synchLabelRow.Id));
                        Trace.WriteLine(ex);
                    }
                }

            }
            return new SynchLabel(synchLabelRow, tsvcs, dcs, processAsSubtracts, scaleOverride);
        }

        /// <summary>
        /// Takes the flow, import limit and export limit checkers named by the row's three checker
        /// ID columns.
        /// </summary>
        private MapInterconnector CreateMapInterconnector(DisplayPluginConfig.MapInterconnectorsRow mapInterconnectorRow)
        {
            TimeSpanValueChecker mwTVC = (TimeSpanValueChecker)timeSpanCheckers[mapInterconnectorRow.MWFLOWTimeSpanValueCheckerId];
            TimeSpanValueChecker pblTVC = (TimeSpanValueChecker)timeSpanCheckers[mapInterconnectorRow.IMPORTLIMITTimeSpanValueCheckerId];
            TimeSpanValueChecker nblTVC = (TimeSpanValueChecker)timeSpanCheckers[mapInterconnectorRow.EXPORTLIMITTimeSpanValueCheckerId];

            return new MapInterconnector(mapInterconnectorRow, mwTVC, pblTVC, nblTVC);
        }


        /// <summary>
        /// A relative image path is resolved against the folder of the executing assembly; the size
        /// mode name is parsed ignoring case.
        /// </summary>
        private PictureBox createPictureBox(DisplayPluginConfig.PictureBoxesRow pbRow)
        {
            PictureBox _picturebox = null;
            if (pbRow != null)
            {
                _picturebox = new PictureBox();
                string imagePath = string.Empty;
                if (Path.IsPathRooted(pbRow.ImagePath))
                    imagePath = pbRow.ImagePath;
                else
                    imagePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), pbRow.ImagePath);
                _picturebox.Image = new Bitmap(imagePath);
                _picturebox.SizeMode = (PictureBoxSizeMode)Enum.Parse(typeof(PictureBoxSizeMode), pbRow.SizeMode, true);
            }

            return _picturebox;
        }

        private Panel createPanel(DisplayPluginConfig.PanelsRow pRow)
        {
            Panel _panel = null;
            if (pRow != null)
            {
                _panel = new Panel();
                _panel.AutoScroll = pRow.AutoScroll;
            }

            return _panel;
        }

        /// <summary>
        /// Copies the scroll, auto-arrange and grid column and row settings from the config row
        /// onto the tiled panel.
        /// </summary>
        private TiledPanel createTiledPanel(DisplayPluginConfig.TiledPanelsRow tiledPanelRow)
        {
            TiledPanel tiledPanel = null;
            if (tiledPanelRow != null)
            {
                tiledPanel = new TiledPanel(tiledPanelRow);
                tiledPanel.AutoScroll = tiledPanelRow.AutoScroll;
                tiledPanel.AutoArrange = tiledPanelRow.AutoArrange;
                tiledPanel.Columns = tiledPanelRow.Columns;
                tiledPanel.Rows = tiledPanelRow.Rows;
            }

            return tiledPanel;
        }

        /// <summary>
        /// Builds a chart from cached settings for its title, or from defaults, hooks its events
        /// and registers it in _Charts before binding series, because binding calls the
        /// data-changed handler at once and that handler looks charts up in _Charts.
        /// </summary>
        private DisplayTChart createTChart(DisplayPluginConfig.TeeChartsRow teeChartRow)
        {
            DisplayTChart chart = null;
            if (teeChartRow != null)
            {
                ChartSettings settings = null;
                if (_ChartToChartSettingsMappings.ContainsKey(teeChartRow.Title))
                {
                    settings = _ChartToChartSettingsMappings[teeChartRow.Title];
                }
                else
                {
                    settings = GetDefaultChartSettings();
                }

                chart = new DisplayTChart(teeChartRow, settings, _PriceThresholds);
                // ensure default price thresholds.
                if (chart.HasPriceAxis() && ReferenceEquals(settings.PriceThresholdDisplayStatuses, null))
                {
                    settings.PriceThresholdDisplayStatuses = GetDefaultThresholdDisplayStatuses(_PriceThresholds);
                    chart.UserSettings = settings;
                }
                chart.ChartChanged += new EventHandler(displayTChart_ChartChanged);
                chart.ResetButtonClicked += new EventHandler(displayTChart_ResetButtonClicked);
                chart.SeriesNeedRebinding += new EventHandler(displayTChart_SeriesNeedRebinding);
                _Charts.Add(teeChartRow.Title, chart);
                CreateOrRebindSeries(chart, timeSpanCheckers, new EventHandler(threadSafe_timeSpanValueChecker_CurrentDataChanged));
                chart.RefreshPriceThresholds();

                // check that this chart has an entry in our mapping between chart name
                // and settings.
                AddChartSettingsToCache(teeChartRow.Title, chart.UserSettings);
            }

            return chart;
        }

        /// <summary>
        /// Date checkers are built first because each time-span checker is given the date checkers
        /// its linking rows name; the saved settings are loaded last.
        /// </summary>
        private void InitialiseConfig()
        {
            DateChecker dc = null;
            TimeSpanValueChecker tsvc = null;
            dateCheckers = new Hashtable();
            timeSpanCheckers = new Hashtable();

            // Create date checkers
            foreach (DisplayPluginConfig.DateCheckersRow row in config.DateCheckers)
            {
                dc = new DateChecker(row);
                dateCheckers.Add(row.Id, dc);
            }

            // Create time span value checkers using associated date checkers
            ArrayList dcs;
            DisplayPluginConfig.DateCheckersTimeSpanValueCheckersRow[] dctsvcRows;
            foreach (DisplayPluginConfig.TimeSpanValueCheckersRow row in config.TimeSpanValueCheckers)
            {
                dcs = new ArrayList();
                dctsvcRows = row.GetDateCheckersTimeSpanValueCheckersRows();
                foreach (DisplayPluginConfig.DateCheckersTimeSpanValueCheckersRow dctsvcRow in dctsvcRows)
                    dcs.Add((DateChecker)dateCheckers[dctsvcRow.DateCheckerId]);
                DateChecker[] dateCheckerArray = new DateChecker[dcs.Count];
                dcs.CopyTo(dateCheckerArray);
                tsvc = new TimeSpanValueChecker(row, dateCheckerArray);
                // Checker IDs must be unique; Hashtable.Add throws on a repeated key.
                timeSpanCheckers.Add(row.Id, tsvc);
            }

            // load external fields - price thresholds, colour scales, chart settings
            LoadState();
        }

        private void displayTChart_ResetButtonClicked(Object sender, EventArgs e)
        {
            DisplayTChart tChart = (DisplayTChart)sender;
            resetTChart(tChart);
        }

        /// <summary>
        /// Any settings change on a chart is written to the cache and saved to disk at once; a
        /// failed save only shows a message box and the in-memory change stays.
        /// </summary>
        private void displayTChart_ChartChanged(Object sender, EventArgs e)
        {
            if (sender is DisplayTChart)
            {
                DisplayTChart tChart = (DisplayTChart)sender;
                AddChartSettingsToCache(tChart.Title, tChart.UserSettings);
                try
                {
                    SaveChartSettings();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(lornelix.Plugins.Display.Properties.Resources.FORMAT_ERROR_SAVING_LOCAL_SETTINGS, ex.Message),
                                    "Error Saving Settings",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Rebinds the chart's series to their checkers and redraws the threshold lines after the
        /// chart asks for it.
        /// </summary>
        private void displayTChart_SeriesNeedRebinding(Object sender, EventArgs e)
        {
            DisplayTChart tChart = (DisplayTChart)sender;
            CreateOrRebindSeries(tChart, timeSpanCheckers, new EventHandler(threadSafe_timeSpanValueChecker_CurrentDataChanged));
            tChart.RefreshPriceThresholds();
        }

        /// <summary>
        /// Finds every series row that uses the changed checker by filtering the Series table on
        /// its ID, doubling single quotes as the DataTable filter syntax needs, then binds and
        /// repaints that series in each chart that exists.
        /// </summary>
        private void timeSpanValueChecker_CurrentDataChanged(Object sender, EventArgs e)
        {
            DisplayTChart tChart = null;
            Steema.TeeChart.Styles.Series series = null;
            if (!(sender is TimeSpanValueChecker))
                return;

            // Changed to get the charts row to ensure all sets are processed
            TimeSpanValueChecker tsvc = (TimeSpanValueChecker)sender;

            DisplayPluginConfig.SeriesRow[] rows = (DisplayPluginConfig.SeriesRow[])config.Series.Select("[TimeSpanValueCheckerId]='" + Convert.ToString(tsvc.Id).Replace("'", "''") + "'");

            foreach (DisplayPluginConfig.SeriesRow row in rows)
            {
                // Get containing chart.
                if (_Charts.ContainsKey(row.TeeChartsRow.Title))
                {
                    tChart = _Charts[row.TeeChartsRow.Title];

                    // Grab series from the found chart.
                    series = tChart.TChart.Series.WithTitle(row.Title);
                    // The series isn't displayed in this chart, so stop processing.
                    if (series == null)
                        break;
                    // Should never occur, but assert anyway.
                    Trace.Assert(series.Chart != null, "series has become seperated from its chart!!!!");

                    // Bind the data source if the series has no data yet.
                    series.Chart.AutoRepaint = false;
                    // The checker's table is bound only when the series has no source or no X
                    // values yet, and its XValue and YValue columns are used as X and Y.
                    if ((series.DataSource == null) || (series.XValues.Count == 0))
                    {
                        series.DataSource = tsvc.CurrentDataTable;
                        series.XValues.DataMember = @"XValue";
                        series.YValues.DataMember = @"YValue";
                        series.XValues.DateTime = true;
                    }

                    // this is necessary for series created with no data so that we don't bind data later and the 
                    // check datasource bug dones not cause crashes.
                    try
                    {
                        // CheckDataSource reloads the points from the bound table; an
                        // ArgumentException from it is traced and the update carries on.
                        series.CheckDataSource();
                    }
                    catch (System.ArgumentException argEx)
                    {
                        Trace.WriteLine(string.Format("Error while attempting to check Series data source in data refresh method."));
                        Trace.WriteLine(argEx);
                    }
                    
                    // Automatic repaint was off while binding so the chart is drawn once, here,
                    // after all changes.
                    series.Chart.AutoRepaint = true;
                    series.Repaint();

                    // refresh whether or not the data was null.
                    tChart.RefreshPriceThresholds();
                }
            }
        }

        /// <summary>
        /// Ensures events are handles on the GUI thread.
        /// </summary>
        void threadSafe_timeSpanValueChecker_CurrentDataChanged(Object sender, EventArgs e)
        {
            // Checkers raise their data events on other threads, and TeeChart series must be
            // changed on the UI thread, so the call is queued there with BeginInvoke.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new timeSpanValueChecker_CurrentDataChangedDelegate(timeSpanValueChecker_CurrentDataChanged), new object[] { sender, e });
                return;
            }

            timeSpanValueChecker_CurrentDataChanged(sender, e);
        }

        /// <summary>
        /// Disables or enables every chart's TeeChart control, and sets the flag that blocks tab
        /// changes.
        /// </summary>
        public void LockDisplay(Boolean locked)
        {
            if (locked)
            {
                Locked = true;
                try
                {
                    foreach (KeyValuePair<string, DisplayTChart> idAndChart in _Charts)
                    {
                        DisplayTChart tChart = idAndChart.Value;
                        tChart.TChart.Enabled = false;
                    }
                }
                catch (InvalidCastException)
                {
                }
            }
            else
            {
                Locked = false;
                foreach (KeyValuePair<string, DisplayTChart> idAndChart in _Charts)
                {
                    DisplayTChart tChart = idAndChart.Value;
                    tChart.TChart.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reads the local config copy, then fetches from ConfigurationManager unless
        /// PreferLocalDisplayConfig is "true" and the local copy loaded. A fetch also happens when
        /// there is no local copy or IsConfigCurrent says it is out of date, and a fetched set
        /// replaces the local file.
        /// </summary>
        private DisplayPluginConfig GetConfig()
        {
            string localConfigPath = string.Empty;
            DisplayPluginConfig _config = null;
            DataSet dataSet = null;
            string preferLocalConfig = string.Empty;

            // Regardless of whether we load the config from a webservice or elsewhere
            // we need to store it locally so we know whether to load it from the webservice
            // or not.
            localConfigPath = Path.Combine(this.stateFileDirectory, CONFIG_FILENAME);

            preferLocalConfig = System.Configuration.ConfigurationSettings.AppSettings[@"PreferLocalDisplayConfig"];

            // load the config file regardless.
            // use ignoreschema -> not trimming ms junk from file may cause errors, true -> ignore schema no support for ns
            try
            {
                if (File.Exists(localConfigPath))
                {
                    _config = new DisplayPluginConfig();
                    // The local file is read ignoring its inline schema, so only the data is taken
                    // into the typed dataset.
                    _config.ReadXml(localConfigPath, XmlReadMode.IgnoreSchema);
                }
            }
            catch (Exception)
            {
                foreach (System.Data.DataTable table in _config.Tables)
                {
                    foreach (System.Data.DataRow row in table.GetErrors())
                    {
                        Console.WriteLine(row.RowError);
                    }
                }
            }

            // Preferring the local config only counts when a local copy was actually read.
            bool preferLocalEnabled = (preferLocalConfig != null && preferLocalConfig.ToLower() == "true" && _config != null);

            // We will not attempt to read the config from the webserver if we managed to read
            // a local file config, and PreferLocalDisplayConfig is true.
            if (!preferLocalEnabled)
            {
                // Otherwise load it if there is no local config, or a new version is available.
                if (_config == null || !ConfigurationManager.IsConfigCurrent(ConfigID, _config))
                {
                    dataSet = ConfigurationManager.GetConfig(ConfigID, true);
                }
            }

            // Store the config from the webservice locally if we got it.
            if (dataSet != null)
            {
                // If we actually merge with this datatable, heirarchy order is lost.
                _config = new DisplayPluginConfig();
                // The fetched data is merged into a new typed dataset and written with its schema
                // so later starts can read it back.
                _config.Merge(dataSet);
                _config.WriteXml(localConfigPath, XmlWriteMode.WriteSchema);
            }

            return _config;
        }

        /// <summary>
        /// Method:		
        ///     <c>OnLoad</c>
        /// Params:		
        ///     <c>e</c> - <see cref="EventArgs"/> event arguments
        /// Description:	
        ///     Override OnLoad of the User control - Intialise the charts
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Date checking starts only once the control loads, paired with Dispose turning it
            // off.
            base.OnLoad(e);
            try
            {
                foreach (DateChecker dateChecker in dateCheckers.Values)
                    dateChecker.EnableChecking = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(DisplayPlugin.DisplayPluginTraceSwitch.TraceError, ex.Message);
                Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, ex.Message, ex.ToString());
                Trace.WriteLineIf(DisplayPlugin.DisplayPluginTraceSwitch.TraceError, @"OnLoad error", ex.ToString());
            }
        }

        /// <summary>
        /// While the display is locked every tab change is cancelled, so the user stays on the
        /// current page.
        /// </summary>
        void display_TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (Locked)
                e.Cancel = true;
        }

        /// <summary>
        /// Method:		
        ///     <c>ConfigureSeries</c>
        /// </summary>
        /// <param name="displayTChart">
        ///     <see cref="DisplayTChart"/> The chart that will contain the series we are creating or finding.
        /// </param>
        /// <param name="seriesRow">
        ///     <see cref="DisplayPluginConfig.SeriesRow"/> The DataRow which details the series we are processing.
        /// </param>
        /// <param name="createSeries">
        ///     <see cref="Boolean"/> True iff we potentially need to create a new series, false for finding an 
        ///     existing series.
        /// </param>
        /// <returns>
        ///     <see cref="Series"/> A TeeChart series.
        /// </returns>
        public Steema.TeeChart.Styles.Series ConfigureSeries(DisplayTChart displayTChart, DisplayPluginConfig.SeriesRow seriesRow, Boolean createSeries)
        {
            Steema.TeeChart.Styles.Series series = null;

            // In create mode the series type comes from the row's style: Line with a 3-pixel pen,
            // Area with its lines hidden and optional stacking, or FastLine with a 4-pixel pen.
            if (createSeries)
            {
                switch (seriesRow.Style)
                {
                    case @"Line":
                        series = new Steema.TeeChart.Styles.Line(displayTChart.TChart.Chart);
                        ((Steema.TeeChart.Styles.Line)series).LinePen.Width = 3;
                        break;
                    case @"Area":
                        {
                            Steema.TeeChart.Styles.Area areaSeries = new Steema.TeeChart.Styles.Area(displayTChart.TChart.Chart);
                            areaSeries.AreaLines.Visible = false;
                            areaSeries.LinePen.Visible = false;
                            series = areaSeries;
                            if (!seriesRow.IsStackedNull() && seriesRow.Stacked)
                                ((Steema.TeeChart.Styles.Area)series).Stacked = Steema.TeeChart.Styles.CustomStack.Stack;
                        }
                        break;
                    case @"FastLine":
                        Steema.TeeChart.Styles.FastLine fastlineSeries = new Steema.TeeChart.Styles.FastLine(displayTChart.TChart.Chart);
                        fastlineSeries.LinePen.Width = 4;
                        series = fastlineSeries;
                        break;
                }
                series.Title = seriesRow.Title;
                series.XValues.DateTime = true;
                //
                // colour!!!!
                //
                Color c = Color.Empty;
                // The colour is looked up by name and the alpha applied after; with only an alpha
                // set, the empty colour's zero RGB gives black at that alpha, for example alpha
                // 128 yields semi-transparent black.
                if (!seriesRow.IsColourNull())
                {
                    c = Color.FromName(seriesRow.Colour);
                }

                if (!seriesRow.IsAlphaNull())
                {
                    c = Color.FromArgb(seriesRow.Alpha, c);
                }
                if (!c.IsEmpty)
                {
                    series.Color = c;
                }

                switch (seriesRow.Axis)
                {
                    case @"Left":
                        series.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                        break;
                    case @"Right":
                        series.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                        break;
                    // A custom axis always means the chart's first custom axis.
                    case "Custom":
                        series.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
                        series.CustomVertAxis = displayTChart.TChart.Axes.Custom[0];
                        break;
                }
                //
                //Tool Tip!!!!
                //
                if (!seriesRow.IsNull("ShowToolTip") && seriesRow.ShowToolTip)
                {
                    // Adds a MarksTip showing X and Y values that appears with no mouse delay and
                    // stays up for int.MaxValue milliseconds.
                    Steema.TeeChart.Tools.MarksTip mt = new Steema.TeeChart.Tools.MarksTip();
                    mt.Series = series;
                    mt.Style = Steema.TeeChart.Styles.MarksStyles.XY;
                    series.Chart.Tools.Add(mt);
                    mt.HideDelay = int.MaxValue;
                    mt.MouseDelay = 0;
                }
            }
            else
            {
                // In find mode the first series whose title matches is returned, or null if none
                // matches.
                for (int i = 0; i < displayTChart.TChart.Series.Count; i++)
                {
                    if (displayTChart.TChart.Series[i].Title == seriesRow.Title)
                    {
                        series = displayTChart.TChart.Series[i];
                        break;
                    }
                }
            }

            return series;
        }

        /// <summary>
        /// Rebuilds the chart from its config row with default settings and current thresholds,
        /// rebinds its data, then runs the chart-changed handler so the defaults replace the cached
        /// settings and are saved.
        /// </summary>
        private void resetTChart(DisplayTChart displayTChart)
        {
            // Resets the chart hierarchically from the _config object by recreating its series etc.
            displayTChart.resetTChart(displayTChart.ChartsRow, GetDefaultChartSettings(), _PriceThresholds);

            // recreate the data sources
            CreateOrRebindSeries(displayTChart, timeSpanCheckers, new EventHandler(threadSafe_timeSpanValueChecker_CurrentDataChanged));

            // mark this chart as having been changed, for persisting settings to the dictionary.
            displayTChart_ChartChanged(displayTChart, new EventArgs());
        }

        /// <summary>
        /// Resize child controls
        /// </summary>
        /// <param name="levent"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Only direct children of this control are resized here; deeper levels are reached
            // through the Resize events hooked in LoadPages.
            base.OnLayout(levent);
            foreach (Control _control in this.Controls)
            {
                resizeControl(_control);
            }
        }

        /// <summary>
        /// Method:		
        ///     <c>_Control_Resize</c>
        /// Params:		
        ///     <c>sender</c> - <see cref="object"/> the object that raised the event
        ///     <c>e</c> - <see cref="EventArgs"/> event arguments
        /// Description:	
        ///     Resize the child controls of the resized control
        /// </summary>
        private void _Control_Resize(Object sender, EventArgs e)
        {
            // Sizes the children of the page or control that was resized, so relative sizes follow
            // the parent's new client area.
            if (sender is Control)
            {
                Control _control = (Control)sender;
                foreach (Control control in _control.Controls)
                    resizeControl(control);
            }
        }

        /// <summary>
        /// Method:		
        ///     <c>resizeControl</c>
        /// Params:		
        ///     <c>_control</c> - <see cref="Control"/> control
        /// Description:	
        ///     Resize the control
        /// </summary>
        private void resizeControl(Control _control)
        {
            // Only controls built from config rows are sized. With RelativeSize the row values are
            // percentages of the parent's client size, otherwise they are pixels. Docked controls
            // get only the dimension docking leaves free (height for Top and Bottom, width for
            // Left and Right), and Fill is left alone.
            if (_control.Tag is DisplayPluginConfig.ControlsRow)
            {
                DisplayPluginConfig.ControlsRow row = (DisplayPluginConfig.ControlsRow)_control.Tag;
                if (row.RelativeSize)
                {
                    // Relative sizing needs a parent to measure against; a control without one
                    // keeps its size.
                    if (_control.Parent != null)
                        switch (_control.Dock)
                        {
                            case DockStyle.None:
                                _control.Left = (int)(_control.Parent.ClientSize.Width * (row.Left / 100));
                                _control.Top = (int)(_control.Parent.ClientSize.Height * (row.Top / 100));
                                _control.Width = (int)(_control.Parent.ClientSize.Width * (row.Width / 100));
                                _control.Height = (int)(_control.Parent.ClientSize.Height * (row.Height / 100));
                                break;
                            case DockStyle.Bottom:
                                _control.Height = (int)(_control.Parent.ClientSize.Height * (row.Height / 100));
                                break;
                            case DockStyle.Left:
                                _control.Width = (int)(_control.Parent.ClientSize.Width * (row.Width / 100));
                                break;
                            case DockStyle.Right:
                                _control.Width = (int)(_control.Parent.ClientSize.Width * (row.Width / 100));
                                break;
                            case DockStyle.Top:
                                _control.Height = (int)(_control.Parent.ClientSize.Height * (row.Height / 100));
                                break;
                        }
                }
                else
                {
                    switch (_control.Dock)
                    {
                        case DockStyle.None:
                            _control.Left = (int)row.Left;
                            _control.Top = (int)row.Top;
                            _control.Width = (int)row.Width;
                            _control.Height = (int)row.Height;
                            break;
                        case DockStyle.Bottom:
                            _control.Height = (int)row.Height;
                            break;
                        case DockStyle.Left:
                            _control.Width = (int)row.Width;
                            break;
                        case DockStyle.Right:
                            _control.Width = (int)row.Width;
                            break;
                        case DockStyle.Top:
                            _control.Height = (int)row.Height;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Method:		
        ///     <c>CreateOrRebindSeries</c>
        /// Params:		
        ///     <c>chart</c> - <see cref="DisplayTChart"/> Chart that holds the series
        ///     <c>timeSpanValueCheckers</c> - the time span value checkers by id
        ///     <c>timeSpanValueCheckerHandler</c> - handler for data changes
        /// Description:	
        ///     Creates or finds the series of a given chart and binds them to their data.
        /// </summary>
        private void CreateOrRebindSeries(DisplayTChart chart, Hashtable timeSpanValueCheckers, EventHandler timeSpanValueCheckerHandler)
        {
            // For each series row of the chart, creates the series if the chart has not made its
            // series yet, or finds the existing one by title, then sets its value format and
            // subscribes the UI-thread handler to the checker's data event.
            Steema.TeeChart.Styles.Series series;
            TimeSpanValueChecker tsvc;
            foreach (DisplayPluginConfig.SeriesRow seriesRow in chart.ChartsRow.GetSeriesRows())
            {
                series = ConfigureSeries(chart, seriesRow, !chart.SeriesAlreadyCreated);
                if (series != null)
                {
                    tsvc = (TimeSpanValueChecker)timeSpanValueCheckers[seriesRow.TimeSpanValueCheckerId];
                    series.ValueFormat = tsvc.Format;
                    tsvc.CurrentDataChanged += timeSpanValueCheckerHandler;
                    // handle current data if timeSpanChecker has already been populated with data.
                    threadSafe_timeSpanValueChecker_CurrentDataChanged(tsvc, null);
                }
            }
        }

        /// <summary>
        /// Event signature for series being rebound.
        /// </summary>
        private delegate void timeSpanValueChecker_CurrentDataChangedDelegate(Object sender, EventArgs e);
    }
}
