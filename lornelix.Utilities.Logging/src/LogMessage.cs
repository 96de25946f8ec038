/*
 * Value type that carries one log entry: its text or exception, its priority, and the managed ID
 * of the thread that created it. The short constructors capture the creating thread's ID, so the
 * recorded ID belongs to the caller even when the entry is written later on another thread.
 */
using System;
using System.Threading;

namespace lornelix.Utilities.Logging
{
    public struct LogMessage
    {
        public string Message
        {
            get;
            set;
        }
        public Exception Exception
        {
            get;
            set;
        }
        public LogPriority Priority
        {
            get;
            set;
        }
        public int ThreadID
        {
            get;
            set;
        }
        public LogMessage(LogPriority priority, Exception exception) : this(priority, "", exception, Thread.CurrentThread.ManagedThreadId)
        {
        }
        public LogMessage(LogPriority priority, string message) : this(priority, message, null, Thread.CurrentThread.ManagedThreadId)
        {
        }
        public LogMessage(LogPriority priority, string message, Exception exception, int threadID) : this()
        {
            Priority = priority;
            Message = message;
            Exception = exception;
            ThreadID = threadID;
        }
    }
}
