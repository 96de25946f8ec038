using System.Drawing;

namespace lornelix.Plugins.Display.Properties
{
    /// <summary>
    /// The plugin's strings and images.
    /// </summary>
    internal class Resources
    {
        internal static string FORMAT_ERROR_LOADING_LOCAL_SETTINGS
        {
            get { return "Your locally saved display settings could not be loaded, so the defaults are used.\r\n\r\n{0}"; }
        }

        internal static string FORMAT_ERROR_SAVING_LOCAL_SETTINGS
        {
            get { return "Your display settings could not be saved locally.\r\n\r\n{0}"; }
        }

        internal static string ERROR_DUPLICATE_THRESHOLD_NAME
        {
            get { return "A Price Threshold with this name already exists. Please choose another name."; }
        }

        /// <summary>
        /// The colour scale strip shown beside the Min and Max boxes (blank placeholder art).
        /// </summary>
        internal static Bitmap ColourScale
        {
            get { return new Bitmap(350, 20); }
        }
    }
}
