/*
 * Builds a duration histogram of a region's data: it counts how much of a date range the values
 * spent in each value band. Both Calculate overloads map the data type to a mapping name, look up
 * the region's data name through rm, fetch rows with GetData, fill in any unset band limits from
 * the sorted values, filter to those limits and aggregate into bands with a
 * TradingPeriodsToHoursCalculator. The first overload returns an AnalysisSeriesGroup whose
 * SeriesParameters carry the axis settings. The second sets up a TeeChart bar series directly and
 * adds rows for values below and above the limits, with text labels. The constructor installs
 * PriceDurationControl as the input form.
 */
using Steema.TeeChart.Styles;
using System;
using System.Collections;
using System.Data;
using lornelix.Plugins.Analysis;
using lornelix.Plugins.Analysis.Calculators;

namespace lornelix.Plugins.Analysis.PriceDuration
{
	/// <summary>
	/// Summary description for PDAnalyser.
	/// </summary>
	public class PDAnalyser : Analyser
	{		
		/// <summary>
		/// Name returns NAME and SortKey returns SORT_KEY.
		/// </summary>
		public const string NAME = "Duration (Market)";
		public const string SORT_KEY = "C";
		
		/// <summary>
		/// Constructor
		/// </summary>
		public PDAnalyser() 
		{
			_acInputForm = new PriceDurationControl();			
		}

		/// <summary>
		/// This returns a list which contains the graph data. 
		/// </summary>
		/// <returns></returns>
		public override ArrayList Calculate(AnalysisInput input)
		{			
			// Sized for one element, since a single group is returned.
			ArrayList resultColl = new ArrayList(1);
			AnalysisSeriesGroup instanceResult = new AnalysisSeriesGroup("Price Duration");
			
			PDInput pdInput = (PDInput)input;
			
			// Firstly, we must calculate the mapping name that we are looking for.
			string neededMapping = null;
			
			// A data type not listed here leaves neededMapping null for the lookup below.
			switch (pdInput.DataType)
			{
				case AnalysisDataType.PRICE:
					neededMapping = "30MIN_PRICE";
					break;
				case AnalysisDataType.PD_PRICE:
					neededMapping = "30MINPD_PRICE";
					break;
				case AnalysisDataType.DEMAND:
					neededMapping = "30MIN_DEMAND";
					break;
				case AnalysisDataType.PD_DEMAND:
					neededMapping = "30MINPD_DEMAND";
					break;
				case AnalysisDataType.SUPPLY:
					neededMapping = "30MIN_SUPPLY";
					break;
				case AnalysisDataType.PD_SUPPLY:
					neededMapping = "30MINPD_SUPPLY";
					break;
			}
			
			// We must check all the mappings to get the correct data
			RegionMapping.MappingRow theRow = rm.Mapping.FindByRegionDataType(
				pdInput.Region, neededMapping);
			
			// We use our mapping to get the correct data
			DataTable dt = GetData(theRow.DataName, pdInput.StartDate, pdInput.EndDate);
			
			// The key depends only on region, data type and dates, so two runs with the same
			// inputs produce the same key.
			string key = pdInput.Region + "-" +
				pdInput.DataType + "-" +
				pdInput.StartDate + "-" +
				pdInput.EndDate;
				
			// FINALLY CALCULATE THE STATISTICS DATA REQUIRED - PD DATA ONLY
			string axisFormat;
			string axisTitle;
			switch (pdInput.DataType)
			{
				// Both price types share one format and title, the four quantity types share
				// another, and any other type gets empty strings.
				case AnalysisDataType.PRICE:
				case AnalysisDataType.PD_PRICE:
					axisFormat = "$#, ##0/MWh";
					axisTitle = "Price band (price above)";
					break;
			
				case AnalysisDataType.DEMAND:
				case AnalysisDataType.SUPPLY:
				case AnalysisDataType.PD_DEMAND:
				case AnalysisDataType.PD_SUPPLY:
					axisFormat = "0 MW";
					axisTitle = "Power band";
					break;
				
				default:
					axisFormat = "";
					axisTitle = "";
					break;
			}
			
			// Bars use the bottom axis for X and the left axis for Y, with formats and titles
			// given in that same X-then-Y order.
			SeriesParameters seriesParameters = new SeriesParameters(
				key,
				AnalysisSeriesType.BAR,
				AnalysisAxisType.BOTTOM, AnalysisAxisType.LEFT,
				axisFormat, "#,##0.0",
				axisTitle, "Number of hours");
							
			// With no data, the method still returns one group holding a series over the empty
			// table.
			if (dt.Rows.Count == 0)
			{
				instanceResult.Add(new AnalysisSeries(pdInput, dt, seriesParameters, false));
				resultColl.Add(instanceResult);
				return resultColl;
			}
			
			// Now we can sort it
			DataView dv = new DataView(dt, "", "YValue ASC", 
				DataViewRowState.CurrentRows);
				
			// set defaults
			double lowBand = pdInput.LowerBound;
			// NaN marks a limit the user did not set, and such a limit is derived from the data.
			double upBand = pdInput.UpperBound;
			double bandSize = pdInput.BandSize;
				
			if (Double.IsNaN(lowBand))
			{
				// Column 1 of the ascending view holds the smallest value and its last row the
				// largest; for example, values 20, 35 and 80 give lowBand 20 and upBand 80.
				lowBand = Convert.ToDouble(dv[0][1]);
			}
				
			if (Double.IsNaN(upBand))
			{
				upBand = Convert.ToDouble(dv[dv.Count - 1][1]);
			}
				
			if (Double.IsNaN(bandSize))
			{
				// Splits the range evenly: with limits 20 and 80 and NumBands 4, bandSize is 15. A
				// NumBands of 0 yields Infinity, or NaN when the two limits are equal.
				bandSize = (upBand - lowBand) / pdInput.NumBands;
			}
				
			// Filter the unsorted data
			DataTable unsortedDt = Filter(dt, "YValue >= " 
				+ lowBand
				+ " AND YValue <= " 
				+ upBand, "YValue ASC");
							
			// Only user-given limits can exclude every row, because derived limits are taken from
			// the data itself.
			if (unsortedDt.Rows.Count == 0)
			{
				instanceResult.Add(new AnalysisSeries(pdInput, unsortedDt, seriesParameters, false));
				resultColl.Add(instanceResult);
				return resultColl;
			}
				
			// Rows are grouped into bands from lowBand to upBand in steps of bandSize, and the
			// calculator passed in supplies each band's Y value.
			DataTable bandSortedDt = AggregateNumerical(unsortedDt,
				lowBand, upBand, bandSize, new TradingPeriodsToHoursCalculator());
						
			instanceResult.Add(new AnalysisSeries(pdInput, bandSortedDt, seriesParameters, false));
			resultColl.Add(instanceResult);
			return resultColl;
		}
		
