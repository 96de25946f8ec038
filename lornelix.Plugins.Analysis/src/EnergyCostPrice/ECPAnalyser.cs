/*
 * Turns an ECPInput into six chart groups that compare a load's electricity cost with and without
 * curtailing whenever the trading price exceeds a threshold. Calculate fetches per-half-hour
 * prices and the load's demand, or a demand built for simple loads, then calls private helpers.
 * These filter prices against the threshold, match them to load rows by timestamp with Rows.Find,
 * turn each half-hour into a cost, hours or MWh value, and sum per reporting period with
 * AggregateDateTime. Cumulative lines are made from those per-period tables, and each series takes
 * one of five colours by the index constants so a scenario looks the same on every chart.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;

using Steema.TeeChart.Styles;

using lornelix.Plugins.LoadProfiles;
using lornelix.Plugins.Analysis.Calculators;

namespace lornelix.Plugins.Analysis.EnergyCostPrice
{
	public class ECPAnalyser : Analyser
	{
		public const string NAME = "Curtailment (by Price)";
		public const string SORT_KEY = "E";
		/// <summary>
		/// Indices into the five colours made in Calculate, so a scenario keeps the same colour on
		/// every chart.
		/// </summary>
		public const int UNCURTAILED = 0;
		public const int CURTAILED = 1;
		public const int CONTRACT = 2;
		public const int FLAT = 3;
		public const int ROLLING = 4;
		#region Controls

		private ECPSettingsControl settingsControl;

		#endregion

		public ECPAnalyser()
        {
			_acInputForm = new ECPControl();
		}


        /// <summary>
        /// Returns null for a null input and throws InvalidCastException for any input that is not
        /// an ECPInput; the list is sized by NumCharts and the six groups are added in chart order.
        /// </summary>
        public override ArrayList Calculate(AnalysisInput input)
		{
			if(input == null)
				return null;
			ECPInput ecpi = (ECPInput) input;
			ArrayList outputList = new ArrayList(NumCharts);

			// Get NEM Trading Prices.
			DataTable tradeData = GetMLFData(ecpi.Load.LoadDetails.ConnectionPointId, ecpi.StartDate, ecpi.EndDate);

			// Get Load Data.
            DataTable rawLoad;
            // Non-simple loads use the first table of their stored data; simple loads get a table
            // from MakeDummyLoad, built from the base and peak components for the load's region
            // over the same dates.
            if (ecpi.Load.LoadDetails.loadType != LoadDetailsInput.TypeOfLoads.Simple)
            {
                rawLoad = ecpi.Load.LData.Tables[0];
            }
            else
            {
                rawLoad = MakeDummyLoad(ecpi.Load.SimpleBaseComponent, ecpi.Load.SimplePeakComponent, ecpi.Load.LoadDetails.RegionId, ecpi.StartDate, ecpi.EndDate);
            }

            // Every helper below looks up rows of this table by timestamp with Rows.Find, which
            // throws MissingPrimaryKeyException unless the table has a primary key, so this
            // aggregated table must carry one.
            DataTable loadData =
				AggregateDateTime(rawLoad, AnalysisPeriodType.RAW, new AverageCalculator());


			// Make Series Parameters:
			Color[] colours = ColourGenerator.GenerateRandomColours(5, this);

            //First Graph - Costs
			SeriesParameters sp0 = new SeriesParameters(
				"Total Cost with no Curtailing-" + ecpi.StartDate + "-" + ecpi.EndDate, AnalysisSeriesType.OVERLAY_BAR,
				AnalysisAxisType.BOTTOM, AnalysisAxisType.LEFT, "dd/MM/yy", "$0.00",
				"Date", "Cost per half-hour");
			// Takes ecpi's dates, load, flat load and period but passes 10000 in the fourth
			// position; cost3Series, the no-curtailing line, is computed from this input instead
			// of from ecpi.
			ECPInput uncurtailedInput = new ECPInput(ecpi.StartDate, ecpi.EndDate, ecpi.Load, 
                10000d, ecpi.FlatLoad, ecpi.Period, true);
            SeriesParameters sp1_2 = (SeriesParameters)sp0.Clone();
			sp1_2.Name = "Contract Price-" + ecpi.StartDate + "-" + ecpi.EndDate;
			SeriesParameters sp2_2 = (SeriesParameters) sp0.Clone();
			sp2_2.Name = "Total Cost with no Curtailing at Flat " + ecpi.FlatLoad + " MW-" 
				+ ecpi.StartDate + "-" + ecpi.EndDate;
			AnalysisSeries cost1Series = Contract(loadData, ecpi, sp1_2);
            cost1Series.Colour = colours[CONTRACT];
			AnalysisSeries cost2Series = Flat(tradeData, ecpi, sp2_2);
            cost2Series.Colour = colours[FLAT];
			AnalysisSeries cost3Series = Market(tradeData, loadData, uncurtailedInput, sp0);
            cost3Series.Colour = colours[UNCURTAILED];
            SeriesParameters sp1 = (SeriesParameters)sp0.Clone();
			sp1.Name = "Total Cost with Curtailing-" + ecpi.StartDate + "-" + ecpi.EndDate;
            // Market with the user's threshold: only half-hours priced at or below it add cost, so
            // half-hours above it count as curtailed and cost nothing.
            AnalysisSeries costSeries = Market(tradeData, loadData, ecpi, sp1);
            costSeries.Colour = colours[CURTAILED];

			sp1_2.VAxisFormat = "$0.00";
			sp1.VAxisFormat = "$0.00";
			sp2_2.VAxisFormat = "$0.00";

			// The first chart holds the no-curtailing and curtailing lines; each group title uses
			// the singular name that EnumMapList holds for the chosen period.
			AnalysisSeriesGroup asg1 = new AnalysisSeriesGroup("Cost per " + ((EnumMap)AnalysisPeriodMapper.EnumMapList[ecpi.Period]).Singular);
			asg1.Add(cost3Series);
            asg1.Add(costSeries);
			outputList.Add(asg1);

            // Second Graph - Cumulative Costs

			SeriesParameters sp1_3 = (SeriesParameters) sp0.Clone();
			sp1_3.Name = "Cumulative Total Cost on Contract-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp1_3.SeriesType = AnalysisSeriesType.LINE;
			// Each cumulative series runs the per-period table of its bar series through CopyTable
			// and MakeCumulative and takes that series' colour.
			AnalysisSeries cumulativeCost1Series = 
				new AnalysisSeries(ecpi, MakeCumulative(CopyTable(cost1Series.Data)), sp1_3, true);
			cumulativeCost1Series.Colour = colours[CONTRACT];

			SeriesParameters sp3 = (SeriesParameters) sp0.Clone();
			sp3.Name = "Cumulative Cost with no Curtailing-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp3.SeriesType = AnalysisSeriesType.LINE;
			AnalysisSeries cumulativeCost3Series = 
				new AnalysisSeries(ecpi, MakeCumulative(CopyTable(cost3Series.Data)), sp3, true);
            cumulativeCost3Series.Colour = colours[UNCURTAILED];
			
			SeriesParameters sp4 = (SeriesParameters) sp0.Clone();
			sp4.Name = "Cumulative Cost at Flat " + ecpi.FlatLoad + " MW-" + ecpi.StartDate
				+ "-" + ecpi.EndDate;
			sp4.SeriesType = AnalysisSeriesType.LINE;
			AnalysisSeries cumulativeCost2Series =
				new AnalysisSeries(ecpi, MakeCumulative(CopyTable(cost2Series.Data)), sp4, true);
			cumulativeCost2Series.Colour = colours[FLAT];
		
			SeriesParameters sp5 = (SeriesParameters) sp0.Clone();
			sp5.Name = "Cumulative Cost with Curtailing-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp5.SeriesType = AnalysisSeriesType.LINE;
			AnalysisSeries cumulativeCostSeries =
				new AnalysisSeries(ecpi, MakeCumulative(CopyTable(costSeries.Data)), sp5, true);
			cumulativeCostSeries.Colour = colours[CURTAILED];
			
			AnalysisSeriesGroup asg2 = new AnalysisSeriesGroup("Cumulative Cost per " +
				((EnumMap)AnalysisPeriodMapper.EnumMapList[ecpi.Period]).Singular);
			asg2.Add(cumulativeCost3Series);
			asg2.Add(cumulativeCostSeries);
			outputList.Add(asg2);


            // Third Chart - Hours Not Curtailed.
            // Showing hours not Curtailed at the required $ threshold
			SeriesParameters sp5_7 = (SeriesParameters) sp0.Clone();
			sp5_7.Name = "Hours not Curtailed-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp5_7.SeriesType = AnalysisSeriesType.STACKED_BAR;
			sp5_7.VAxisFormat = "0";
			sp5_7.VAxisTitle = "Hours";
			SeriesParameters sp6_7 = (SeriesParameters) sp0.Clone();
			sp6_7.Name = "Hours Curtailed-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp6_7.SeriesType = AnalysisSeriesType.STACKED_BAR;
			sp6_7.VAxisFormat = "0";
			sp6_7.VAxisTitle = "Hours";

			AnalysisSeries hoursCurtailed = HoursCurtailed(tradeData, loadData, ecpi, sp6_7);
			hoursCurtailed.Colour = colours[CURTAILED];
			AnalysisSeries hoursUncurtailed = HoursUncurtailed(tradeData, loadData, ecpi, sp5_7);
			hoursUncurtailed.Colour = colours[UNCURTAILED];

			AnalysisSeriesGroup asg5 = new AnalysisSeriesGroup("Hours Curtailed per " + 
				((EnumMap)AnalysisPeriodMapper.EnumMapList[ecpi.Period]).Singular);
			asg5.Add(hoursUncurtailed);
			asg5.Add(hoursCurtailed);
            outputList.Add(asg5);

            // Fourth Chart - Cumulative Hours Curtailed.

			SeriesParameters sp8 = (SeriesParameters) sp0.Clone();
			sp8.Name = "Cumulative Hours Curtailed-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp8.SeriesType = AnalysisSeriesType.LINE;
			sp8.VAxisTitle = "Cumulative Hours";
			sp8.VAxisFormat = "#,##0 hours";
			AnalysisSeries cumulativeHoursSeries =
				new AnalysisSeries(ecpi, MakeCumulative(CopyTable(hoursCurtailed.Data)), sp8, true);
			cumulativeHoursSeries.Colour = colours[CURTAILED];

			AnalysisSeriesGroup asg8 = new AnalysisSeriesGroup("Cumulative Hours Curtailed");
			asg8.Add(cumulativeHoursSeries);
			outputList.Add(asg8);


            // Fifth Chart - MWhCurtailed

			SeriesParameters sp9 = (SeriesParameters) sp0.Clone();
			sp9.Name = "Megawatt Hours Curtailed-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp9.SeriesType = AnalysisSeriesType.STACKED_BAR;
			sp9.VAxisFormat = "#,##0 MWh";
			sp9.VAxisTitle = "Megawatt Hours";

			SeriesParameters sp10 = (SeriesParameters) sp0.Clone();
			sp10.Name = "Megawatt Hours not Curtailed-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp10.SeriesType = AnalysisSeriesType.STACKED_BAR;
			sp10.VAxisTitle = "Megawatt Hours";
			sp10.VAxisFormat = "#,##0 MWh";

			AnalysisSeries mwhUncurtailedSeries = 
				MWhUncurtailed(tradeData, loadData, ecpi, sp10);
			mwhUncurtailedSeries.Colour = colours[UNCURTAILED];
			
			AnalysisSeries mwhCurtailedSeries = 
				MWhCurtailed(tradeData, loadData, ecpi, sp9);
			mwhCurtailedSeries.Colour = colours[CURTAILED];

            AnalysisSeriesGroup asg9 = new AnalysisSeriesGroup("MWh Consumed per " +
                ((EnumMap)AnalysisPeriodMapper.EnumMapList[ecpi.Period]).Singular);
            asg9.Add(mwhUncurtailedSeries);
            asg9.Add(mwhCurtailedSeries);
            outputList.Add(asg9);

            // Sixth Chart - Cumulative  MWhCurtailed.


			SeriesParameters sp11 = (SeriesParameters) sp0.Clone();
			sp11.Name = "Cumulative Megawatt Hours Curtailed-" + ecpi.StartDate + "-" + ecpi.EndDate;
			sp11.SeriesType = AnalysisSeriesType.LINE;
			sp11.VAxisFormat = "#,##0 MWh";
			sp11.VAxisTitle = "Cumulative Megawatt Hours";

			AnalysisSeries cumulativeMWhSeries =
				new AnalysisSeries(ecpi, MakeCumulative(CopyTable(mwhCurtailedSeries.Data)), sp11, true);
			cumulativeMWhSeries.Colour = colours[CURTAILED];

			AnalysisSeriesGroup asg11 = new AnalysisSeriesGroup("Cumulative MWh Curtailed");
			asg11.Add(cumulativeMWhSeries);
			outputList.Add(asg11);

            return outputList;
		}

        /// <summary>
        /// Ignores the input. Each element of graphs must be a usrc_AnalyserChart or the foreach
        /// cast throws, and its TeeChart Chart is wrapped in a SeriesCollection, one per chart in
        /// the same order.
        /// </summary>
        public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
        {
            ArrayList result = new ArrayList();
            foreach (usrc_AnalyserChart chrt in graphs)
            {
                result.Add(new SeriesCollection(chrt.chtChart.Chart));
            }
            return result;
        }

        #region Calculation Methods

        private AnalysisSeries Market(DataTable rawTrade, DataTable loadData, ECPInput ecpi, SeriesParameters sp)
        {
            // The threshold is formatted with InvariantCulture so the DataTable filter expression
            // always gets a '.' decimal point whatever the locale; rows at or below it are kept,
            // sorted by XValue descending.
            DataTable validRawTrade = Analyser.Filter(rawTrade, "YValue <= " + ecpi.Threshold.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                "XValue DESC");
            // With no prices under the threshold or no load rows, the filtered table is returned
            // as is, without period aggregation.
            if(validRawTrade.Rows.Count == 0 || loadData.Rows.Count == 0)
                return new AnalysisSeries(ecpi, validRawTrade, sp, true);

            foreach(DataRow row in validRawTrade.Rows)
            {
                // Turns each price into that half-hour's cost as price x 0.5 h x load MW, for
                // example 80 x 0.5 x 20 = 800; prices with no load row at the same timestamp are
                // deleted.
                DataRow loadRow = loadData.Rows.Find(row[0]);
                if(loadRow != null)
                {
                    row[1] = Convert.ToDouble(row[1]) * 0.5 * Convert.ToDouble(loadRow[1]);
                }
                else
                {
                    row.Delete();
                }
            }
            // Commits the deletions so only prices matched to a load row reach the period sum.
            validRawTrade.AcceptChanges();
            AnalysisCalculator calc = new SumCalculator();

            DataTable result = AggregateDateTime(validRawTrade, ecpi.Period, calc);
            return new AnalysisSeries(ecpi, result, sp, true);
        }

        /// <summary>
        /// Costs a constant FlatLoad at every price, with no threshold. Clone copies only the
        /// schema, and each two-column row becomes time and price x 0.5 x FlatLoad (for example 60
        /// x 0.5 x 10 = 300) before the per-period sum.
        /// </summary>
        private AnalysisSeries Flat(DataTable rawTrade, ECPInput ecpi, SeriesParameters sp)
        {
            DataTable validRawTrade = rawTrade.Clone();
            foreach(DataRow row in rawTrade.Rows)
            {
                validRawTrade.Rows.Add(new object[2]{row[0], Convert.ToDouble(row[1]) * 0.5 * ecpi.FlatLoad});
            }
            AnalysisCalculator calc = new SumCalculator();

            DataTable result = AggregateDateTime(validRawTrade, ecpi.Period, calc);
            return new AnalysisSeries(ecpi, result, sp, true);
        }

        private AnalysisSeries Contract(DataTable loadData, ECPInput ecpi, SeriesParameters sp)
        {
            DataTable pLoadData = CopyTable(loadData);
            foreach (DataRow row in pLoadData.Rows)
            {
                DateTime rowDate = Convert.ToDateTime(row[0]);
                DateTime truncDate = rowDate.Date;
                bool found = rm.PeakHolidays.FindByRegionDate(ecpi.Load.LoadDetails.RegionId, truncDate) != null;

                double multiplier = 0;

                row[1] = Convert.ToDouble(row[1]) * 0.5 * multiplier;
            }
            AnalysisCalculator calc = new lornelix.Plugins.Analysis.Calculators.SumCalculator();

            DataTable result = AggregateDateTime(pLoadData, ecpi.Period, calc);
            return new AnalysisSeries(ecpi, result, sp, true);
        }

        /// <summary>
        /// Walks the load rows, not the prices, so every load timestamp yields a row: 0.5 hour when
        /// its price is above the threshold and demand is non-zero, else 0. Example: 6 such
        /// half-hours in a period sum to 3 hours.
        /// </summary>
        private AnalysisSeries HoursCurtailed(DataTable rawTrade, DataTable loadData, ECPInput ecpi, SeriesParameters sp)
		{
			DataTable validRawTrade = Analyser.Filter(rawTrade, "YValue > " + ecpi.Threshold.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                "XValue DESC");
			
            DataTable tempResult = rawTrade.Clone();
            foreach(DataRow loadRow in loadData.Rows)
            {
                DataRow tradeRow = validRawTrade.Rows.Find(loadRow[0]);
                if(tradeRow != null)
                {
                    if(Convert.ToDouble(loadRow[1]) != 0)
                    {
                        tempResult.Rows.Add(new object[2]{loadRow[0], 0.5});
                    }
                    else
                    {
                        tempResult.Rows.Add(new object[2]{loadRow[0], 0.0});
                    }
                }
                else
                {
                    tempResult.Rows.Add(new object[2]{loadRow[0], 0.0});
                }
            }

			DataTable result = AggregateDateTime(tempResult, ecpi.Period, 
				new SumCalculator());
			return new AnalysisSeries(ecpi, result, sp, true);
		}

		/// <summary>
		/// Mirror of HoursCurtailed for prices at or below the threshold, but without the demand
		/// check, so a zero-demand half-hour still counts 0.5; timestamps with no price row, or
		/// above the threshold with zero demand, appear in neither series.
		/// </summary>
		private AnalysisSeries HoursUncurtailed(DataTable rawTrade, DataTable loadData, ECPInput ecpi, SeriesParameters sp)
		{
			DataTable validRawTrade = Analyser.Filter(rawTrade, "YValue <= " + ecpi.Threshold.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                "XValue DESC");
			
            DataTable tempResult = loadData.Clone();
            foreach(DataRow loadRow in loadData.Rows)
            {
                DataRow tradeRow = validRawTrade.Rows.Find(loadRow[0]);
                if(tradeRow != null)
                {
                    tempResult.Rows.Add(new object[2]{loadRow[0], 0.5});
                }
                else
                {
                    tempResult.Rows.Add(new object[2]{loadRow[0], 0.0});                
                }
            }

			DataTable result = AggregateDateTime(tempResult, ecpi.Period, 
                new lornelix.Plugins.Analysis.Calculators.SumCalculator());
			return new AnalysisSeries(ecpi, result, sp, true);
		}

		/// <summary>
		/// ImportRow appends a copy of the load row, so the last row is that copy, and halving its
		/// MW gives MWh; load timestamps with no price above the threshold add 0.
		/// </summary>
		private AnalysisSeries MWhCurtailed(DataTable rawTrade, DataTable loadData, ECPInput ecpi, SeriesParameters sp)
		{
			DataTable validRawTrade = Analyser.Filter(rawTrade, "YValue > " + ecpi.Threshold.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                "XValue DESC");
			
            DataTable tempResult = loadData.Clone();
            foreach(DataRow loadRow in loadData.Rows)
            {
                DataRow tradeRow = validRawTrade.Rows.Find(loadRow[0]);
                if(tradeRow != null)
                {
                    tempResult.ImportRow(loadRow);
                    DataRow newRow = tempResult.Rows[tempResult.Rows.Count - 1];
                    newRow[1] = Convert.ToDouble(newRow[1]) * 0.5;
                }
                else
                {
                    tempResult.Rows.Add(new object[2]{loadRow[0], 0.0});
                }
            }

			DataTable result = AggregateDateTime(tempResult, ecpi.Period, 
				new SumCalculator());
			return new AnalysisSeries(ecpi, result, sp, true);
		}

		/// <summary>
		/// Same as MWhCurtailed with the opposite test, so each load timestamp that has a price row
		/// puts its energy in exactly one of the two stacked series.
		/// </summary>
		private AnalysisSeries MWhUncurtailed(DataTable rawTrade, DataTable loadData, ECPInput ecpi, SeriesParameters sp)
		{
			DataTable validRawTrade = Analyser.Filter(rawTrade, "YValue <= " + ecpi.Threshold.ToString(System.Globalization.CultureInfo.InvariantCulture), 
                "XValue DESC");
			
            DataTable tempResult = loadData.Clone();
            foreach(DataRow loadRow in loadData.Rows)
            {
                DataRow tradeRow = validRawTrade.Rows.Find(loadRow[0]);
                if(tradeRow != null)
                {
                    tempResult.ImportRow(loadRow);
                    DataRow newRow = tempResult.Rows[tempResult.Rows.Count - 1];
                    newRow[1] = Convert.ToDouble(newRow[1]) * 0.5;
                }
                else
                {
                    tempResult.Rows.Add(new object[2]{loadRow[0], 0.0});
                }
            }

			DataTable result = AggregateDateTime(tempResult, ecpi.Period, 
                new SumCalculator());
			return new AnalysisSeries(ecpi, result, sp, true);
		}

		/// <summary>
		/// Mean of the prices at or below the threshold in each period; prices above it are left
		/// out rather than counted as zero.
		/// </summary>
		private AnalysisSeries PriceAverage(DataTable rawTrade, 
			ECPInput ecpi, SeriesParameters sp)
		{
			DataTable validRawTrade = Analyser.Filter(rawTrade, 
				"YValue <= " + ecpi.Threshold.ToString(System.Globalization.CultureInfo.InvariantCulture), "XValue DESC");

			DataTable result = AggregateDateTime(validRawTrade, ecpi.Period, 
				new AverageCalculator());
			return new AnalysisSeries(ecpi, result, sp, true);
		}

		/// <summary>
		/// Running mean taken from the last row back to the first; count starts at 1, so the first
		/// output equals the last price. Example: prices 10, 20, 30 give 30, 25, 20, stored in that
		/// reversed order.
		/// </summary>
		private AnalysisSeries RollingPriceAverage(DataTable prices, 
			ECPInput ecpi, SeriesParameters sp)
		{
			DataTable results = prices.Clone();
			double sum = 0;
			double count = 1;
			for(int i = prices.Rows.Count - 1; i >= 0; --i)
			{
				DataRow row = prices.Rows[i];
				sum += Convert.ToDouble(row[1]);
				results.Rows.Add(new object[2]{row[0], sum / count});
				++count;
			}
			return new AnalysisSeries(ecpi, results, sp, true);
		}

		#endregion

		#region Properties

		public override string Name
		{
			get
			{
				return NAME;
			}
		}

		public override string SortKey
		{
			get
			{
				return SORT_KEY;
			}
		}

        /// <summary>
        /// Matches the six groups that Calculate adds to its output list.
        /// </summary>
        public override int NumCharts
        {
            get { return 6; }
        }

        /// <summary>
        /// Returns a new settings control on every read.
        /// </summary>
        public override AnalysisSettingsControl SettingsControl
        {
            get
            {
                return new ECPSettingsControl();
            }
        }

		#endregion
	}
}
