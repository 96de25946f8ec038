/*
 * Works out what a number of widgets cost over a period, both in dollars and in MWh. It averages
 * the load's MW and the connection point's MLF data. Average MW times the period's hours gives
 * total MWh, and that total times the MLF average gives the money figure. Each total is then
 * spread into a cumulative bar table over widget counts 1 to NumWidgets. The two tables go into
 * two series groups, which matches NumCharts being 2.
 */
using System;
using System.Collections;
using System.Data;
using Steema.TeeChart.Styles;
using lornelix.Plugins.Analysis.Calculators;


namespace lornelix.Plugins.Analysis.WidgetCost
{
	public class WCAnalyser : Analyser
	{
		public const string NAME = "Production Costing";
		public const string SORT_KEY = "H";

		public WCAnalyser():base()
		{
			this._acInputForm = new WidgetCostControl();
		}

		public override ArrayList Calculate(AnalysisInput input)
		{
			ArrayList resultSets = new ArrayList(1);

			// A null input returns null rather than an empty list.
			if (input == null)
				return null;
			
			WCInput wci = (WCInput)input;
			DataTable mlfDT = GetMLFData(wci.Load.ConnectionPointId, wci.StartDate, wci.EndDate);
			DataTable availabilityDT;
			// A feed load reads recorded data by LoadId. Any other load gets a table built by
			// MakeDummyLoad from its capacity, peak price capacity and region.
			if (wci.Load.IsFeed)
				availabilityDT = GetData(wci.Load.LoadId, wci.StartDate, wci.EndDate);
			else
				availabilityDT = MakeDummyLoad(wci.Load.Capacity,wci.Load.PeakPriceCapacity, wci.Load.RegionId, wci.StartDate, wci.EndDate);
			TimeSpan ts = wci.EndDate - wci.StartDate;

			double dMW = Aggregate(availabilityDT, new AverageCalculator());
			// A NaN average is replaced by 0 so the products below stay numeric.
			if (double.IsNaN(dMW))
				dMW=0;
			double dMLF = Aggregate(mlfDT, new AverageCalculator());
			if (double.IsNaN(dMLF))
				dMLF=0;

			// Example: an average of 10 MW over 48 hours gives 480 MWh. With an MLF average of 50,
			// dMoney is 24000.
			double dTotalMWh = dMW * ts.TotalHours; 
			double dMoney = dMLF * dTotalMWh;

			DataTable dollars = new DataTable();
			dollars.Columns.Add("XValue",typeof(System.Int32));//int
			dollars.Columns.Add("YValue",typeof(System.Double));//double

			// Row i holds the cumulative share dMoney·i/NumWidgets. With 4 widgets and dMoney
			// 24000 the rows are 6000, 12000, 18000 and 24000, so the last row equals the total. A
			// NumWidgets of 0 or less gives no rows.
			for(int i=1; i<=wci.NumWidgets; i++)
			{
				dollars.Rows.Add(new object[]{i, (dMoney*i)/wci.NumWidgets});
			}

			DataTable mwhs = new DataTable();
			mwhs.Columns.Add("XValue",typeof(System.Int32));//int
			mwhs.Columns.Add("YValue",typeof(System.Double));//double
			for(int i=1; i<=wci.NumWidgets; i++)
			{
				mwhs.Rows.Add(new object[]{i, (dTotalMWh*i)/wci.NumWidgets});
			}

			AnalysisSeriesGroup asgDollars = new AnalysisSeriesGroup("Cost Per "+wci.WidgetType+" in Dollars");
			string name = wci.Load.LoadId + "-" + wci.NumWidgets + "-" + wci.WidgetType + "-dollars-" + wci.StartDate + "-" + wci.EndDate;
			// The dollar bars use the left axis and the MWh bars below use the right axis.
			SeriesParameters sp = new SeriesParameters(name, AnalysisSeriesType.BAR, AnalysisAxisType.BOTTOM, AnalysisAxisType.LEFT, "0", "$0.00", "Number of "+wci.WidgetType, "Cumulative cost in dollars");
			asgDollars.Add(new AnalysisSeries(wci, dollars, sp, false));
			resultSets.Add(asgDollars);

			string name2 = wci.Load.LoadId + "-" + wci.NumWidgets + "-" + wci.WidgetType + "-MWh-" + wci.StartDate + "-" + wci.EndDate;
			SeriesParameters sp2 = new SeriesParameters(name2, AnalysisSeriesType.BAR, AnalysisAxisType.BOTTOM, AnalysisAxisType.RIGHT, "0", "0 MWh", "Number of "+wci.WidgetType, "Cumulative cost in Megawatt-hours");
			AnalysisSeriesGroup asgMWh = new AnalysisSeriesGroup("Cost Per "+wci.WidgetType+" in MWh");
			asgMWh.Add(new AnalysisSeries(wci, mwhs, sp2, false));
			resultSets.Add(asgMWh);
			
			return resultSets;
		}

		/// <summary>
		/// Creates only an empty SeriesCollection for each chart. Every item in graphs must be a
		/// usrc_AnalyserChart, or the foreach cast throws.
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
		{
			ArrayList seriesList = new ArrayList();

			foreach(usrc_AnalyserChart graph in graphs)
			{
				seriesList.Add(new SeriesCollection(graph.chtChart.Chart));
			}

			return seriesList;
		}

		public override string Name
		{
			get {return NAME;}
		}

		public override string SortKey
		{
			get {return SORT_KEY;}
		}

		/// <summary>
		/// Two charts, one for each series group that Calculate returns.
		/// </summary>
		public override int NumCharts
		{
			get {return 2;}
		}
	}
}
