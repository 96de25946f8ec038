using System;
using System.Threading;
using Xunit;
using lornelix.Utilities.Logging;

namespace lornelix.Tests
{
	public class LoggingTests
	{
		[Fact]
		public void LogWritesTheMessageIntoTheDaysLogFile()
		{
			string message = "Test message " + Guid.NewGuid();
			Logger.Log(message, LogPriority.Warning);

			for (int i = 0; i < 50 && !Logger.GetCurrentLog().Contains(message); i++)
				Thread.Sleep(100);
			Assert.Contains(message, Logger.GetCurrentLog());
			Assert.Contains(DateTime.Today.ToString("yyyyMMdd") + "_", Logger.PrintLogFileAndReturnLocation());
		}
	}
}
