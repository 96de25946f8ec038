/*
 * Static entry point for the rest of the program. Its static constructor builds the configured
 * concrete logger and forwards that logger's error event. Each Log overload wraps the text or
 * exception in a LogMessage on the caller's thread and hands it asynchronously to the logger's
 * synchronised Log, so callers do not wait for file I/O. Failures thrown while queuing and
 * failures the inner logger reports both surface through LoggingErrorExperienced.
 */
using System;

namespace lornelix.Utilities.Logging
{
    /// <summary>
    /// TextLogger writes the member's name into each text entry.
    /// </summary>
    public enum LogPriority
    {
        Information,
        Warning,
        Error,
        Critical
    }

    public static class Logger
    {
        /// <summary>
        /// SetLoggerType replaces this instance; every method here goes through whichever instance
        /// is current.
        /// </summary>
        private static InnerLogger innerLogger;

        static Logger()
        {
            innerLogger = lornelix.Utilities.Logging.InnerLogger.GetConcreteLogger();
            innerLogger.LoggingErrorOccured += new EventHandler<LoggingErrorEventArgs>(innerLogger_LoggingErrorOccured);
        }

        public static InnerLogger InnerLogger
        {
            get { return innerLogger; }
        }

        public static void Log(string message)
        {
            Log(message, LogPriority.Information, true);
        }

        public static void Log(string message, bool writeToDebug)
        {
            Log(message, LogPriority.Information, writeToDebug);
        }

        public static void Log(string message, LogPriority priority)
        {
            Log(message, priority, true);
        }

        /// <summary>
        /// The lock and the makeLogs check cover only creating and queuing the message, and the
        /// write itself runs on another thread under InnerLogger's mutex. When MakeLogs is false,
        /// the message is dropped.
        /// </summary>
        public static void Log(string message, LogPriority priority, bool writeToDebug)
        {
            try
            {
                lock (logLock)
                {
                    if (makeLogs)
                    {
                        LogMessage(new LogMessage(priority, message));
                    }
                }
            }
            catch (Exception exc)
            {
                doLoggingErrorExperienced(message, exc);
            }
        }

        /// <summary>
        /// Exceptions default to Error priority, while text defaults to Information.
        /// </summary>
        public static void Log(Exception ex)
        {
            Log(ex, LogPriority.Error);
        }

        public static void Log(Exception ex, LogPriority priority)
        {
            try
            {
                lock (logLock)
                {
                    if (makeLogs)
                    {
                        LogMessage(new LogMessage(priority, ex));
                    }
                }
            }
            catch (Exception exc)
            {
                doLoggingErrorExperienced(ex, exc);
            }
        }

        private delegate void LogMessageDelegate(LogMessage message);

        /// <summary>
        /// BeginInvoke runs InnerLogger.Log on a thread-pool thread and returns at once. No result
        /// is collected, so errors in the write reach callers only through the forwarded
        /// LoggingErrorOccured event.
        /// </summary>
        private static void LogMessage(LogMessage message)
        {
            LogMessageDelegate del = new LogMessageDelegate(innerLogger.Log);
            del.BeginInvoke(message, null, null);
        }

        private static bool makeLogs = true;

        public static bool MakeLogs
        {
            get { return makeLogs; }
            set { makeLogs = value; }
        }

        private static readonly object logLock = new object();
        
        /// <summary>
        /// Takes logLock, which orders this call only against queuing in Log, then returns the
        /// inner logger's CurrentLog.
        /// </summary>
        public static string GetCurrentLog()
        {
            string log;

            lock (logLock)
            {
                log = innerLogger.CurrentLog();
            }
            return log;
        }

        public static string PrintLogFileAndReturnLocation()
        {
            return innerLogger.PrintLogAndReturnFile();
        }

        /// <summary>
        /// Raised with a null sender. It comes from the calling thread when queuing fails and from
        /// the writing thread when the inner logger reports an error.
        /// </summary>
        public static event EventHandler<LoggingErrorEventArgs> LoggingErrorExperienced;

        private static void doLoggingErrorExperienced(string logMessage, Exception loggingException)
        {
            if (LoggingErrorExperienced != null)
            {
                LoggingErrorExperienced(null, new LoggingErrorEventArgs(logMessage, loggingException));
            }
        }

        private static void doLoggingErrorExperienced(Exception logException, Exception loggingException)
        {
            if (LoggingErrorExperienced != null)
            {
                LoggingErrorExperienced(null, new LoggingErrorEventArgs(logException, loggingException));
            }
        }

        /// <summary>
        /// Builds an instance of the named type, or DefaultLogger if the name cannot be resolved,
        /// and subscribes to its error event. Entries already queued are bound to the previous
        /// instance and are written there.
        /// </summary>
        public static void SetLoggerType(string loggerType)
        {
            innerLogger = lornelix.Utilities.Logging.InnerLogger.GetConcreteLogger(loggerType);
            innerLogger.LoggingErrorOccured += new EventHandler<LoggingErrorEventArgs>(innerLogger_LoggingErrorOccured);
        }

        #region innerLogger.LoggingErrorOccured

        private static void innerLogger_LoggingErrorOccured(object sender, LoggingErrorEventArgs e)
        {
            doLoggingErrorExperienced(e.LogMessage, e.LoggingException);
        }
        #endregion

    }
}
