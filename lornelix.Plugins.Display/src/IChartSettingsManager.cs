/*
 * Declares how chart settings are fetched per chart for editing and applied back. It also declares
 * how they are loaded from or saved to a state file path, keyed by string rather than by
 * ChartInfo.
 */
#region Auto-generated usings

using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using lornelix.Plugins;

#endregion

namespace lornelix.Plugins.Display
{
    internal interface IChartSettingsManager
    {
        Dictionary<ChartInfo, ChartSettings> GetEditableChartSettings();
        void ApplyChartSettings(Dictionary<ChartInfo, ChartSettings> chartToChartSettingsMappings);
        Dictionary<string, ChartSettings> LoadChartSettingsFromDisk(string pathToStateFile);
        void SaveChartSettingsToDisk(string pathToStateFile, Dictionary<string, ChartSettings> chartToChartSettingsMappings);
    }
}
