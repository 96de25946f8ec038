/*
 * Describes a failed logging attempt: the exception thrown while logging and a text naming what
 * was being logged. For an exception entry, that text is only the exception's type name, such as
 * System.IO.IOException.
 */
using System;

namespace lornelix.Utilities.Logging
{
    #region LoggingErrorEventArgs
    public class LoggingErrorEventArgs :EventArgs
    {
        Exception loggingException;

        public Exception LoggingException
        {
            get { return loggingException; }
        }
        string logMessage;

        public string LogMessage
        {
            get { return logMessage; }
        }
        public LoggingErrorEventArgs(string logMessage, Exception loggingException)
        {
            this.logMessage = logMessage;
            this.loggingException = loggingException;
        }

        public LoggingErrorEventArgs(Exception logException, Exception loggingException) : this(logException.GetType().ToString(), loggingException)
        {
        }
    }
    #endregion
}
