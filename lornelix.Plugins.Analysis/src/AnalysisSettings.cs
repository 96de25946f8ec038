/*
 * Keeps the plug-in's settings in one static AnalysisSettingsState, which Load reads from a SOAP
 * file and Save writes to it, and which the static properties expose field by field. Setters
 * change only memory, so a change lasts only if Save runs afterwards. Before Load, or after a
 * failed read, the properties give a fresh state's defaults.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// The analysis settings, kept in AnalysisSettings.xml beside the host's own settings files
	/// (the host backs it up). The values live in an AnalysisSettingsState.
	/// </summary>
	public sealed class AnalysisSettings
	{
		private const string STATE_FILENAME = @"AnalysisSettings.xml";
		/// <summary>
		/// UserAppDataPath ends in a product version folder, so taking its parent keeps the file
		/// outside that version folder.
		/// </summary>
		private static string stateLocalPath = Path.Combine(Directory.GetParent(Application.UserAppDataPath).FullName, STATE_FILENAME);
		private static AnalysisSettingsState state = new AnalysisSettingsState();

		private AnalysisSettings()
		{
		}

		/// <summary>
		/// Reads the saved settings; a missing or unreadable file leaves the defaults.
		/// </summary>
		public static void Load()
		{
			// Resetting first means a missing file gives defaults instead of the state left by an
			// earlier call.
			state = new AnalysisSettingsState();
			if (File.Exists(stateLocalPath))
			{
				try
				{
					using (Stream stream = File.Open(stateLocalPath, FileMode.Open))
					{
						SoapFormatter formatter = new SoapFormatter();
						// Simple style matches assemblies by name only, so a file written by a
						// different assembly version still loads.
						formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
						state = (AnalysisSettingsState)formatter.Deserialize(stream);
					}
				}
				catch (Exception)
				{
					state = new AnalysisSettingsState();
				}
			}
		}

		public static void Save()
		{
			// Create truncates any existing file, and an I/O or serialization error here is not
			// caught, so it reaches the caller.
			using (Stream stream = File.Open(stateLocalPath, FileMode.Create))
			{
				SoapFormatter formatter = new SoapFormatter();
				formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
				formatter.Serialize(stream, state);
			}
		}

		public static bool ShowDataWarnings
		{
			get { return state.ShowDataWarnings; }
			set { state.ShowDataWarnings = value; }
		}

		public static string SelectedAnalyserName
		{
			get { return state.SelectedAnalyserName; }
			set { state.SelectedAnalyserName = value; }
		}

		public static bool PriceCurtailViewContract
		{
			get { return state.PriceCurtailViewContract; }
			set { state.PriceCurtailViewContract = value; }
		}

		public static bool PriceCurtailViewRollingAverage
		{
			get { return state.PriceCurtailViewRollingAverage; }
			set { state.PriceCurtailViewRollingAverage = value; }
		}

		public static bool TimeCurtailViewContract
		{
			get { return state.TimeCurtailViewContract; }
			set { state.TimeCurtailViewContract = value; }
		}

		public static bool TimeCurtailViewRollingAverage
		{
			get { return state.TimeCurtailViewRollingAverage; }
			set { state.TimeCurtailViewRollingAverage = value; }
		}

		public static bool PlanningViewAsArea
		{
			get { return state.PlanningViewAsArea; }
			set { state.PlanningViewAsArea = value; }
		}
	}
}
