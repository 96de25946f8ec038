using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.XPath;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using lornelix.Plugins.Analysis.Filters;
using lornelix.Plugins.Analysis.Calculators;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.EnergyCostTime
{
	/// <summary>
	/// A plugin that analyses Load and Pricing data to 
	/// determine the difference in cost if you curtained by 
	/// a certain amount
	/// </summary>
	public class ECTAnalyser : Analyser
	{
		public const string NAME = "Curtailment (by Time)";
		public const string SORT_KEY = "F";
		public const int UNCURTAILED = 0; // dont curtail at all
		public const int CURTAILED = 1; // curtail by the supplied factor
		public const int CONTRACT = 2; // work out what a contract would be 
		public const int FLAT = 3; // work out how much would be paid if blocked flat amount
		public const int ROLLING = 4; // calculate the rolling average

		// local control references
		private ECTSettingsControl settingsControl;

		public ECTAnalyser()
		{
			// the input form for this analyser is an ECTControl
			_acInputForm = new ECTControl();
		}

		/// <summary>
		/// Builds six chart groups in order: cost per period, cumulative cost, average cost against
		/// hours curtailed, MWh consumed, cumulative MWh curtailed, and average price. Returns null
		/// when input is null or when there is no trading or load data.
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input)
		{
			if (input == null)
				return null;
			// The cast throws InvalidCastException if a different AnalysisInput subtype is passed.
			ECTInput ecti = (ECTInput) input;

			// get the raw trading data for the region and load for the input period
			DataTable rawTrade = GetMLFData(ecti.Load.LoadDetails.ConnectionPointId, ecti.StartDate,ecti.EndDate);
			
			// get the load profile figures too
			DataTable loadData;
			// Simple loads have no load table of their own, so one is built from the base and peak
			// components over the region and date range.
			if (ecti.Load.LoadDetails.loadType != LoadDetailsInput.TypeOfLoads.Simple) 
			{
				loadData = ecti.Load.LData.Tables[0];
			}
			else
			{
				loadData = MakeDummyLoad(ecti.Load.SimpleBaseComponent, ecti.Load.SimplePeakComponent, 
					ecti.Load.LoadDetails.RegionId, ecti.StartDate, ecti.EndDate);
			}

			// Averaging at RAW resolution gives one row per timestamp, so the Rows.Find lookups
			// further down can match trading rows by their timestamp.
			DataTable aggLoad = AggregateDateTime(loadData, AnalysisPeriodType.RAW, new AverageCalculator());
			
			// set up the arraylist to pass back
			ArrayList graphs = new ArrayList(NumCharts);

			// if there is no rawTrade, return a null
			// if there is no data for time period return
			if (rawTrade.Rows.Count == 0 || loadData.Rows.Count == 0)
				return null;

			AnalysisSeriesGroup seriesgroup;

			// calculate the market view
			string seriesTitle = "Total Cost With Curtailing-" + ecti.Load.LoadDetails.LoadId + "-" + 
				ecti.Period + "-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;
			SeriesParameters sp = new SeriesParameters(seriesTitle, AnalysisSeriesType.OVERLAY_BAR, AnalysisAxisType.BOTTOM, 
				AnalysisAxisType.LEFT, "dd/MM/yy", "$0.00","Date","Total Cost");
			// Five colours are generated; index 0 is the uncurtailed series, 1 curtailed, 2
			// contract, 3 flat and 4 rolling average, and the cumulative series reuse the same
			// indices.
			Color [] colours = ColourGenerator.GenerateRandomColours(5, this);

			AnalysisSeries seriesA = Market(rawTrade, aggLoad, ecti, sp);
			seriesA.Colour = colours[CURTAILED];
            
			// make a parameters for a non martket curtain
			SeriesParameters spUC = (SeriesParameters) sp.Clone();
			spUC.Name = "Total Cost With no Curtailing-" + ecti.Load.LoadDetails.LoadId + 
                "-" + ecti.Period + "-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;
			// Same load, flat amount and period, but zero curtailment hours, so Market removes no
			// intervals and this gives the uncurtailed baseline.
			ECTInput uncurtailedInput = new ECTInput( ecti.StartDate, ecti.EndDate, ecti.Load, 0, ecti.FlatLoad, ecti.Period, true);

			AnalysisSeries seriesB = Market(rawTrade, aggLoad, uncurtailedInput, spUC);
			seriesB.Colour = colours[UNCURTAILED];

			// if there is data for the contract cost, calculate the contract view!
			SeriesParameters spC = (SeriesParameters) sp.Clone();
			spC.Name = "Contract Price-" + ecti.Load.LoadDetails.LoadId + 
                "-" + ecti.Period + "-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;
            AnalysisSeries seriesC = Contract(aggLoad, ecti, spC);
			seriesC.Colour = colours[CONTRACT];

			// calculate the flat mw cost
			SeriesParameters spF = (SeriesParameters) sp.Clone();
			spF.Name = "Total Cost with no Curtailing at Flat " + ecti.FlatLoad + " MW-" + ecti.Period + 
				"-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;
			AnalysisSeries seriesF = Flat(rawTrade, ecti, spF);
			seriesF.Colour = colours[FLAT];

			// wrap it all up in to a group
			seriesgroup = new AnalysisSeriesGroup("Cost per " + ((EnumMap)AnalysisPeriodMapper.EnumMapList[ecti.Period]).Singular);
			// The contract series is always calculated and is only left out of the group, so the
			// cost of Contract is paid even when it is hidden.
			if (AnalysisSettings.TimeCurtailViewContract) 
				seriesgroup.Add(seriesC);
			seriesgroup.Add(seriesF);
			seriesgroup.Add(seriesB);
			seriesgroup.Add(seriesA);

			graphs.Add(seriesgroup);

			// calculate the cumulative view
			// calculate the market view
			SeriesParameters spCum = (SeriesParameters) sp.Clone();
			spCum.Name = "Cumulative Cost with Curtailing at Flat " + ecti.Period + 
				"-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;
			spCum.SeriesType = AnalysisSeriesType.LINE;

			// Each cumulative series is built from a copy of the per-period table, so the bar
			// series keeps its own values.
			AnalysisSeries seriesAC = new AnalysisSeries(ecti,MakeCumulative(CopyTable(seriesA.Data)),spCum,true);			
			seriesAC.Colour = colours[CURTAILED];

			// make a parameters for a non martket curtain
			SeriesParameters spUCC = (SeriesParameters) spCum.Clone();
			spUCC.Name = "Cumulative Cost With no Curtailing-" + ecti.Load.LoadDetails.LoadId + 
				"-" + ecti.Period + "-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;			

			AnalysisSeries seriesBC = new AnalysisSeries(uncurtailedInput, MakeCumulative(CopyTable(seriesB.Data)),spUCC,true);
			seriesBC.Colour = colours[UNCURTAILED];

			// if there is data for the contract cost, calculate the contract view!
			SeriesParameters spCC = (SeriesParameters) spCum.Clone();
			spCC.Name = "Cumulative Contract Price-" + ecti.Load.LoadDetails.LoadId + 
				"-" + ecti.Period + "-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;
			AnalysisSeries seriesCC = new AnalysisSeries(ecti,MakeCumulative(CopyTable(seriesC.Data)),spCC,true);
			seriesCC.Colour = colours[CONTRACT];

			// calculate the flat mw cost
			SeriesParameters spCF = (SeriesParameters) spCum.Clone();
			spCF.Name = "Cumulative Cost with no Curtailing at Flat " + ecti.FlatLoad + " MW-" + ecti.Period + 
				"-" + ecti.Curtailment.ToString("0.00") + "-" + ecti.StartDate + "-" + ecti.EndDate;
			AnalysisSeries seriesCF = new AnalysisSeries(ecti,MakeCumulative(CopyTable(seriesF.Data)),spCF,true);
			seriesCF.Colour = colours[FLAT];

			// add these to the collection
			seriesgroup = new AnalysisSeriesGroup("Cumulative Cost per " + ((EnumMap)AnalysisPeriodMapper.EnumMapList[ecti.Period]).Singular);

			if (AnalysisSettings.TimeCurtailViewContract) 
				seriesgroup.Add(seriesCC);
			seriesgroup.Add(seriesCF);
			seriesgroup.Add(seriesBC);
			seriesgroup.Add(seriesAC);
			
			graphs.Add(seriesgroup);
		
			// calculate the hours variability view
			AnalysisSeries seriesHV = DoVariability(rawTrade, aggLoad, ecti);
			// Group titles use the singular label of the period enum, e.g. "Cost per Day".
			seriesgroup = new AnalysisSeriesGroup("Average Cost per " + ((EnumMap)AnalysisPeriodMapper.EnumMapList[ecti.Period]).Singular + " When Curtailing up to " + ecti.Curtailment + " Hours");
			seriesgroup.Add(seriesHV);

			graphs.Add(seriesgroup);

			// calculate the load view
			// now for the other bit that the MID suggested
			// hours A vs Hours B, where A is curtailed / forced and B is not
			// calculate the market view
			SeriesParameters spMWhC = (SeriesParameters) sp.Clone();
			spMWhC.Name = "MWh Curtailed-" + ecti.StartDate + "-" + ecti.EndDate;
			spMWhC.SeriesType = AnalysisSeriesType.STACKED_BAR;
			spMWhC.VAxisFormat = "#,##0.00MWh";
			spMWhC.VAxisTitle = "Megawatt Hours";
			// make a parameters for a non martket curtain
			SeriesParameters spMWhUC = (SeriesParameters) sp.Clone();
			spMWhUC.Name = "MWh not Curtailed-" + ecti.StartDate + "-" + ecti.EndDate;
			spMWhUC.SeriesType = AnalysisSeriesType.STACKED_BAR;
			spMWhUC.VAxisTitle = "Megawatt Hours";
			spMWhUC.VAxisFormat = "#,##0.00MWh";
			// MWhUncurtailed keeps the intervals that remain after the worst ones are removed, and
			// MWhCurtailed keeps only the worst ones, so together they stack to the full
			// consumption.
			AnalysisSeries MWhUC = MWhUncurtailed(rawTrade, aggLoad, ecti, spMWhUC);
			MWhUC.Colour = colours[UNCURTAILED];

			// now the curtailed MWh
			AnalysisSeries MWhC = MWhCurtailed(rawTrade, aggLoad, ecti, spMWhC);
			MWhC.Colour = colours[CURTAILED];

			seriesgroup = new AnalysisSeriesGroup("MWh Consumed per " + ((EnumMap)AnalysisPeriodMapper.EnumMapList[ecti.Period]).Singular);
			seriesgroup.Add(MWhUC);
			seriesgroup.Add(MWhC);
			
			graphs.Add(seriesgroup);
			
			// now the cumulative version

			SeriesParameters spCumMWhC = (SeriesParameters) sp.Clone();
			spCumMWhC.Name = "Cumulative MWh Curtailed-" + ecti.StartDate + "-" + ecti.EndDate;
			spCumMWhC.SeriesType = AnalysisSeriesType.LINE;
			spCumMWhC.VAxisFormat = "#,##0.00MWh";
			spCumMWhC.VAxisTitle = "Cumulative Megawatt Hours";
			// make the cumulative bar for the MWhC Bar
			AnalysisSeries MWhCC = new AnalysisSeries(ecti,MakeCumulative(CopyTable(MWhC.Data)),spCumMWhC,true);
			MWhCC.Colour = colours[CURTAILED];
			
			seriesgroup = new AnalysisSeriesGroup("Cumulative MWh Curtailed");
			seriesgroup.Add(MWhCC);

			graphs.Add(seriesgroup);

			SeriesParameters spAvgP = (SeriesParameters)sp.Clone();
			spAvgP.Name = "Average $/MWh-" + ecti.StartDate + "-" + ecti.EndDate;
			spAvgP.SeriesType = AnalysisSeriesType.BAR;
			spAvgP.VAxisTitle = "Average Price";
			spAvgP.VAxisFormat = "$0.00";
			AnalysisSeries seriesP = PriceAverage(rawTrade, ecti, spAvgP);
			seriesP.Colour = colours[CURTAILED];

			SeriesParameters spRollAvgP = (SeriesParameters)sp.Clone();
			spRollAvgP.Name = "Rolling Average $/MWh-" + ecti.StartDate + "-" + ecti.EndDate;
			spRollAvgP.SeriesType = AnalysisSeriesType.LINE;
			spRollAvgP.VAxisFormat = "$0.00";
			spRollAvgP.VAxisTitle = "Average Price";
			// The rolling average is worked out from the averaged price table, not from the raw
			// trading data.
			AnalysisSeries seriesRollAvgP = RollingPriceAverage(seriesP.Data, ecti, spRollAvgP);
			seriesRollAvgP.Colour = colours[ROLLING];

			seriesgroup = new AnalysisSeriesGroup("Average Price each " + ((EnumMap)AnalysisPeriodMapper.EnumMapList[ecti.Period]).Singular);
			seriesgroup.Add(seriesP);
			if (AnalysisSettings.TimeCurtailViewRollingAverage)
				seriesgroup.Add(seriesRollAvgP);
			
			graphs.Add(seriesgroup);

			return graphs;
		}

		/// <summary>
		/// Wraps the chart of each usrc_AnalyserChart in a SeriesCollection; every element of
		/// graphs must be a usrc_AnalyserChart or the foreach cast throws.
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
		{
			ArrayList seriesCollections = new ArrayList();
			foreach(usrc_AnalyserChart uac in graphs)
			{
				seriesCollections.Add(new SeriesCollection(uac.chtChart.Chart));
			}
			return seriesCollections;
		}

		/// <summary>
		/// calculate the hours variability view
		/// </summary>
		/// <param name="rawTrade"></param>
		/// <param name="loadData"></param>
		/// <param name="ecti"></param>
		/// <returns></returns>
		private AnalysisSeries DoVariability(DataTable rawTrade, DataTable loadData, ECTInput ecti)
		{
			AnalysisCalculator aveCalc = new AverageCalculator();

			// make a table using the max curtailment as the other axis
			DataTable costRange = new DataTable();
			costRange.Columns.Add("XValue", typeof(double));
			costRange.Columns.Add("YValue", typeof(double));
			
			// calculate the total cost with out curtailing
			for (double i = 0; i <= ecti.Curtailment; i+=0.5)
			{
				// get the filter for the day and apply to raw trade data
				AnalysisFilter af = new RemoveWorstFilter(rawTrade,(int) (i * 2));
				DataTable sortedRT = Filter(rawTrade,ecti.Period,af);
				// add in curt
				foreach (DataRow r in sortedRT.Rows)
				{
					// Rows.Find needs a primary key on the load table's timestamp column.
					// Intervals with no load count as zero cost.
					DataRow load = loadData.Rows.Find(r[0]);
					if (load != null)
					{
						double mw = Convert.ToDouble(load[1]);
						// Turns MW into MWh for a 30-minute interval; for example, 10 MW at $50
						// gives 5 MWh and a cost of $250.
						double mwh = mw * 0.5 ;
						double price = Convert.ToDouble(r[1]);
						double cost = price * mwh;
						// Overwrites the price with the cost in the filtered table. This relies on
						// Filter returning a table separate from rawTrade, which later calls
						// filter again.
						r[1] = cost;
					}
					else
						r[1] = 0;
				}//	a = add curt
				DataTable curt = this.AggregateDateTime(sortedRT,ecti.Period, new SumCalculator());

				double averageCost = this.Aggregate(curt,aveCalc);
				costRange.Rows.Add(new object [] { i, averageCost});
			}
			string seriesName = "Cost Curtailing up to " + ecti.Curtailment.ToString("0.00") + 
				" hours-" + ecti.Load.LoadDetails.LoadId + "-" + ecti.Period + "--" + ecti.StartDate + "-" + ecti.EndDate;
			SeriesParameters spCR = new SeriesParameters(seriesName, AnalysisSeriesType.BAR, AnalysisAxisType.BOTTOM, 
				AnalysisAxisType.LEFT, "0.0 hours", "$0.00", "Number of hours curtailed", "Cost");
			return new AnalysisSeries(ecti, costRange, spCR, false);
		}

		/// <summary>
		/// calculate the market view
		/// </summary>
		/// <param name="rawTrade"></param>
		/// <param name="loadData"></param>
		/// <param name="ecti"></param>
		/// <returns></returns>
		private AnalysisSeries Market(DataTable rawTrade, DataTable loadData, ECTInput ecti, SeriesParameters sp)
		{
			// get the filter for the day and apply to rtd
			AnalysisFilter af = new RemoveWorstFilter(rawTrade,(int)(ecti.Curtailment * 2));
			DataTable sortedRT = this.Filter(rawTrade,ecti.Period,af);
			
			// sum in load a = add load
			for (int i = 0; i < sortedRT.Rows.Count; i++)
			{
				DataRow settle = sortedRT.Rows[i];
				DataRow load = loadData.Rows.Find(settle[0]);
				if (load != null)
				{
					double mw = Convert.ToDouble(load[1]);
					double mwh = mw * 0.5 ;
					double price = Convert.ToDouble(settle[1]);
					double cost = price * mwh;
					settle[1] = cost;
				}
				else
					settle[1] = 0;
			} // a = add load
			
			DataTable costTable = AggregateDateTime(sortedRT,ecti.Period, new SumCalculator());

			return new AnalysisSeries(ecti,costTable,sp,true);
		}

		/// <summary>
		/// calculate the flat mw cost
		/// </summary>
		/// <param name="rawTrade"></param>
		/// <param name="ecti"></param>
		/// <param name="sp"></param>
		/// <returns></returns>
		private AnalysisSeries Flat(DataTable rawTrade, ECTInput ecti, SeriesParameters sp)
		{
			// Clone copies the schema only, so the flat table starts empty and gets one row per
			// trading interval.
			DataTable costFlat = rawTrade.Clone();
			foreach (DataRow r in rawTrade.Rows)
			{
				// The flat load is charged in every interval at the market price, e.g. 20 MW at
				// $40 for half an hour gives $400.
				costFlat.Rows.Add(new object [] { r[0], Convert.ToDouble(r[1]) * 0.5 * ecti.FlatLoad});
			}
			DataTable total = AggregateDateTime(costFlat,ecti.Period, new SumCalculator());
			return new AnalysisSeries(ecti,total,sp ,true);
		}

		/// <summary>
		/// calculate the contract cost
		/// </summary>
		/// <param name="loadData"></param>
		/// <param name="ecti"></param>
		/// <param name="sp"></param>
		/// <returns></returns>
		private AnalysisSeries Contract(DataTable loadData, ECTInput ecti, SeriesParameters sp)
		{
			DataTable cost = CopyTable(loadData);
			foreach (DataRow r in cost.Rows)
			{
				System.DateTime date = Convert.ToDateTime(r[0]);
                System.DateTime justDay = date.Date;
				// The result of the holiday lookup is not used, and rate stays at 0, so every
				// contract cost is 0.
				rm.PeakHolidays.FindByRegionDate(ecti.Load.LoadDetails.RegionId, justDay);
				double rate = 0;
				r[1] = Convert.ToDouble(r[1]) * 0.5 * rate;
			}

			DataTable total = AggregateDateTime(cost, ecti.Period, new SumCalculator());

			return new AnalysisSeries(ecti,total,sp,true);
		}

		private AnalysisSeries MWhCurtailed(DataTable tradingData, DataTable loadData, ECTInput ecti, SeriesParameters sp)
		{
			// now for the other bit that the MID suggested
			// hours A vs Hours B, where A is curtailed / forced and B is not
			AnalysisFilter af = new KeepWorstFilter(tradingData,(int)(ecti.Curtailment * 2));
			DataTable sortedRT = this.Filter(tradingData,ecti.Period,af);
			
			DataTable mwhC = loadData.Clone();
			foreach (DataRow r in loadData.Rows)
			{
				// Needs a primary key on the filtered table. Load rows outside the kept intervals
				// are added as 0 so that every timestamp still aggregates.
				DataRow found = sortedRT.Rows.Find(r[0]);
				if (found != null)
				{
					mwhC.ImportRow(r);
					// ImportRow adds the copy at the end, so the last row is the one just
					// imported; its MW is halved to give MWh for the half hour.
					DataRow nr = mwhC.Rows[mwhC.Rows.Count - 1];
					nr[1] = Convert.ToDouble(nr[1]) * 0.5;
				}
				else
				{
					mwhC.Rows.Add(new object[] { r[0], 0 });
				}
			}
			DataTable total = AggregateDateTime(mwhC, ecti.Period, new SumCalculator());
			
			return new AnalysisSeries(ecti, total, sp, true);
		}

		private AnalysisSeries MWhUncurtailed(DataTable tradingData, DataTable loadData, ECTInput ecti, SeriesParameters sp)
		{
			// now for the other bit that the MID suggested
			// hours A vs Hours B, where A is curtailed / forced and B is not
			AnalysisFilter af = new RemoveWorstFilter(tradingData,(int)(ecti.Curtailment * 2));
			DataTable sortedRT = this.Filter(tradingData,ecti.Period,af);
			
			DataTable mwhUC = loadData.Clone();
			foreach (DataRow r in loadData.Rows)
			{
				DataRow found = sortedRT.Rows.Find(r[0]);
				if (found != null)
				{
					mwhUC.ImportRow(r);
					DataRow nr = mwhUC.Rows[mwhUC.Rows.Count - 1];
					nr[1] = Convert.ToDouble(nr[1]) * 0.5;
				}
				else
				{
					mwhUC.Rows.Add(new object[] { r[0], 0 });
				}
			}
			DataTable total = AggregateDateTime(mwhUC, ecti.Period, new SumCalculator());
			
			return new AnalysisSeries(ecti, total, sp, true);
		}

		/// <summary>
		/// calculates the average market price after the curtailment
		/// </summary>
		/// <param name="rawTrade"></param>
		/// <param name="ecti"></param>
		/// <param name="sp"></param>
		/// <returns></returns>
		private AnalysisSeries PriceAverage(DataTable rawTrade, ECTInput ecti, SeriesParameters sp)
		{
			// caulcuate the average of the day
			AnalysisFilter af = new RemoveWorstFilter(rawTrade,(int)(ecti.Curtailment * 2));
			DataTable sortedRT = this.Filter(rawTrade,ecti.Period,af);

			DataTable avrgTable = AggregateDateTime(sortedRT, ecti.Period ,new AverageCalculator());

			return new AnalysisSeries(ecti,avrgTable, sp, true);
		}

		/// <summary>
		/// Goes through the price table from the last row to the first and writes a running mean.
		/// Row k of the output is the mean of the last k+1 prices, e.g. inputs 10, 20, 30 give 30,
		/// 25, 20.
		/// </summary>
		private AnalysisSeries RollingPriceAverage(DataTable prices, ECTInput ecti, SeriesParameters sp)
		{
			DataTable rollingAverages = prices.Clone();
			double total = 0;
			// The count starts at 1 because it divides the total after the first row has been
			// added.
			double count = 1;
			
			// un reverse this table
			for (int i=prices.Rows.Count-1; i >= 0; i--)
			{
				DataRow r = prices.Rows[i];
				total += Convert.ToDouble(r[1]);
				rollingAverages.Rows.Add(new object[] { r[0], total / count });
				count++;
			}
			return new AnalysisSeries( ecti, rollingAverages, sp, true);
		}
	
		#region Properties

		public override string Name
		{
			get { return NAME; }
		}

		public override string SortKey
		{
			get { return SORT_KEY; }
		}

		public override int NumCharts
		{
			// Must match the number of groups added in Calculate, because it is used as the
			// initial capacity of the result list.
			get { return 6; }
		}

		public override AnalysisSettingsControl SettingsControl
		{
			// Returns a new control on each call, so changes to one instance are not shared with
			// another.
			get { return new ECTSettingsControl(); }
		} 

		#endregion
	}
}
