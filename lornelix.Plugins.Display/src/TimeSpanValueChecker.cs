/*
 * Keeps a table of time-stamped values for one data type and refreshes it whenever any of the
 * given DateCheckers raises DateChanged, but only while something is subscribed to
 * CurrentDataChanged. A refresh clears the table, reads rows for a window around the checked date
 * into it, then raises CurrentDataChanged. The getters read rows by position, and refreshing and
 * reading both lock on the table itself.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;

using lornelix.Data.DataAccess;

namespace lornelix.Plugins.Display
{
	public class TimeSpanValueChecker
	{
		#region Private Members  ///////////////////////////////////////////////////////////
		private string _DataTypeId;
		private string _Id;
		private long _DataRangeMinutes;
		private DataTable _CurrentDataTable;
		private static TimeSpan TwentyFourHours = new TimeSpan(24, 0, 0);
		#endregion

		public TimeSpanValueChecker(DisplayPluginConfig.TimeSpanValueCheckersRow configRow, DateChecker[] dateCheckers) /////
		{
			_CurrentDataTable = new DataTable();
			_CurrentDataTable.Locale = CultureInfo.InvariantCulture;

			// A signed window length in minutes, defaulting to -1440, the 24 hours before the
			// checked date.
			_DataRangeMinutes = configRow.IsDataRangeMinutesNull() ? -24 * 60 : configRow.DataRangeMinutes;
			_DataTypeId = configRow.DataTypeId;
			_Id = configRow.Id;

			if (configRow.IsDataRangeMinutesNull())
				_DataRangeMinutes = -24 * 60;
			else
				_DataRangeMinutes = configRow.DataRangeMinutes;

			if (dateCheckers != null && dateCheckers.Length > 0) 
			{
				foreach (DateChecker checker in dateCheckers) 
				{
					checker.DateChanged += new EventHandler(dateChecker_DateChanged);
				}
			}
		}

		#region Public Properties  /////////////////////////////////////////////////////////
		public string Id 
		{
			get { return _Id; }
		}

		public string Format 
		{
			get { return AppData.GetTimeSpanValueDataTypeFormat(_DataTypeId); }
		}
		#endregion

		#region Public Methods  ////////////////////////////////////////////////////////////
		public double getCurrentValue()
		{
			return getCurrentValue(0);
		}

		public double getCurrentValue(int index) 
		{
			double currentValue = Double.NaN;

			lock(_CurrentDataTable) 
			{
				// An index past the end, or a row with a null XValue or YValue, yields NaN rather
				// than throwing.
				if (_CurrentDataTable.Rows.Count > index) 
				{
					DataRow dataRow = _CurrentDataTable.Rows[index];
					if (!dataRow.IsNull("XValue") && !dataRow.IsNull("YValue"))
						currentValue = Convert.ToDouble(dataRow["YValue"], CultureInfo.InvariantCulture);
				}
			}

			return currentValue;
		}

		public DateTime getCurrentTime() 
		{
			return getCurrentTime(0);
		}

		public DateTime getCurrentTime(int index) 
		{
			DateTime currentTime = DateTime.MinValue;

			lock (_CurrentDataTable) 
			{
				// Same rules as getCurrentValue, with DateTime.MinValue as the no-data result.
				if (_CurrentDataTable.Rows.Count > index) 
				{
					DataRow dataRow = _CurrentDataTable.Rows[index];
					if (!dataRow.IsNull("XValue") && !dataRow.IsNull("YValue"))
						currentTime = (DateTime) dataRow["XValue"];
				}
			}

			return currentTime;
		}

		/// <summary>
		/// The live table that refreshes clear and refill; code reading it outside this class sees
		/// the same instance the getters lock on.
		/// </summary>
		public DataTable CurrentDataTable 
		{
			get { return _CurrentDataTable; }
		}
		#endregion

		#region Public Events  /////////////////////////////////////////////////////////////
		public event EventHandler CurrentDataChanged;
		
		protected void OnCurrentDataChanged(EventArgs e)
		{
			if (CurrentDataChanged != null)
			{
				CurrentDataChanged(this, e);
			}
		}
		#endregion

		#region Private Methods  ////////////////////////////////////////////////////////////
		private void dateChecker_DateChanged(object sender, EventArgs e) 
		{
			// With no subscriber the read is skipped entirely. Failures are only traced, since
			// this runs inside the DateChecker's event; the table may then be left cleared, and
			// CurrentDataChanged is not raised.
			if (CurrentDataChanged != null) 
			{
				DateChecker checker = (DateChecker) sender;
				try 
				{
					CheckForNewTimeSpanValues(checker.Date);
				} 
				catch (Exception ex) 
				{
					Trace.WriteLineIf(DisplayPlugin.DisplayPluginTraceSwitch.TraceError, "Error occurred while checking for new TimeSpanValues: " + ex.ToString());
				}
			}
		}

		public void CheckForNewTimeSpanValues(DateTime maxDate) /////////////////////////////
		{
			lock (_CurrentDataTable) 
			{
				_CurrentDataTable.Clear();
				
				DateTime startDate, endDate;
				// A negative range ends the window at maxDate and a positive one starts it there:
				// with maxDate 12:00, -1440 reads from 12:00 the day before to 12:00, and 60 reads
				// 12:00 to 13:00; zero gives a window of a single instant.
				if (_DataRangeMinutes < 0) 
				{
					startDate = maxDate.AddMinutes(_DataRangeMinutes);
					endDate = maxDate;
				}
				else 
				{
					endDate = maxDate.AddMinutes(_DataRangeMinutes);
					startDate = maxDate;
				}
				AppData.ReadTimeSpanValueData(_DataTypeId, _CurrentDataTable, startDate, endDate);
			}
			// Raised only after the lock is released.
			OnCurrentDataChanged(EventArgs.Empty);
		}
		#endregion
	} // End of Class
} // End of Namespace
