/*
 * Declares ISetting, whose items expose a string ID, and SettingsState, which marks an item's edit
 * status.
 */
#region Auto-generated usings

using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using lornelix.Plugins;

#endregion

namespace lornelix.Plugins.Display
{
    public interface ISetting
    {
        String GetID();
    }

    public enum SettingsState
    {
        New,
        Modified,
        Unchanged,
        Deleted
    }
}
