using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using lornelix.Data.DataAccess;
using lornelix.Data.DatabaseAccess;
using lornelix.Plugins.Analysis.Filters;
using lornelix.Plugins.Analysis.Calculators;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Base class for analysers.
	/// </summary>
	public abstract class Analyser : IComparable
	{
		public abstract string Name { get; }
        public abstract string SortKey { get; }

		protected RegionMapping rm;
		protected bool warningShown;

		/// <summary>
		/// Gets the usrcWelcome.
		/// </summary>
		public virtual UserControl usrcWelcome
		{
			get{ return _usrcWelcome;}
		}

		protected UserControl _usrcWelcome;

		/// <summary>
		/// Gets the acInputForm.
		/// </summary>
		public AnalyserControl acInputForm
		{
			get {return _acInputForm;}
		}

		protected AnalyserControl _acInputForm;

        public abstract ArrayList Calculate(AnalysisInput input);
        public abstract ArrayList Calculate(AnalysisInput input, ArrayList graphs);

		#region IComparable Members
		/// <summary>
		/// Ordering is by SortKey, then Name, then type full name. The result is consistent only
		/// while both keys are non-null. A null obj throws from GetType, not ArgumentException.
		/// </summary>
		public int CompareTo (object obj)
		{
			// Check type
            if (!obj.GetType().IsSubclassOf(typeof(Analyser)))
			{
				throw new ArgumentException("Incorrect type", "obj");
			}

			// Compare names
			Analyser analyser = (Analyser)obj;

            if (this.SortKey != analyser.SortKey)
			{
				return this.SortKey.CompareTo(analyser.SortKey);
			}
            else if (this.Name != analyser.Name)
            {
                return this.Name.CompareTo(analyser.Name);
            }
			else
			{
                // Compare classes (yes it's pretty arbitrary, but it shouldn't come up anyway)
				return this.GetType().FullName.CompareTo(analyser.GetType().FullName);
			}
		}

		#endregion

        public Analyser()
		{
			// Establish the region mapping reference data
            rm = RegionMappingAccess.Data;
		}

		public virtual AnalysisSettingsControl SettingsControl
		{
			get
			{
				return null;
			}
		}

        /// <summary>
        /// Number of charts in results
        /// </summary>
        public virtual int NumCharts
        {
            get { return 1; }
        }


		#region Period functions
		
		/// <summary>
		/// Generates the aggregation period from the given period.  The returned period should
		/// be the start of the aggregation period in which the given period is contained
		/// </summary>
		/// <param name="period"></param>
		/// <param name="type"></param>
		/// <returns></returns>
        protected DateTime GenerateAggregationPeriodFromPeriod(DateTime period, AnalysisPeriodType type)
        {
            switch (type)
            {
                #region AnalysisPeriodType.RAW
                case AnalysisPeriodType.RAW:
                    // the aggregation period matches the raw data period
                    return period;
                #endregion
                #region AnalysisPeriodType.HALFHOUR
                // Half hours are labelled by their end time. Minutes 1 to 30 belong to the period
                // ending at :30, and minutes 31 to 59 belong to the period ending at the next full
                // hour. For example, 10:17 maps to 10:30 and 10:45 maps to 11:00.
                case AnalysisPeriodType.HALFHOUR:
                    if (period.Minute == 0)
                    {
                        return new DateTime(period.Year, period.Month, period.Day, period.Hour, 0, 0);
                    }
                    else if (period.Minute <= 30 && period.Minute >= 1)
                    {
                        // first half of the hour
                        try
                        {
                            return new DateTime(period.Year, period.Month, period.Day, period.Hour, 0, 0).AddMinutes(30);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // Overflow near the top of the DateTime range is turned into MaxValue
                            // rather than an exception.
                            return DateTime.MaxValue;
                        }
                    }
                    else
                    {
                        // second half of the hour
                        try
                        {
                            return new DateTime(period.Year, period.Month, period.Day, period.Hour, 0, 0).AddHours(1);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            return DateTime.MaxValue;
                        }
                    }
                #endregion
                #region AnalysisPeriodType.DAY
                case AnalysisPeriodType.DAY:
                    // Day periods are keyed by their first half-hour label, 00:30, so 00:00 closes
                    // the previous day. For example, 2010-03-01 00:00 maps to 2010-02-28 00:30.
                    if (period.Hour == 0 && period.Minute == 0)
                    {
                        // midnight is part of the day before
                        try
                        {
                            return new DateTime(period.Year, period.Month, period.Day, 0, 30, 0).AddDays(-1);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            // Overflow at the bottom of the DateTime range becomes MinValue, so
                            // every such row shares one key.
                            return DateTime.MinValue;
                        }
                    }
                    else
                    {
                        return new DateTime(period.Year, period.Month, period.Day, 0, 30, 0);
                    }
                #endregion
                #region AnalysisPeriodType.WEEK
                case AnalysisPeriodType.WEEK:
                    DateTime dt = period;
                    // Weeks run from Sunday 00:30 to the following Sunday 00:00. Stepping back 30
                    // minutes moves that final midnight into the Saturday, so the search below
                    // finds the previous Sunday.
                    if (dt.DayOfWeek == DayOfWeek.Sunday && dt.Hour == 0 && dt.Minute == 0)
                    {
                        // midnight on a sunday
                        try
                        {
                            dt = dt.AddMinutes(-30);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            return DateTime.MinValue;
                        }
                    }
                    while (dt.DayOfWeek != DayOfWeek.Sunday)
                    {
                        try
                        {
                            dt = dt.AddDays(-1);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            return DateTime.MinValue;
                        }
                    }
                    return new DateTime(dt.Year, dt.Month, dt.Day, 0, 30, 0);
                #endregion
                #region AnalysisPeriodType.MONTH
                case AnalysisPeriodType.MONTH:
                    // Midnight on the 1st closes the previous month. For example, 1 April 00:00
                    // maps to 1 March 00:30.
                    if (period.Day == 1 && period.Hour == 0 && period.Minute == 0)
                    {
                        // midnight on the 1st
                        try
                        {
                            return new DateTime(period.Year, period.Month, 1, 0, 30, 0).AddMonths(-1);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            return DateTime.MinValue;
                        }
                    }
                    else
                    {
                        return new DateTime(period.Year, period.Month, 1, 0, 30, 0);
                    }
                #endregion
                #region AnalysisPeriodType.YEAR
                case AnalysisPeriodType.YEAR:
                    // Midnight on 1 January closes the previous year, following the same end-label
                    // rule as the other cases.
                    if (period.Month == 1 && period.Day == 1 && period.Hour == 0 && period.Minute == 0)
                    {
                        // midnight on the first of jan
                        try
                        {
                            return new DateTime(period.Year, 1, 1, 0, 30, 0).AddYears(-1);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            return DateTime.MinValue;
                        }
                    }
                    else
                    {
                        return new DateTime(period.Year, 1, 1, 0, 30, 0);
                    }
                #endregion
                default:
                    // Any new AnalysisPeriodType value must be added here. Otherwise aggregation
                    // throws for it.
                    throw new NotSupportedException(string.Format("The AnalysisPeriodType [{0}] is not supported in the function [{1}].", type.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name));
            }
        }
		#endregion	

		#region Analysis

        /// <summary>
        /// Perform the calculation using the current form configuration.  Also calls the overridden method that
        /// uses the input specified
        /// </summary>
        /// <returns>Result from calculation</returns>
        public ArrayList Calculate()
        {
            AnalysisInput ai;

            try
            {
                // Any exception from reading the form input is swallowed and reported as null, the
                // same as having no input, so callers must handle a null result.
                ai = acInputForm.GetInput();
            }
            catch (Exception)
            {
                return null;
            }

            if (ai == null)
            {
                return null;
            }
            else
            {
                return Calculate(ai);
            }
        }

        /// <summary>
        /// Aggregates all values in a table using a calculator
        /// </summary>
        /// <param name="dt">Datatable</param>
        /// <param name="ac">Calculator</param>
        /// <returns>Aggregated value</returns>
        public double Aggregate(DataTable dt, AnalysisCalculator ac)
        {
            // clear the calculator before using it
            ac.Clear();
            // iterate over all rows and add the data
            foreach (DataRow r in dt.Rows)
            {
                DateTime date = Convert.ToDateTime(r[0]);
                ac.AddData(Convert.ToDouble(r[1]));
            }
            // return the calculation result
            return ac.Calculate();
        }

        /// <summary>
        /// Aggregates a datetime table based on the specified period
        /// </summary>
        /// <param name="dt">Data table</param>
        /// <param name="at">Period type</param>
        /// <param name="ac">Calculator</param>
        /// <returns>Table of aggregated data</returns>
        public DataTable AggregateDateTime(DataTable dt, AnalysisPeriodType at, AnalysisCalculator ac)
        {
            // An empty input is returned as the same instance, not a copy, so changes to the
            // result affect the caller's table.
            if (dt.Rows.Count < 1)
            {
                return dt;
            }

            DataTable aggregated = dt.Clone();

            ac.Clear();

            switch (at)
            {
                case AnalysisPeriodType.RAW:
                    // no aggregation required
                    Aggregate(dt, aggregated, ac, AnalysisPeriodType.RAW);
                    break;
                case AnalysisPeriodType.HALFHOUR:
                    Aggregate(dt, aggregated, ac, AnalysisPeriodType.HALFHOUR);
                    break;
                case AnalysisPeriodType.DAY:
                    Aggregate(dt, aggregated, ac, AnalysisPeriodType.DAY);
                    break;
                case AnalysisPeriodType.WEEK:
                    Aggregate(dt, aggregated, ac, AnalysisPeriodType.WEEK);
                    break;
                case AnalysisPeriodType.MONTH:
                    Aggregate(dt, aggregated, ac, AnalysisPeriodType.MONTH);
                    break;
                case AnalysisPeriodType.YEAR:
                    Aggregate(dt, aggregated, ac, AnalysisPeriodType.YEAR);
                    break;
            }

            return aggregated;
        }

        /// <summary>
        /// Aggregates a datatable into the specified period type using the calculator
        /// </summary>
        /// <param name="raw">Source</param>
        /// <param name="aggregated">Target</param>
        /// <param name="ac">Calculator</param>
        /// <param name="aggregationType">Periodtype</param>
        protected void Aggregate(DataTable raw, DataTable aggregated, AnalysisCalculator ac, AnalysisPeriodType aggregationType)
        {
            ac.Clear();
            aggregated.Rows.Clear();

            // find all the aggregation periods and add all values in each one
            Dictionary<DateTime, List<double>> dict = new Dictionary<DateTime, List<double>>();

            // Column 0 is cast directly to DateTime, so it must already hold DateTime values and
            // not strings. Column 1 goes through Convert.
            foreach (DataRow r in raw.Rows)
            {
                DateTime dt = (DateTime)r[0];
                double d = Convert.ToDouble(r[1]);

                DateTime aggPeriod = GenerateAggregationPeriodFromPeriod(dt, aggregationType);
                if (dict.ContainsKey(aggPeriod))
                {
                    dict[aggPeriod].Add(d);
                }
                else
                {
                    dict.Add(aggPeriod, new List<double>() { d });
                }
            }

            // create a table of all the aggregated datetimes ordered by datetime
            SortedDictionary<DateTime, double> res = new SortedDictionary<DateTime, double>();

            // The calculator is cleared for each group, so the result for one period never
            // includes values from another.
            foreach (KeyValuePair<DateTime, List<double>> kvp in dict)
            {
                ac.Clear();
                foreach (double d in kvp.Value)
                {
                    ac.AddData(d);
                }
                res.Add(kvp.Key, ac.Calculate());
            }

            // SortedDictionary writes the output rows in ascending period order, whatever the
            // order of the input rows.
            foreach (KeyValuePair<DateTime, double> kvp in res)
            {
                aggregated.Rows.Add(new object[] { kvp.Key, kvp.Value });
            }
        }

        /// <summary>
        /// Aggregates a numerical table , using the calculator and bandsize
        /// </summary>
        /// <param name="raw">Raw values</param>
        /// <param name="bandSize">Bandsize</param>
        /// <param name="ac">Calculator</param>
        /// <returns>Aggregated values</returns>
        /// <remarks>Use the overloaded method if you want to start banding on a specific value</remarks>
        public DataTable AggregateNumerical(DataTable raw, double bandSize, AnalysisCalculator ac)
        {
            DataTable aggregated = new DataTable();

            // set table structure
            DataColumn xcol = new DataColumn("XValue", typeof(double));
            DataColumn ycol = new DataColumn("YValue", typeof(double));

            aggregated.Columns.Add(xcol);
            aggregated.Columns.Add(ycol);

            // sort by yValue
            DataRow[] sorted = raw.Select("", "YValue ASC");
            if (sorted.Length == 0)
            {
                return aggregated;
            }

            // set the current band as the lowest value
            DataRow dr = sorted[0];
            double val = Convert.ToDouble(dr[1]);
            double bandVal = GetBand(val, bandSize);

            // set the next band
            double nextBand = bandVal + bandSize;

            ac.Clear();

            // iterate over all the datarows
            foreach (DataRow r in sorted)
            {
                double rowVal = Convert.ToDouble(r[1]);
                // Bands are half-open, [bandVal, nextBand). A value that skips several bands moves
                // bandVal forward with no rows for the empty bands in between. For example, with a
                // size of 0.5 and values 0.2, 0.4 and 1.7, the output rows are (0, calc of 0.2 and
                // 0.4) and (1.5, calc of 1.7).
                if (rowVal < nextBand)
                {
                    // if we're in the current band, add to the calculator
                    ac.AddData(rowVal);              
                }
                else
                {
                    // new band, add the aggregated value
                    // calculate the aggregated value for the current band
                    aggregated.Rows.Add(new object[] { bandVal, ac.Calculate() });

                    // clear current band values
                    ac.Clear();
                    // add the first data of the new table
                    ac.AddData(rowVal);
                    // work out what the next band is
                    while (rowVal >= nextBand)
                    {
                        // set the new band
                        bandVal = nextBand;
                        nextBand += bandSize;
                    }
                }
            }

            // calculate the aggregated value for the current band
            aggregated.Rows.Add(new object[] { bandVal, ac.Calculate() });
            
            return aggregated;
        }

        /// <summary>
        /// Unlike the other overload, this one emits a row for every band from bandStart up to
        /// bandEnd, including empty bands. An empty band gets whatever the cleared calculator
        /// returns. Values below bandStart fall into the first band.
        /// </summary>
        public DataTable AggregateNumerical(DataTable raw, double bandStart, double bandEnd, double bandSize, AnalysisCalculator ac)
        {
            DataTable aggregated = new DataTable();

            // set table structure
            DataColumn xcol = new DataColumn("XValue", typeof(double));
            DataColumn ycol = new DataColumn("YValue", typeof(double));

            aggregated.Columns.Add(xcol);
            aggregated.Columns.Add(ycol);

            // sort by yValue
            DataRow[] sorted = raw.Select("", "YValue ASC");

            // set the current band as the lowest value
            double bandVal = bandStart;

            // set the next band
            double nextBand = bandVal + bandSize;

            ac.Clear();

            // iterate over all the datarows
            foreach (DataRow r in sorted)
            {
                double rowVal = Convert.ToDouble(r[1]);
                // A value at bandEnd belongs to the last band, the one that ends within rounding of
                // bandEnd, so it neither opens a new band nor closes the last one.
                if (rowVal < nextBand || (rowVal == bandEnd && Math.Abs(bandEnd - nextBand) <= bandSize * 1e-9))
                {
                    // if we're in the current band, add to the calculator
                    ac.AddData(rowVal);
                }
                else
                {
                    // Each step closes one band, so gaps between values still produce a row per
                    // skipped band.
                    while (nextBand <= rowVal && !(rowVal == bandEnd && Math.Abs(bandEnd - nextBand) <= bandSize * 1e-9))
                    {
                        // new band, add the aggregated value
                        // calculate the aggregated value for the current band
                        aggregated.Rows.Add(new object[] { bandVal, ac.Calculate() });

                        // clear current band values
                        ac.Clear();

                        bandVal = nextBand;
                        nextBand += bandSize;

                        //band goes 3.4-3.6,3.6-3.8,3.8-4.0 etc.. want last band to go 4.0-4.2 so ">=bandStart and <nextBand || =bandEnd and nextBand within rounding of bandEnd"
                        if ((rowVal >= bandVal && rowVal < nextBand) || (rowVal == bandEnd && Math.Abs(bandEnd - nextBand) <= bandSize * 1e-9))
                        {
                            ac.AddData(rowVal);
                        }                        
                    }
                }
            }

            // Force the remaining bands up to the one that holds the band end. A band that starts
            // within rounding of the band end (a fixed number of bands) is no band of its own.
            while (bandEnd - bandVal > bandSize * 1e-9)
            {
                // new band, add the aggregated value
                // calculate the aggregated value for the current band
                aggregated.Rows.Add(new object[] { bandVal, ac.Calculate() });

                // clear current band values
                ac.Clear();

                bandVal = nextBand;
                nextBand += bandSize;
            }            

            return aggregated;
        }

        /// <summary>
        /// Return a filtered table
        /// </summary>
        /// <param name="raw"></param>
        /// <param name="filter"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public static DataTable Filter(DataTable raw, string filter, string order)
        {
            // filter and order use DataView expression and sort syntax. Only current rows are
            // copied, so deleted rows are dropped.
            DataView dv = new DataView(raw, filter, order, DataViewRowState.CurrentRows);
            DataTable dt = raw.Clone();

            foreach (DataRowView dr in dv)
            {
                dt.ImportRow(dr.Row);
            }

            return dt;
        }

        /// <summary>
        /// Filters a table ore removes periods that are bad for calculations
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="period"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        protected DataTable Filter(DataTable dt, AnalysisPeriodType period, AnalysisFilter f)
        {
            DataTable filtered = dt.Clone();

            // RAW data is filtered in half-hour groups. The output is always a fresh table with
            // the same schema as dt.
            switch (period)
            {
                case AnalysisPeriodType.RAW:
                    FilterByHalfHour(dt, filtered, f);
                    break;
                case AnalysisPeriodType.DAY:
                    FilterByDay(dt, filtered, f);
                    break;
                case AnalysisPeriodType.WEEK:
                    FilterByWeek(dt, filtered, f);
                    break;
                case AnalysisPeriodType.MONTH:
                    FilterByMonth(dt, filtered, f);
                    break;
                case AnalysisPeriodType.YEAR:
                    FilterByYear(dt, filtered, f);
                    break;
            }

            return filtered;
        }

        /// <summary>
        /// Filters a table by half hour periods - removed incomplete periods
        /// </summary>
        /// <param name="raw">Source</param>
        /// <param name="filtered">Target</param>
        /// <param name="f">Filter</param>
        private void FilterByHalfHour(DataTable raw, DataTable filtered, AnalysisFilter f)
        {
            // raw must have at least one row. Rows are expected in descending time order, as
            // MakeFlatLoad produces them. A row at or before the expected previous slot starts a
            // new sequence.
            DateTime firstRowDT = Convert.ToDateTime(raw.Rows[0][0]);

            // find the expected value for the first row
            DateTime expectedFirstRowDT;
            // This finds the end label of the half hour that contains the first row. For example,
            // 10:10 gives 10:30, 10:40 gives 11:00, and 10:00 stays 10:00.
            if (firstRowDT.Minute > 0 && firstRowDT.Minute <= 30)
            {
                // first half of hour
                expectedFirstRowDT = new DateTime(firstRowDT.Year, firstRowDT.Month, firstRowDT.Day, firstRowDT.Hour, 30, 0);
            }
            else
            {
                // second half of hour
                expectedFirstRowDT = new DateTime(firstRowDT.Year, firstRowDT.Month, firstRowDT.Day, firstRowDT.Hour, 0, 0);
                if (firstRowDT.Minute != 0)
                {
                    expectedFirstRowDT = expectedFirstRowDT.AddHours(1);
                }
            }

            // find the expected value for the previous row
            DateTime expectedPrevRowDT = expectedFirstRowDT.AddMinutes(-30);

            // filter incomplete periods
            foreach (DataRow dr in raw.Rows)
            {
                DateTime currRowDT = Convert.ToDateTime(dr[0]);

                // Each run of rows collected in f is checked by f.Filter before its rows are
                // copied to filtered. f is cleared so that the next run starts empty.
                if (currRowDT <= expectedPrevRowDT)
                {
                    // incomplete data, check and transfer data to filtered
                    f.Filter();
                    f.TransferData(filtered);
                    f.Clear();

                    // new sequence
                    f.AddData(dr);
                    // reset expected date
                    while (expectedPrevRowDT >= Convert.ToDateTime(dr[0]))
                    {
                        // find the expected value for the previous row
                        expectedPrevRowDT = expectedPrevRowDT.AddMinutes(-30);
                    }

                    // find the expected value for the next row
                    expectedFirstRowDT = expectedPrevRowDT.AddMinutes(30);
                }
                else
                {
                    f.AddData(dr);
                }                
            }

            // check and transfer data to filtered
            f.Filter();
            f.TransferData(filtered);
        }

        /// <summary>
        /// Filters a table by day - removes incomplete periods
        /// </summary>
        /// <param name="raw">Source</param>
        /// <param name="filtered">Target</param>
        /// <param name="f">Filter</param>
        private void FilterByDay(DataTable raw, DataTable filtered, AnalysisFilter f)
        {
            // Period boundaries step backwards from the day of the first row, so the rows must
            // run from newest to oldest. As in the aggregation, midnight closes the day before it.
            // Each contiguous group within one boundary is judged by f as a whole.
            DateTime firstRowDT = Convert.ToDateTime(raw.Rows[0][0]).AddMinutes(-1).Date;

            // start of the current period
            DateTime expectedPrevRowDT = firstRowDT;

            // filter incomplete periods
            foreach (DataRow dr in raw.Rows)
            {
                DateTime currRowDT = Convert.ToDateTime(dr[0]);

                if (currRowDT <= expectedPrevRowDT)
                {
                    // incomplete data, check and transfer data to filtered
                    f.Filter();
                    f.TransferData(filtered);
                    f.Clear();

                    // new sequence
                    f.AddData(dr);

                    // reset expected date
                    while (expectedPrevRowDT >= Convert.ToDateTime(dr[0]))
                    {
                        // find the expected value for the previous row
                        expectedPrevRowDT = expectedPrevRowDT.AddDays(-1);
                    }
                }
                else
                {
                    f.AddData(dr);
                }
            }

            // check and transfer data to filtered
            f.Filter();
            f.TransferData(filtered);
        }

        /// <summary>
        /// Filters a table by week - removes incomplete periods
        /// </summary>
        /// <param name="raw">Source</param>
        /// <param name="filtered">Target</param>
        /// <param name="f">Filter</param>
        private void FilterByWeek(DataTable raw, DataTable filtered, AnalysisFilter f)
        {
            DateTime firstRowDT = Convert.ToDateTime(raw.Rows[0][0]).AddMinutes(-1).Date;

            // start of the week
            firstRowDT = firstRowDT.AddDays((int)firstRowDT.DayOfWeek * -1);

            // start of the current period
            DateTime expectedPrevRowDT = firstRowDT;

            // filter incomplete periods
            foreach (DataRow dr in raw.Rows)
            {
                DateTime currRowDT = Convert.ToDateTime(dr[0]);

                if (currRowDT <= expectedPrevRowDT)
                {
                    // incomplete data, check and transfer data to filtered
                    f.Filter();
                    f.TransferData(filtered);
                    f.Clear();

                    // new sequence
                    f.AddData(dr);
                    // reset expected date
                    while (expectedPrevRowDT >= Convert.ToDateTime(dr[0]))
                    {
                        // find the expected value for the previous row
                        expectedPrevRowDT = expectedPrevRowDT.AddDays(-7);
                    }
                }
                else
                {
                    f.AddData(dr);
                }
            }

            // check and transfer data to filtered
            f.Filter();
            f.TransferData(filtered);
        }

        /// <summary>
        /// Filters a table by month - removes incomplete periods
        /// </summary>
        /// <param name="raw">Source</param>
        /// <param name="filtered">Target</param>
        /// <param name="f">Filter</param>
        private void FilterByMonth(DataTable raw, DataTable filtered, AnalysisFilter f)
        {
            DateTime firstRowDT = Convert.ToDateTime(raw.Rows[0][0]).AddMinutes(-1).Date;

            // start of the month
            firstRowDT = firstRowDT.AddDays(firstRowDT.Day * -1 + 1);

            // start of the current period
            DateTime expectedPrevRowDT = firstRowDT;

            // filter incomplete periods
            foreach (DataRow dr in raw.Rows)
            {
                DateTime currRowDT = Convert.ToDateTime(dr[0]);

                if (currRowDT <= expectedPrevRowDT)
                {
                    // incomplete data, check and transfer data to filtered
                    f.Filter();
                    f.TransferData(filtered);
                    f.Clear();

                    // new sequence
                    f.AddData(dr);

                    // reset expected date
                    while (expectedPrevRowDT >= Convert.ToDateTime(dr[0]))
                    {
                        // find the expected value for the previous row
                        expectedPrevRowDT = expectedPrevRowDT.AddMonths(-1);
                    }
                }
                else
                {
                    f.AddData(dr);
                }
            }

            // check and transfer data to filtered
            f.Filter();
            f.TransferData(filtered);
        }

        /// <summary>
        /// Filters a table by year - removes incomplete periods
        /// </summary>
        /// <param name="raw">Source</param>
        /// <param name="filtered">Target</param>
        /// <param name="f">Filter</param>
        private void FilterByYear(DataTable raw, DataTable filtered, AnalysisFilter f)
        {
            DateTime firstRowDT = Convert.ToDateTime(raw.Rows[0][0]).AddMinutes(-1).Date;

            // start of the year
            firstRowDT = firstRowDT.AddDays(firstRowDT.DayOfYear * -1 + 1);
            // start of the current period
            DateTime expectedPrevRowDT = firstRowDT;

            // filter incomplete periods
            foreach (DataRow dr in raw.Rows)
            {
                DateTime currRowDT = Convert.ToDateTime(dr[0]);

                if (currRowDT <= expectedPrevRowDT)
                {
                    // incomplete data, check and transfer data to filtered
                    f.Filter();
                    f.TransferData(filtered);
                    f.Clear();

                    // new sequence
                    f.AddData(dr);

                    // reset expected date
                    while (expectedPrevRowDT >= Convert.ToDateTime(dr[0]))
                    {
                        // find the expected value for the previous row
                        expectedPrevRowDT = expectedPrevRowDT.AddYears(-1);
                    }
                }
                else
                {
                    f.AddData(dr);
                }
            }

            // check and transfer data to filtered
            f.Filter();
            f.TransferData(filtered);
        }

		
		#endregion

		#region Data source

        /// <summary>
        /// Gets data which are TimeSpanValue data, timestamp, value
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        protected DataTable GetData(string dataType, DateTime start, DateTime end)
        {
            DataTable dt = new DataTable();
            //get timespanvalue data
            AppData.ReadTimeSpanValueData(dataType, dt, start, end);

            //dt columns must have primary key
            dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };

            //check if there's any missing data
            CheckDataComplete(dt, start, end);

            return dt;
        }               

        protected DataTable GetMLFData(string conPointId, DateTime start, DateTime end)
        {
            //set procedure name and parameters
            string storedProcedure = "TSV_MLFAdjustedPrice";
            HybridDictionary parameters = new HybridDictionary();
            parameters.Add("StartDate", start);
            parameters.Add("EndDate", end);
            parameters.Add("ConPointId", conPointId);

            //create result table
            DataTable dt = new DataTable();
            dt.Columns.Add("XValue", typeof(DateTime));
            dt.Columns.Add("YValue", typeof(double));
            // The key on XValue makes ReadData reject duplicate timestamps.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["XValue"] };

            //get timespanvalue data
            DataAccessManager.ReadData(storedProcedure, dt, parameters);

            //check if there's any missing data
            CheckDataComplete(dt, start, end);

            return dt;
        }
		#endregion		

		#region Flat load generation

		/// <summary>
		/// Generates a flat load table using a predefined configuration
		/// </summary>
		/// <returns></returns>
		protected DataTable MakeFlatLoad(double mw, DateTime startDate, DateTime endDate)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("XValue", typeof(DateTime));
			dt.Columns.Add("YValue", typeof(double));
			dt.PrimaryKey = new DataColumn[] {dt.Columns["XValue"]};

			// generate a flat load
			for (DateTime x = endDate; x >= startDate; x = x.AddMinutes(-30))
			{
                dt.Rows.Add(new object[] { x, mw });
			}

			return dt;
		}

        protected DataTable MakeDummyLoad(double capacity, double peakPriceCapacity, string region, DateTime startDate, DateTime endDate)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("XValue", typeof(DateTime));
            dt.Columns.Add("YValue", typeof(double));
            dt.PrimaryKey = new DataColumn[] { dt.Columns["XValue"] };

            //calculate total capacity when have peak price
            double capacityWithPeakPrice = capacity + peakPriceCapacity;
            double capacityWithOutPeakPrice = capacity;
            // generate a flat load
            for (DateTime x = endDate; x >= startDate; x = x.AddMinutes(-30))
            {
                // The holiday lookup uses the calendar date of each timestamp, so the 00:00 slot
                // is checked against the new day.
                bool IsPeakHoliday = (rm.PeakHolidays.FindByRegionDate(region, x.Date) != null);
                
                //If there is peak price:
                if (x.Hour >= 7 && x.Hour < 23 && !IsPeakHoliday)
                {
                    dt.Rows.Add(new object[] { x, capacityWithPeakPrice });
                }
                else
                {
                    dt.Rows.Add(new object[] { x, capacityWithOutPeakPrice });
                }
            }

            return dt;
        }

		#endregion

		protected void CheckDataComplete(DataTable allData, DateTime start, DateTime end)
		{
			if (AnalysisSettings.ShowDataWarnings)
			{
				// Expects one row per half hour, counting the span as end-labelled intervals. For
				// example, 00:30 to 24:00 on one day is 23.5 hours, so Math.Ceiling(47) gives 47
				// rows, while a full 24 hours gives 48. A partial half hour rounds up to one more
				// expected row.
				TimeSpan diff = end - start;
				int expectedNumRows = (int)Math.Ceiling(diff.TotalHours * 2);

				// The warning appears at most once per analyser instance, because warningShown is
				// never reset here. _acInputForm must be set before this runs, since its form is
				// the owner of the message box.
				if (expectedNumRows > allData.Rows.Count && !warningShown)
				{
					MessageBox.Show(_acInputForm.FindForm(), "The database is missing some trading data. The calculation will be attempted using only the available data.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					warningShown = true;
				}
			}
		}

		#region Banding
		/// <summary>
		/// Finds the lower band that the specified value falls into
		/// </summary>
		/// <param name="val"></param>
		/// <param name="bandSize"></param>
		/// <returns></returns>
		protected double GetBand(double val, double bandSize)
		{
			double band;
			
			// In C#, % keeps the sign of the dividend, so negative values need one extra band step
			// downward. For example, with val -0.1 and bandSize 0.25, -0.1 % 0.25 is -0.1, so the
			// band is -0.1 - 0.25 + 0.1 = -0.25. For a positive value such as 0.6, 0.6 - 0.1 gives
			// 0.5. A negative multiple of bandSize, such as -0.5, is its own band.
			if (val < 0 && val % bandSize != 0)
			{
				// special case for negatives - a value of -0.1 would be in a band of -0.02 
				// (ie a lower band value)
				band = val - bandSize - (val % bandSize);
			}
			else
			{
				band = val - (val % bandSize);
			}

			return band;
		}

		/// <summary>
		/// Finds the number of values between two points
		/// </summary>
		/// <param name="minBand"></param>
		/// <param name="maxBand"></param>
		/// <param name="bandSize"></param>
		/// <returns></returns>
		protected int NumBands(double minBand, double maxBand, double bandSize)
		{
			int numBands = 0;

			// The count grows by repeated floating-point addition, so the result depends on
			// accumulated rounding. For example, bands from 0 to 1 with a size of 0.25 give 5.
			for (double d = minBand; d <= maxBand; d += bandSize)
			{
				numBands++;
			}

			return numBands;
		}
		#endregion

        /// <summary>
        /// Makes a table cumulative by keeping values for the YValue column
        /// and adding values together
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        protected DataTable MakeCumulative(DataTable table)
        {
            // This walks from the last row back to the first. Each row ends up holding its own
            // value plus the values of all later rows, so the result is cumulative from the bottom
            // up. For example, 1, 2, 3 becomes 6, 5, 3. The table is changed in place and then
            // returned.
            for (int i = table.Rows.Count - 1; i > 0; i--)
            {
                DataRow laterRow = table.Rows[i];
                DataRow earlierRow = table.Rows[i - 1];

                earlierRow[1] = Convert.ToDouble(earlierRow[1]) +
                    Convert.ToDouble(laterRow[1]);
            }
            return table;
        }

        protected DataTable CopyTable(DataTable source)
        {
            DataTable copy = source.Clone();

            foreach (DataRow row in source.Rows)
            {
                // ImportRow keeps the row values and row state. The copy shares no rows with
                // source, so changes to the copy leave source unchanged.
                copy.ImportRow(row);
            }

            return copy;
        }
               
    }
}
