using System;

namespace lornelix.Plugins.Display
{
    /// <summary>
    /// Signals that settings could not be saved, carrying the underlying cause.
    /// </summary>
    public class CouldNotSaveSettingsException : ApplicationException
    {
        public CouldNotSaveSettingsException(string message, Exception innerException) : base(message, innerException) { }
    }
}