		/// <summary>
		/// graphs[0] must be a usrc_AnalyserChart, or the cast throws; only that first chart is
		/// used.
		/// </summary>
		public override System.Collections.ArrayList Calculate(
			AnalysisInput input,
			System.Collections.ArrayList graphs)
		{
			ArrayList seriesCollections = new ArrayList();
			
			// get a reference to our chart
			Steema.TeeChart.Chart chart = ((usrc_AnalyserChart)graphs[0]).chtChart.Chart;
			SeriesCollection seriesColl = new SeriesCollection(chart);
			seriesCollections.Add(seriesColl);
			
			chart.Axes.Left.Title.Text = "Number of Hours";
			chart.Axes.Left.Labels.ValueFormat = "#,##0.0";	
			
			// Text style makes the bottom axis show the strings in the Labels column instead of
			// numeric values.
			chart.Axes.Bottom.Labels.Style = Steema.TeeChart.AxisLabelStyle.Text;		
			
			// setup chart area (we only show one series here)
			Steema.TeeChart.Styles.Bar theSeries = new Steema.TeeChart.Styles.Bar(chart);
			theSeries.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Bottom;
			theSeries.Title = input.sName;
			theSeries.XValues.DataMember = "XValue";
			theSeries.YValues.DataMember = "YValue";
			
			theSeries.Marks.Visible = false;
			// Marks are hidden, and the tip shows each bar's X and Y as soon as the mouse hovers
			// over it.
			Steema.TeeChart.Tools.MarksTip marksTip1 = new Steema.TeeChart.Tools.MarksTip();
			marksTip1.Series = theSeries;
			marksTip1.Style = Steema.TeeChart.Styles.MarksStyles.XY;
			theSeries.Chart.Tools.Add(marksTip1);
			marksTip1.MouseDelay = 0;
			
			PDInput pdInput = (PDInput)input;
			
			// Firstly, we must calculate the mapping name that we are looking for.
			string neededMapping = null;
			
			switch (pdInput.DataType)
			{
				case AnalysisDataType.PRICE:
					neededMapping = "30MIN_PRICE";
					break;
				case AnalysisDataType.PD_PRICE:
					neededMapping = "30MINPD_PRICE";
					break;
				case AnalysisDataType.DEMAND:
					neededMapping = "30MIN_DEMAND";
					break;
				case AnalysisDataType.PD_DEMAND:
					neededMapping = "30MINPD_DEMAND";
					break;
				case AnalysisDataType.SUPPLY:
					neededMapping = "30MIN_SUPPLY";
					break;
				case AnalysisDataType.PD_SUPPLY:
					neededMapping = "30MINPD_SUPPLY";
					break;
			}
			
			// We must check all the mappings to get the correct data
			RegionMapping.MappingRow theRow = rm.Mapping.FindByRegionDataType(
				pdInput.Region, neededMapping);
			
			// We use our mapping to get the correct data
			DataTable dt = GetData(theRow.DataName, pdInput.StartDate, pdInput.EndDate);
							
			string key = pdInput.Region + "-" +
				pdInput.DataType + "-" +
				pdInput.StartDate + "-" +
				pdInput.EndDate;
			
			switch (pdInput.DataType)
			{
				case AnalysisDataType.PRICE:
				case AnalysisDataType.PD_PRICE:
					chart.Axes.Bottom.Labels.ValueFormat = "$#, ##0/MWh";
					chart.Axes.Bottom.Title.Text = "Price band";
					break;
			
				case AnalysisDataType.DEMAND:
				case AnalysisDataType.SUPPLY:
				case AnalysisDataType.PD_DEMAND:
				case AnalysisDataType.PD_SUPPLY:
					chart.Axes.Bottom.Labels.ValueFormat = "0 MW";
					chart.Axes.Bottom.Title.Text = "Power band";
					break;
				
				default:
					chart.Axes.Bottom.Labels.ValueFormat = "";
					chart.Axes.Bottom.Title.Text = "";
					break;
			}
							
			if (dt.Rows.Count == 0)
			{
				theSeries.DataSource = dt;
				seriesColl.Add(theSeries);
				return seriesCollections;
			}
			
			// Now we can sort it
			DataView dv = new DataView(dt, "", "YValue ASC", 
				DataViewRowState.CurrentRows);
				
			// set defaults
			double lowBand = pdInput.LowerBound;
			double upBand = pdInput.UpperBound;
			double bandSize = pdInput.BandSize;
				
			if (Double.IsNaN(lowBand))
			{
				lowBand = Convert.ToDouble(dv[0][1]);
			}
				
			if (Double.IsNaN(upBand))
			{
				upBand = Convert.ToDouble(dv[dv.Count - 1][1]);
			}
				
			if (Double.IsNaN(bandSize))
			{
				bandSize = (upBand - lowBand) / pdInput.NumBands;
			}
				
			// Filter the unsorted data
			DataTable unsortedDt = Filter(dt, "YValue >= " 
				+ lowBand
				+ " AND YValue <= " 
				+ upBand, "YValue ASC");
							
			if (unsortedDt.Rows.Count == 0)
			{
				theSeries.DataSource = unsortedDt;
				seriesColl.Add(theSeries);
				return seriesCollections;
			}
				
			DataTable bandSortedDt = AggregateNumerical(unsortedDt,
				lowBand, upBand, bandSize, new TradingPeriodsToHoursCalculator());
		
			// Counted from the unfiltered table and halved below; for example, 6 rows under
			// lowBand give a bar of 3.0.
			DataRow[] belowRows = dt.Select("YValue < " + lowBand);
			DataRow[] aboveRows = dt.Select("YValue > " + upBand);
		
			DataTable newDt = new DataTable();
			DataColumn xCol = new DataColumn("XValue", typeof(System.Double));
			DataColumn yCol = new DataColumn("YValue", typeof(System.Double));
			DataColumn labels = new DataColumn("Labels", typeof(System.String));
			newDt.Columns.Add(xCol);
			newDt.Columns.Add(yCol);
			newDt.Columns.Add(labels);
			
			// add our first row that represent all bands below the minimum one
			int bandCounter = 0;
			
			string axisFormat = chart.Axes.Bottom.Labels.ValueFormat;
			
			// The below-range bar sits one band under lowBand; with lowBand 20 and bandSize 15 it
			// is at X 5 and labelled "< " plus 20 in the axis format.
			newDt.Rows.Add(new object[] {
				lowBand - bandSize,
				belowRows.Length / 2d,
				"< " + lowBand.ToString(axisFormat)});
			
			foreach(DataRow row in bandSortedDt.Rows)
			{
				// Zero is formatted with the axis format and each "0" is replaced by the band
				// range; with "0 MW" and the first band this gives "20-35 MW".
				double temp = 0;
				// Labels come from bandCounter, so a label matches its row only while
				// AggregateNumerical returns bands in ascending order starting at lowBand.
				double startBand = lowBand + (bandCounter * bandSize);
				double endBand = lowBand + ((bandCounter + 1) * bandSize);
				
				bandCounter++;
				
				string tempLabel = temp.ToString(axisFormat);
				
				tempLabel = tempLabel.Replace("0", startBand + "-" + endBand);
				
				newDt.Rows.Add(new object[] {
					row[0],
					row[1],
					tempLabel
					       });
			}
			// add our last row that represent all bands above the maximum one
			newDt.Rows.Add(new object[] {
				upBand,
				aboveRows.Length / 2d,
				"> " + upBand.ToString(axisFormat)});
			
			// After the last band comes an above-range bar at X upBand, holding the halved count
			// of rows over upBand; LabelMember then puts every row's label on the bottom axis.
			theSeries.LabelMember = "Labels";			
			theSeries.DataSource = newDt;
			seriesColl.Add(theSeries);
									
			return seriesCollections;
		}
		
		public override System.Windows.Forms.UserControl usrcWelcome
		{
			get
			{
				// The welcome control is created on first access and the same instance is returned
				// afterwards.
				if (_usrcWelcome == null)
				{
					_usrcWelcome = new PD_Welcome();
				}
				return _usrcWelcome;
			}
		}				
		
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
	}
}
