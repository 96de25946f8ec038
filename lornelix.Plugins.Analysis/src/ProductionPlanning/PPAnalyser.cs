/*
 * Production Planning analysis: picks the half-hour trading periods in which a number of widgets
 * costs least to produce at a load. Calculate reads a price series for the load's connection
 * point, taken either from MLF-adjusted predispatch prices or from one RRPEEPn sensitivity column.
 * It then uses the widget's production row to turn the job into a count of half-hour periods and
 * chooses the cheapest run of consecutive periods, or else the cheapest periods in any order. The
 * chosen prices are scaled to a cost per period and returned as a single series in one
 * AnalysisSeriesGroup.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Specialized;
using System.Windows.Forms;

using Steema.TeeChart.Styles;

using lornelix.Plugins;
using lornelix.Data.DatabaseAccess;

namespace lornelix.Plugins.Analysis.ProductionPlanning
{

	/// <summary>
	/// Summary description for PPAnalyser.
	/// </summary>
	public class PPAnalyser : Analyser
	{
		#region constants

		/// <summary>
		/// Used both as the Name property and as the title of the returned series group.
		/// </summary>
		public const string NAME = "Production Planning";
		public const string SORT_KEY = "G";

		#endregion constants

		#region public methods

		public PPAnalyser()
			:base()
		{
			// Also serves as the owner window for the message boxes that Calculate shows.
			_acInputForm = new ProductionPlanningControl();
		}

		/// <summary>
		/// Returns a list holding one AnalysisSeriesGroup, or null after showing a message when the
		/// date range or the data is too short.
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input)
		{
			ArrayList alAnswers = new ArrayList(1);
			PPInput tpinput = (PPInput) input;

			int iWholePeriods = 0;	// number of whole trading periods the widgets take to produce
			double dPart = 0d;	// part of the last trading period that the widgets take
			double dWindowSum = 0d;	// sum of the prices in the current window  
			double dLastSum = 0d;
			// Starts at infinity so any real window sum is lower; the contiguous branch overwrites
			// it with the first window's sum anyway.
			double dLowestSum = double.PositiveInfinity;
			// Index of the first row of the cheapest window; it stays 0 if no later window is
			// strictly cheaper.
			int i_Start = 0;

			DataTable dtReturned = null;
			string sensitivityColumn ="";
			// PD_PRICE reads the predispatch price itself; every other scenario maps PDSn_PRICE to
			// the column name RRPEEPn.
			if(tpinput.PDScenario == ProductionPlanningType.PD_PRICE){
				dtReturned = GetMLFPredispatchPrice(tpinput.Load.ConnectionPointId, tpinput.StartDate, tpinput.EndDate);
			} else {
				switch(tpinput.PDScenario){
					case ProductionPlanningType.PDS1_PRICE:	sensitivityColumn = "RRPEEP1";	break;
					case ProductionPlanningType.PDS2_PRICE:	sensitivityColumn = "RRPEEP2";	break;
					case ProductionPlanningType.PDS3_PRICE:	sensitivityColumn = "RRPEEP3";	break;
					case ProductionPlanningType.PDS4_PRICE:	sensitivityColumn = "RRPEEP4";	break;
					case ProductionPlanningType.PDS5_PRICE:	sensitivityColumn = "RRPEEP5";	break;
					case ProductionPlanningType.PDS6_PRICE:	sensitivityColumn = "RRPEEP6";	break;
					case ProductionPlanningType.PDS7_PRICE:	sensitivityColumn = "RRPEEP7";	break;
					case ProductionPlanningType.PDS8_PRICE:	sensitivityColumn = "RRPEEP8";	break;
					case ProductionPlanningType.PDS9_PRICE:	sensitivityColumn = "RRPEEP9";	break;
					case ProductionPlanningType.PDS10_PRICE:	sensitivityColumn = "RRPEEP10";	break;
					case ProductionPlanningType.PDS11_PRICE:	sensitivityColumn = "RRPEEP11";	break;
					case ProductionPlanningType.PDS12_PRICE:	sensitivityColumn = "RRPEEP12";	break;
					case ProductionPlanningType.PDS13_PRICE:	sensitivityColumn = "RRPEEP13";	break;
					case ProductionPlanningType.PDS14_PRICE:	sensitivityColumn = "RRPEEP14";	break;
					case ProductionPlanningType.PDS15_PRICE:	sensitivityColumn = "RRPEEP15";	break;
					case ProductionPlanningType.PDS16_PRICE:	sensitivityColumn = "RRPEEP16";	break;
					case ProductionPlanningType.PDS17_PRICE:	sensitivityColumn = "RRPEEP17";	break;
					case ProductionPlanningType.PDS18_PRICE:	sensitivityColumn = "RRPEEP18";	break;
					case ProductionPlanningType.PDS19_PRICE:	sensitivityColumn = "RRPEEP19";	break;
					case ProductionPlanningType.PDS20_PRICE:	sensitivityColumn = "RRPEEP20";	break;
					case ProductionPlanningType.PDS21_PRICE:	sensitivityColumn = "RRPEEP21";	break;
					case ProductionPlanningType.PDS22_PRICE:	sensitivityColumn = "RRPEEP22";	break;
					case ProductionPlanningType.PDS23_PRICE:	sensitivityColumn = "RRPEEP23";	break;
					case ProductionPlanningType.PDS24_PRICE:	sensitivityColumn = "RRPEEP24";	break;
					case ProductionPlanningType.PDS25_PRICE:	sensitivityColumn = "RRPEEP25";	break;
					case ProductionPlanningType.PDS26_PRICE:	sensitivityColumn = "RRPEEP26";	break;
					case ProductionPlanningType.PDS27_PRICE:	sensitivityColumn = "RRPEEP27";	break;
					case ProductionPlanningType.PDS28_PRICE:	sensitivityColumn = "RRPEEP28";	break;
					case ProductionPlanningType.PDS29_PRICE:	sensitivityColumn = "RRPEEP29";	break;
					case ProductionPlanningType.PDS30_PRICE:	sensitivityColumn = "RRPEEP30";	break;
					case ProductionPlanningType.PDS31_PRICE:	sensitivityColumn = "RRPEEP31";	break;
					case ProductionPlanningType.PDS32_PRICE:	sensitivityColumn = "RRPEEP32";	break;
					case ProductionPlanningType.PDS33_PRICE:	sensitivityColumn = "RRPEEP33";	break;
					case ProductionPlanningType.PDS34_PRICE:	sensitivityColumn = "RRPEEP34";	break;
					case ProductionPlanningType.PDS35_PRICE:	sensitivityColumn = "RRPEEP35";	break;
					case ProductionPlanningType.PDS36_PRICE:	sensitivityColumn = "RRPEEP36";	break;
					case ProductionPlanningType.PDS37_PRICE:	sensitivityColumn = "RRPEEP37";	break;
					case ProductionPlanningType.PDS38_PRICE:	sensitivityColumn = "RRPEEP38";	break;
					case ProductionPlanningType.PDS39_PRICE:	sensitivityColumn = "RRPEEP39";	break;
					case ProductionPlanningType.PDS40_PRICE:	sensitivityColumn = "RRPEEP40";	break;
					case ProductionPlanningType.PDS41_PRICE:	sensitivityColumn = "RRPEEP41";	break;
					case ProductionPlanningType.PDS42_PRICE:	sensitivityColumn = "RRPEEP42";	break;
					case ProductionPlanningType.PDS43_PRICE:	sensitivityColumn = "RRPEEP43";	break;
					// Reached only for a value outside the named cases, which then falls back to
					// RRPEEP1.
					default:	sensitivityColumn = "RRPEEP1";	break;
				}
				// The chosen column name travels to the stored query as its Column parameter.
				dtReturned = GetMLFSensitivities(sensitivityColumn, tpinput.Load.ConnectionPointId, tpinput.StartDate, tpinput.EndDate);
			}

			// Clone copies the XValue/YValue schema and the primary key but no rows, so the result
			// table starts empty.
			DataTable t_data = dtReturned.Clone();

			int NumWidgets = tpinput.NumWidgets;

			ProductionData.ProductionRow row = ProductionDataAccess.Data.Production.FindByWidgetLoad(tpinput.WidgetType,tpinput.Load.LoadId);
			double WidgetHours = row.HoursPerWidget;
			// Example: 1.5 hours per widget and 10 widgets need 15 hours; with 2 running at once,
			// runHours is 7.5.
			double HoursRequired = WidgetHours * NumWidgets;
			double runHours = HoursRequired / row.ConcurrentWidgets;

			TimeSpan ts = tpinput.EndDate - tpinput.StartDate;
			// The job cannot fit if the requested span is shorter than the run time.
			if(ts < TimeSpan.FromHours(runHours)){
				MessageBox.Show(_acInputForm.FindForm(),"That number of units cannot be produced between Start Date and End Date.");
				return null;
			}

			// Periods are half hours, so hours are doubled. Example: 7.5 hours gives 15 whole
			// periods and dPart 0; 7.25 hours gives 14 and dPart 0.5.
			iWholePeriods = (int) Math.Floor(runHours * 2);
			dPart = (runHours * 2) - iWholePeriods;

			// A partial period takes a row of its own too.
			if(Math.Ceiling(runHours * 2) > dtReturned.Rows.Count)
			{
				MessageBox.Show(_acInputForm.FindForm(),"There is not enough available data for the calculation to complete.");
				return null;
			}

			if(dPart != 0){
				// From here iWholePeriods also counts the partly used period, so 14.5 periods take
				// 15 rows.
				iWholePeriods++;
			}

			// Contiguous mode slides a window of iWholePeriods consecutive rows over the data and
			// keeps the one with the lowest sum, counting its last row only at dPart.
			if(tpinput.Contiguous)
			{
				// The first window covers rows 0 to iWholePeriods-1; its last row is added whole
				// or at dPart below.
				for(int i=0;i<iWholePeriods-1;i++)
				{
					dWindowSum += Convert.ToDouble(dtReturned.Rows[i]["YValue"]);
				}
				if(dPart == 0)
				{
					dWindowSum+= Convert.ToDouble(dtReturned.Rows[iWholePeriods-1]["YValue"]);
				} else 
				{
					dWindowSum += Convert.ToDouble(dtReturned.Rows[iWholePeriods-1]["YValue"]) * dPart;
				}
				dLowestSum = dLastSum = dWindowSum;
			
				// The condition keeps the window's new last row, index j+iWholePeriods-1, inside
				// the table.
				for(int j=1; j+iWholePeriods<=dtReturned.Rows.Count;j++)
				{
					if(dPart == 0)
					{	
						// With no partial period, sliding drops row j-1 and adds the new last row.
						dWindowSum = dWindowSum - Convert.ToDouble(dtReturned.Rows[j-1]["YValue"]) + Convert.ToDouble(dtReturned.Rows[j+iWholePeriods-1]["YValue"]);
					} else 
					{
						// With a partial period: drop the old first row, raise the old last row
						// from its part to full, then add the new last row at its part. Example
						// with prices 10, 20, 30 and 2 periods at dPart 0.5: 10+10=20, then
						// 20-10-10+20+15=35, which equals 20+30×0.5.
						dWindowSum = dWindowSum - Convert.ToDouble(dtReturned.Rows[j-1]["YValue"]) 
							- Convert.ToDouble(dtReturned.Rows[j+iWholePeriods-2]["YValue"]) * dPart 
							+ Convert.ToDouble(dtReturned.Rows[j+iWholePeriods-2]["YValue"])
							+ Convert.ToDouble(dtReturned.Rows[j+iWholePeriods-1]["YValue"]) * dPart;
					}
					// Strict less-than keeps the earliest window when sums tie.
					if(dWindowSum < dLowestSum)
					{
						dLowestSum = dWindowSum;
						i_Start = j;
					}
					dLastSum += dWindowSum;
				}

				// Copies the winning window in time order, starting at i_Start.
				DataRow[] r = new DataRow[iWholePeriods];
				for(int k=0;k<iWholePeriods;k++)
				{
					r[k] = dtReturned.Rows[i_Start+k];
				}

				addRows(t_data,r);
			} else 
			{
				// Otherwise rows are sorted by price ascending and the cheapest iWholePeriods are
				// kept, in price order rather than time order, so the partial period later falls
				// on the dearest of them.
				DataRow[] r = dtReturned.Select("","YValue ASC");
				addRows(t_data,r,0,iWholePeriods);
			}

			// Example: 3 MWh per widget over 1.5 hours is 2 MW.
			double MWForWidget = row.MWhPerWidget / row.HoursPerWidget;	// convert from MWh to MW
			foreach (DataRow t_row in t_data.Rows)
			{
				// Column 1 is YValue; price × 0.5 hour × MW gives the cost of one half-hour
				// period. Example: 40 × 0.5 × 2 = 40.
				t_row[1] = Convert.ToDouble(t_row[1]) * 0.5 * MWForWidget;
			}
			// The partial period is the last row taken and costs only its part of a period.
			if(dPart != 0)
				t_data.Rows[t_data.Rows.Count-1][1] = Convert.ToDouble(t_data.Rows[t_data.Rows.Count-1][1]) * dPart;

			// Built from the load, widget count, widget type and both dates.
			String title = tpinput.Load.LoadId + "-" + tpinput.NumWidgets + "-" + tpinput.WidgetType + "-" + tpinput.StartDate + "-" + tpinput.EndDate;	// unique title
			// An area chart is used only when the planning setting asks for it and the result is
			// contiguous; otherwise points are drawn.
			AnalysisSeriesType style = (AnalysisSettings.PlanningViewAsArea && tpinput.Contiguous)
				?  AnalysisSeriesType.AREA :  AnalysisSeriesType.POINTS;
			SeriesParameters par = new SeriesParameters(title,
				style,
				AnalysisAxisType.BOTTOM,AnalysisAxisType.LEFT,
				"dd/MM/yy","$0.00",
				"Trading period",
				"Cost per " + tpinput.WidgetType + " per trading period"
				);

			AnalysisSeries series = new AnalysisSeries(tpinput, t_data, par, true);
			AnalysisSeriesGroup seriesGroup = new AnalysisSeriesGroup(NAME);
			seriesGroup.Add(series);
			alAnswers.Add(seriesGroup);
			return alAnswers;
		}

		/// <summary>
		/// Ignores input and wraps each chart's underlying TeeChart Chart in a SeriesCollection;
		/// every element of graphs must be a usrc_AnalyserChart, or the foreach cast throws
		/// InvalidCastException.
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
		{
			ArrayList seriesCollections = new ArrayList();
			foreach (usrc_AnalyserChart chart in graphs)
			{
				seriesCollections.Add(new SeriesCollection(chart.chtChart.Chart));
			}
			return seriesCollections;
		}

		#endregion public methods

		#region protected methods

		/// <summary>
		/// Reads the MLF-adjusted predispatch price for one connection point and date range into an
		/// XValue/YValue table, then passes it to CheckDataComplete.
		/// </summary>
		protected DataTable GetMLFPredispatchPrice(string conPointId, DateTime start, DateTime end )
		{
			string query = "TSV_MLFAdjustedPredispatchPrice";

			HybridDictionary data = new HybridDictionary();
			data.Add("StartDate", start);
			data.Add("EndDate", end);
			data.Add("ConPointId", conPointId);

			DataTable table = new DataTable();
			table.Columns.Add("XValue",typeof(DateTime));
			table.Columns.Add("YValue",typeof(double));
			// With XValue as primary key, each timestamp can appear only once in the table.
			table.PrimaryKey = new DataColumn[] { table.Columns["XValue"] };
			DataAccessManager.ReadData(query, table, data);
			CheckDataComplete(table,start,end);
			return table;
		}

		/// <summary>
		/// Same as GetMLFPredispatchPrice, but from the sensitivities query, with the scenario
		/// column passed as the Column parameter.
		/// </summary>
		protected DataTable GetMLFSensitivities(string scenario, string conPointId, DateTime start, DateTime end )
		{
			string query = "TSV_MLFPredispatchPriceSensitivities";

			HybridDictionary data = new HybridDictionary();
			data.Add("StartDate", start);
			data.Add("EndDate", end);
			data.Add("ConPointId", conPointId);
			data.Add("Column", scenario);


			DataTable table = new DataTable();
			table.Columns.Add("XValue",typeof(DateTime));
			table.Columns.Add("YValue",typeof(double));
			table.PrimaryKey = new DataColumn[] { table.Columns["XValue"] };
			DataAccessManager.ReadData(query, table, data);
			CheckDataComplete(table,start,end);
			return table;
		}

		#endregion protected methods

		#region private methods

		/// <summary>
		/// Copies only XValue and YValue of each row, so the target table needs those two columns
		/// in that order.
		/// </summary>
		private static void  addRows(DataTable t, DataRow[] r)
		{
			foreach (DataRow row in r)
			{
				t.Rows.Add(new object[] {row["XValue"], row["YValue"]});
			}
		}

		/// <summary>
		/// Copies r[start] up to but not including r[end]; end must not exceed r.Length.
		/// </summary>
		private static void addRows(DataTable t, DataRow[] r, int start, int end)
		{
			for (; start < end; start++)
			{
				t.Rows.Add(new object[] {r[start]["XValue"], r[start]["YValue"]});
			}
		}

		#endregion private methods

		#region properties
		public override string Name
		{
			get { return NAME; }
		}
		public override string SortKey
		{
			get { return SORT_KEY; }
		}

		private PPSettingsControl settingsControl;
		public override AnalysisSettingsControl SettingsControl
		{
			// Builds a new PPSettingsControl on every read.
			get { return new PPSettingsControl(); }
		}

		#endregion properties

	}
}
