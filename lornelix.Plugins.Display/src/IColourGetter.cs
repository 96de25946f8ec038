/*
 * Turns a numeric value into a Color and raises Changed for its subscribers.
 */
#region Auto-generated usings

using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Xml.Serialization;
using lornelix.Plugins;

#endregion

namespace lornelix.Plugins.Display
{
    public interface IColourGetter
    {
        event EventHandler Changed;
        Color GetColour(double valueToScale);
    }
}
