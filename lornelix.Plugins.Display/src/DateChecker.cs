using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

using lornelix.Data.DataAccess;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// Works out the date the display shows and raises DateChanged whenever it moves on. The date
	/// is the current period of the market clock (UTC plus UTCOffSetMinutes, cut to whole periods
	/// of LocalPeriodSeconds, at the period's start or end, shifted by PeriodShiftSeconds). With a
	/// DataTypeId it is the time of the latest value of that data type up to that period, so the
	/// display follows the data as it arrives.
	/// </summary>
	public class DateChecker
	{
		#region Private Members  ///////////////////////////////////////////////////////////
		private const int DEFAULT_CHECKING_INTERVAL_SECONDS = 60;
		private const int DEFAULT_LOCAL_PERIOD_SECONDS = 300;

		private string _Id;
		private string _DataTypeId;
		private string _Format;
		private int _CheckingIntervalSeconds;
		private int _LocalPeriodSeconds;
		private bool _UsePeriodStart;
		private int _PeriodShiftSeconds;
		private int _UTCOffSetMinutes;
		private DateTime _Date = DateTime.MinValue;
		private Timer _Timer;
		private object _CheckLock = new object();
		#endregion

		public DateChecker(DisplayPluginConfig.DateCheckersRow configRow)
		{
			_Id = configRow.Id;
			_DataTypeId = configRow.IsDataTypeIdNull() ? null : configRow.DataTypeId;
			_Format = configRow.IsFormatNull() ? string.Empty : configRow.Format;
			_CheckingIntervalSeconds = configRow.IsCheckingIntervalSecondsNull() ? DEFAULT_CHECKING_INTERVAL_SECONDS : configRow.CheckingIntervalSeconds;
			_LocalPeriodSeconds = configRow.IsLocalPeriodSecondsNull() ? DEFAULT_LOCAL_PERIOD_SECONDS : configRow.LocalPeriodSeconds;
			_UsePeriodStart = !configRow.IsUsePeriodStartNull() && configRow.UsePeriodStart;
			_PeriodShiftSeconds = configRow.IsPeriodShiftSecondsNull() ? 0 : configRow.PeriodShiftSeconds;
			_UTCOffSetMinutes = configRow.IsUTCOffSetMinutesNull() ? 0 : configRow.UTCOffSetMinutes;
			_Timer = new Timer(new TimerCallback(Timer_Check));
		}

		#region Public Properties  /////////////////////////////////////////////////////////
		public string Id
		{
			get { return _Id; }
		}

		/// <summary>
		/// The date last found; DateTime.MinValue until the first check.
		/// </summary>
		public DateTime Date
		{
			get { return _Date; }
		}

		public string Format
		{
			get { return _Format; }
		}

		/// <summary>
		/// True checks at once and then every CheckingIntervalSeconds; false stops checking.
		/// </summary>
		public bool EnableChecking
		{
			set
			{
				if (value)
					_Timer.Change(0, _CheckingIntervalSeconds * 1000);
				else
					_Timer.Change(Timeout.Infinite, Timeout.Infinite);
			}
		}
		#endregion

		#region Public Events  /////////////////////////////////////////////////////////////
		public event EventHandler DateChanged;

		protected void OnDateChanged(EventArgs e)
		{
			if (DateChanged != null)
			{
				DateChanged(this, e);
			}
		}
		#endregion

		#region Public Methods  ////////////////////////////////////////////////////////////
		/// <summary>
		/// Finds the date now and raises DateChanged when it differs from the last one.
		/// </summary>
		public void CheckForNewDate()
		{
			bool changed = false;
			lock (_CheckLock)
			{
				DateTime newDate = FindDate(DateTime.UtcNow);
				if (newDate != _Date)
				{
					_Date = newDate;
					changed = true;
				}
			}
			if (changed)
				OnDateChanged(EventArgs.Empty);
		}
		#endregion

		#region Private Methods  ///////////////////////////////////////////////////////////
		private DateTime FindDate(DateTime utcNow)
		{
			// For example a 300 second period at 10:07:30 gives 10:05 with UsePeriodStart and
			// 10:10 without it.
			DateTime local = utcNow.AddMinutes(_UTCOffSetMinutes);
			long periodTicks = TimeSpan.TicksPerSecond * _LocalPeriodSeconds;
			DateTime periodDate = new DateTime(local.Ticks - (local.Ticks % periodTicks));
			if (!_UsePeriodStart)
				periodDate = periodDate.AddTicks(periodTicks);
			periodDate = periodDate.AddSeconds(_PeriodShiftSeconds);

			if (_DataTypeId == null)
				return periodDate;

			// The latest value of the data type in the day up to the period; with none the
			// period itself.
			DataTable values = new DataTable();
			values.Locale = CultureInfo.InvariantCulture;
			AppData.ReadTimeSpanValueData(_DataTypeId, values, periodDate.AddDays(-1), periodDate);
			DateTime latest = DateTime.MinValue;
			foreach (DataRow row in values.Rows)
				if (!row.IsNull("XValue") && (DateTime)row["XValue"] > latest)
					latest = (DateTime)row["XValue"];
			return latest == DateTime.MinValue ? periodDate : latest;
		}

		private void Timer_Check(object state)
		{
			try
			{
				CheckForNewDate();
			}
			catch (Exception ex)
			{
				// A failed check keeps the last date; the next tick tries again.
				Trace.WriteLineIf(DisplayPlugin.DisplayPluginTraceSwitch.TraceError, "Error occurred while checking for a new date: " + ex.ToString());
			}
		}
		#endregion
	} // End of Class
} // End of Namespace
