/*
 * Base for concrete loggers: it serialises each entry through a per-instance mutex, reports
 * failures in the concrete write through an event, and chooses and builds the concrete logger type
 * by reflection. Notes produced before any logger exists collect in a static list, and a concrete
 * constructor calls writeOutPreLogs to write them once its output is ready. Each instance also
 * subscribes to the AppDomain's unhandled-exception, process-exit and unload events and logs them
 * through Log.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;

namespace lornelix.Utilities.Logging
{
    public abstract class InnerLogger
    {
        /// <summary>
        /// Static and shared by every instance; filled by the static constructor and by the
        /// type-selection fallbacks before a concrete logger can write.
        /// </summary>
        private static List<string> preLoggerLogs = new List<string>();
        /// <summary>
        /// Serialises Log calls on this instance only; a Mutex is owned by the thread that takes
        /// it.
        /// </summary>
        private Mutex logMutex = new Mutex();

        static InnerLogger()
        {
            preLoggerLogs.Add("Logger begining initialisation");
        }

        /// <summary>
        /// Runs before the derived constructor body, so these handlers are attached before the
        /// derived logger has set up its output.
        /// </summary>
        protected InnerLogger()
        {
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
            AppDomain.CurrentDomain.DomainUnload += new EventHandler(CurrentDomain_DomainUnload);
        }

        /// <summary>
        /// The derived constructor must call this once LogMessage can write; it replays every
        /// queued note, then writes the concrete type's name.
        /// </summary>
        protected void writeOutPreLogs()
        {
            foreach (string log in preLoggerLogs)
            {
                this.Log(new LogMessage(LogPriority.Information, log));
            }
            this.Log(new LogMessage(LogPriority.Information, "Logger has been created. (" + this.GetType().ToString() + ")"));
        }

        #region Logging

        private void CurrentDomain_DomainUnload(object sender, EventArgs e)
        {
            this.Log(new LogMessage(LogPriority.Information, "The Logger's AppDomain is being unloaded"));
        }
        private void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            this.Log(new LogMessage(LogPriority.Information, "The Logger's AppDomain's Main Process is exiting"));
        }
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            this.Log(new LogMessage(LogPriority.Critical, (Exception)e.ExceptionObject));
        }

        /// <summary>
        /// Used by the Logger Class to synchronize the (concrete) Log Methods
        /// </summary>
        public void Log(LogMessage message)
        {
            // Concrete LogMessage implementations never run concurrently on one instance; any
            // exception they throw goes to LoggingErrorOccured instead of the caller, and the
            // finally releases the mutex in every case.
            logMutex.WaitOne();
            try
            {
                this.LogMessage(message);
            }
            catch (Exception e)
            {
                doLoggingErrorOccured(message, e);
            }
            finally
            {
                logMutex.ReleaseMutex();
            }
        }

        #region Abstract Methods

        /// <summary>
        /// Concrete implementation should actually log to what they represent.
        /// File -> Text File
        /// </summary>
        public abstract void LogMessage(LogMessage message);
        /// <summary>
        /// TextLogger returns the text of its current log file.
        /// </summary>
        public abstract string CurrentLog();

        /// <summary>
        /// Should print the current log to a file location, and return that file location
        /// </summary>
        public abstract string PrintLogAndReturnFile();
        #endregion

        #endregion

        #region Fault + loggingerrorexperienced

        #region LoggingErrorExperienced

        public event EventHandler<LoggingErrorEventArgs> LoggingErrorOccured;

        /// <summary>
        /// Does nothing without subscribers. The event args carry the logged exception's type name
        /// when the message holds an exception, otherwise the message text, together with the
        /// exception thrown while logging.
        /// </summary>
        private void doLoggingErrorOccured(LogMessage message, Exception exception)
        {
            if (LoggingErrorOccured != null)
            {
                LoggingErrorEventArgs e;
                if (message.Exception != null)
                {
                    e = new LoggingErrorEventArgs(message.Exception, exception);
                }
                else
                {
                    e = new LoggingErrorEventArgs(message.Message, exception);
                }
                LoggingErrorOccured(this, e);
            }
        }

        #endregion

        #endregion

        #region Not Logging

        /// <summary>
        /// Falls back to DefaultLogger when the type is null or does not derive from InnerLogger,
        /// recording a note that the new logger will write out. The chosen type needs a public
        /// parameterless constructor, because GetConstructor with EmptyTypes finds only that one.
        /// </summary>
        private static InnerLogger GetLoggerFromType(Type loggerType)
        {
            if (loggerType == null || !loggerType.IsSubclassOf(typeof(InnerLogger)))
            {
                preLoggerLogs.Add((loggerType == null ? "The named type was not found and" : loggerType.ToString()) + " is not a type of logger. (Will load default logger instead)");
                loggerType = typeof(DefaultLogger);
            }
            ConstructorInfo ctorInfo = loggerType.GetConstructor(System.Type.EmptyTypes);
            return (InnerLogger)ctorInfo.Invoke(null);
        }

        public static InnerLogger GetConcreteLogger()
        {
            Type logType;
            try
            {
                // The "Logger" appSetting names the type. Type.GetType returns null for a name it
                // cannot resolve, and GetLoggerFromType turns that into the default. A missing or
                // empty setting selects DefaultLogger directly, and a failure while reading
                // configuration is noted and also gives the default.
                string loggerType = System.Configuration.ConfigurationManager.AppSettings.Get("Logger");
                if (loggerType != null && loggerType != string.Empty)
                {
                    logType = Type.GetType(loggerType);
                }
                else
                {
                    logType = typeof(DefaultLogger);
                }
            }
            catch (Exception e)
            {
                preLoggerLogs.Add("Could not get logger type. Exception: " + e.GetType().ToString() + ", " + e.Message + " (Will load default logger instead)");
                logType = typeof(DefaultLogger);
            }
            return GetLoggerFromType(logType);
        }

        /// <summary>
        /// Reads no configuration; an unresolved name falls back to DefaultLogger through
        /// GetLoggerFromType.
        /// </summary>
        public static InnerLogger GetConcreteLogger(string loggerName)
        {
            return GetLoggerFromType(Type.GetType(loggerName));
        }

        #endregion
    }
}
