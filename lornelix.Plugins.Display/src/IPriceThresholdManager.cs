/*
 * Declares how price thresholds are listed for editing, how an edited list is applied back, and
 * how the thresholds are saved and loaded.
 */
#region Auto-generated usings

using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using lornelix.Plugins;

#endregion

namespace lornelix.Plugins.Display
{
    public interface IPriceThresholdManager
    {
        List<PriceThreshold> GetEditablePriceThresholds();
        void ApplyEditedPriceThresholds(List<PriceThreshold> editedThresholds);
        void SavePriceThresholds();
        void LoadPriceThresholds();
    }
}
