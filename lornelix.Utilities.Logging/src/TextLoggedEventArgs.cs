/*
 * Carries the formatted line for TextLogged. Text is settable, and all handlers share one
 * instance, so a handler can change what later handlers see.
 */
using System;

namespace lornelix.Utilities.Logging
{
    public class TextLoggedEventArgs : EventArgs
    {
        private string _Text;

        public TextLoggedEventArgs(string textLogged)
        {
            _Text = textLogged;
        }

        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }
    }
}
