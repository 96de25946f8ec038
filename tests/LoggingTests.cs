/*
 * Tests the static Logger: a message reaching the day's log file, a failed write raising
 * LoggingErrorExperienced, Trace output forwarded by LoggerTraceListener, and SetLoggerType's
 * choice of inner logger. Each test polls for its result, because the write is not seen at once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;
using lornelix.Utilities.Logging;

namespace lornelix.Tests
{
	public class LoggingTests
	{
		/// <summary>
		/// Polls every 100 ms, up to 50 times (about 5 s), and returns quietly on timeout so the
		/// assertion that follows reports the failure.
		/// </summary>
		private static void WaitForLog(string message)
		{
			for (int i = 0; i < 50 && !Logger.GetCurrentLog().Contains(message); i++)
				Thread.Sleep(100);
		}

		[Fact]
		public void LogWritesTheMessageIntoTheDaysLogFile()
		{
			string message = "Test message " + Guid.NewGuid();
			Logger.Log(message, LogPriority.Warning);

			WaitForLog(message);
			Assert.Contains(message, Logger.GetCurrentLog());
			Assert.Contains(DateTime.Today.ToString("yyyyMMdd") + "_", Logger.PrintLogFileAndReturnLocation());

			// A write that fails is reported
			TextLogger logger = (TextLogger)Logger.InnerLogger;
			string directory = logger.LogFileDirectory, failed = null;
			EventHandler<LoggingErrorEventArgs> handler = delegate(object sender, LoggingErrorEventArgs e) { failed = e.LogMessage; };
			Logger.LoggingErrorExperienced += handler;
			// A directory under the temp path that was never created, so the next write fails; the
			// finally block restores the directory and handler for later tests.
			logger.LogFileDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			try
			{
				Logger.Log(message, LogPriority.Warning);
				for (int i = 0; i < 50 && failed == null; i++)
					Thread.Sleep(100);
			}
			finally
			{
				logger.LogFileDirectory = directory;
				Logger.LoggingErrorExperienced -= handler;
			}
			Assert.Equal(message, failed);
		}

		[Fact]
		public void TheTraceListenerLogsTraceLines()
		{
			string message = "Traced " + Guid.NewGuid();
			LoggerTraceListener listener = new LoggerTraceListener("Logger");
			Trace.Listeners.Add(listener);
			try
			{
				Trace.WriteLine(message);
			}
			finally
			{
				Trace.Listeners.Remove(listener);
			}
			WaitForLog(message);
			Assert.Contains(message, Logger.GetCurrentLog());
		}

		[Fact]
		public void SetLoggerTypeChoosesTheLoggerAndFallsBackToTheDefault()
		{
			// A type that is not a logger and a name that matches no type both leave DefaultLogger
			// in place.
			Logger.SetLoggerType("System.String");
			Assert.Equal("DefaultLogger", Logger.InnerLogger.GetType().Name);
			Logger.SetLoggerType("No.Such.Logger");
			Assert.Equal("DefaultLogger", Logger.InnerLogger.GetType().Name);

			// TextLogged is raised with the logged text, which the handler keeps for the
			// assertion.
			Logger.SetLoggerType("lornelix.Utilities.Logging.TextWithTextLoggedEventLogger");
			string logged = null;
			((TextWithTextLoggedEventLogger)Logger.InnerLogger).TextLogged += delegate(object sender, TextLoggedEventArgs e) { logged = e.Text; };
			Logger.Log("Event text", LogPriority.Error);
			for (int i = 0; i < 50 && logged == null; i++)
				Thread.Sleep(100);
			Assert.Contains("Event text", logged);
		}
	}
}
