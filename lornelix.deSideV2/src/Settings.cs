/*
 * Keeps the application's persisted preferences (proxy and timeout options, window placement,
 * selected plugin name and a keyed bag of general values) in one static SettingsState, which is
 * read from and written to a SOAP-serialized file in the user's application data area. Load must
 * run first: it creates the state and tries to replace it from the file. Save writes the whole
 * state back, and every accessor reads or writes that shared state in between.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;

namespace lornelix.deSideV2 {
    internal sealed class Settings {
        private Settings() {
        }
        /// <summary>
        /// Only the first call does any work. It returns true when the file existed and
        /// deserialized, and false otherwise, including on every later call. If reading fails, the
        /// fresh default state created below is kept, so the program runs with defaults.
        /// </summary>
        internal static bool Load() {
            if (!isLoaded) {
                isLoaded = true;
                state = new SettingsState();
                if (File.Exists(stateLocalPath)) {
                    try {
                        using (Stream stream = File.Open(stateLocalPath, FileMode.Open)) {
                            SoapFormatter formatter = new SoapFormatter();
                            // Simple style records type names without full assembly version
                            // details, and Save uses the same setting for writing.
                            formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                            state = (SettingsState)formatter.Deserialize(stream);
                            return true;
                        }
                    } catch (System.Exception ex) {
                        ex.ToString();
                    }
                }
            }
            return false;
        }
        internal static void Save() {
            CheckLoaded();
            // FileMode.Create truncates any existing file, so each save replaces the file with the
            // full current state.
            using (Stream stream = File.Open(stateLocalPath, FileMode.Create)) {
                SoapFormatter formatter = new SoapFormatter();
                formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                formatter.Serialize(stream, state);
            }
        }
        /// <summary>
        /// This guard is used only by Save. The property accessors do not check, and before Load
        /// the state is null.
        /// </summary>
        private static void CheckLoaded() {
            if (!isLoaded) {
                throw new System.MethodAccessException("Settings not loaded yet.  Please call Load()");
            }
        }
        /// <summary>
        /// Setters compare before assigning, so an equal value leaves the state untouched. Changes
        /// stay in memory until Save is called.
        /// </summary>
        internal static string HttpSettings {
            get { return state.HttpSettings; }
            set {
                if (state.HttpSettings != value) {
                    state.HttpSettings = value;
                }
            }
        }
        internal static bool UseSystemSettings {
            get { return state.UseSystemSettings; }
            set {
                if (state.UseSystemSettings != value) {
                    state.UseSystemSettings = value;
                }
            }
        }
        internal static WebProxy CustomProxy {
            get { return state.CustomProxy; }
            set {
                if (state.CustomProxy != value) {
                    state.CustomProxy = value;
                }
            }
        }
        internal static bool UseCustomProxy {
            get { return state.UseCustomProxy; }
            set {
                if (state.UseCustomProxy != value) {
                    state.UseCustomProxy = value;
                }
            }
        }
        internal static bool UseAutoProxyScript {
            get { return state.UseAutoProxyScript; }
            set {
                if (state.UseAutoProxyScript != value) {
                    state.UseAutoProxyScript = value;
                }
            }
        }
        internal static string AutoProxyScript {
            get { return state.AutoProxyScript; }
            set {
                if (state.AutoProxyScript != value) {
                    state.AutoProxyScript = value;
                }
            }
        }
        internal static int Timeout {
            get { return state.Timeout; }
            set {
                if (state.Timeout != value) {
                    state.Timeout = value;
                }
            }
        }
        internal static System.Drawing.Rectangle DesktopBounds {
            get { return state.DesktopBounds; }
            set {
                if (state.DesktopBounds != value) {
                    state.DesktopBounds = value;
                }
            }
        }
        internal static System.Windows.Forms.FormWindowState WindowState {
            get { return state.WindowState; }
            set {
                if (state.WindowState != value) {
                    state.WindowState = value;
                }
            }
        }
        internal static string SelectedPluginName {
            get { return state.SelectedPluginName; }
            set {
                if (state.SelectedPluginName != value) {
                    state.SelectedPluginName = value;
                }
            }
        }
        /// <summary>
        /// Returns null for a name never set, which a caller cannot tell apart from a stored null
        /// value.
        /// </summary>
        internal static object GetSetting(string settingName) {
            if (state.GeneralSettings.Contains(settingName)) {
                return state.GeneralSettings[settingName];
            }
            return null;
        }
        /// <summary>
        /// Checking Contains first makes a repeated name overwrite its value instead of reaching
        /// Add.
        /// </summary>
        internal static void SetSetting(string settingName, object settingValue) {
            if (state.GeneralSettings.Contains(settingName)) {
                state.GeneralSettings[settingName] = settingValue;
            } else {
                state.GeneralSettings.Add(settingName, settingValue);
            }
        }
        private const string STATE_FILENAME = @"FrameworkSettings.xml";
        /// <summary>
        /// UserAppDataPath in Windows Forms ends in a per-version folder. Taking its parent places
        /// FrameworkSettings.xml one level up, so every version of the product reads the same file.
        /// </summary>
        private static string stateLocalPath = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, STATE_FILENAME);
        private static SettingsState state = null;
        private static bool isLoaded = false;
    }
}
