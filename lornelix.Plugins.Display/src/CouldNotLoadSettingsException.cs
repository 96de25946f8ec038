/*
 * Exception type for settings that cannot be loaded, carrying a message and optionally the
 * underlying cause.
 */
using System;

namespace lornelix.Plugins.Display
{
    public class CouldNotLoadSettingsException : ApplicationException
    {
        public CouldNotLoadSettingsException(string message, Exception innerException) : base(message, innerException) { }
        public CouldNotLoadSettingsException(string message) : base(message) { }
    }
}
