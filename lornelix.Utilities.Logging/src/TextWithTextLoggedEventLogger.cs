/*
 * TextLogger that raises TextLogged with the same formatted line after each entry is written. The
 * line is rebuilt after the write, so its timestamp is taken again. Handlers run inside
 * InnerLogger.Log's mutex, and an exception they throw is reported as a logging error.
 */
using System;

namespace lornelix.Utilities.Logging
{
    public class TextWithTextLoggedEventLogger : TextLogger
    {
        public TextWithTextLoggedEventLogger() : base()
        {
        }

        public event EventHandler<TextLoggedEventArgs> TextLogged;

        private void DoTextLoggedEvent(string textLogged)
        {
            if (TextLogged != null)
            {
                TextLogged(this, new TextLoggedEventArgs(textLogged));
            }
        }

        public override void LogMessage(LogMessage lmessage)
        {
            base.LogMessage(lmessage);
            string textLogged;
            if (lmessage.Exception == null)
            {
                textLogged = this.CreateTextToWrite(lmessage.Message, lmessage.Priority, lmessage.ThreadID);
            }
            else
            {
                textLogged = this.CreateTextToWrite(lmessage.Exception, lmessage.Priority, lmessage.ThreadID);
            }

            DoTextLoggedEvent(textLogged);
        }
    }
}
