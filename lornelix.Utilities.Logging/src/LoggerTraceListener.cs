/*
 * Trace listener that turns each Write or WriteLine call into its own Information entry through
 * Logger, so a Write followed by a WriteLine yields two entries.
 */
using System.Diagnostics;

namespace lornelix.Utilities.Logging
{
    #region LoggerTraceListener
    public class LoggerTraceListener : TraceListener
    {
        public LoggerTraceListener() : base()
        { }

        public LoggerTraceListener(string name) : this()
        {
            this.Name = name;
        }

        public override void Write(string message)
        {
            Logger.Log(message,false);
        }

        public override void WriteLine(string message)
        {
            Logger.Log(message, false);
        }
    }
    #endregion

}
