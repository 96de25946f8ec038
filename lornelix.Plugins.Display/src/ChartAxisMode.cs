/*
 * Lists the two ways a chart axis can be set: automatic or static.
 */
#region Auto-generated usings

using System.Data.SqlClient;
using System.Xml.Serialization;
using lornelix.Plugins;

#endregion

namespace lornelix.Plugins.Display
{
    public enum ChartAxisMode
    {
        Automatic,
        Static
    }
}
