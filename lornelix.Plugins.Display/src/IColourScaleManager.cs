/*
 * Declares how colour scales are listed for editing, how an edited list is applied, how a colour
 * getter is looked up by scale ID, and how the scales are saved and loaded.
 */
#region Auto-generated usings

using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using lornelix.Plugins;

#endregion

namespace lornelix.Plugins.Display
{
    public interface IColourScaleManager
    {
        List<ColourScale> GetEditableColourScales();
        void ApplyEditedColourScales(List<ColourScale> editedScales);
        IColourGetter GetColourScale(string scaleID);
        void SaveColourScales();
        void LoadColourScales();
    }
}
