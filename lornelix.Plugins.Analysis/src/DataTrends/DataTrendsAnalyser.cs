/*
 * Builds a trend line of market price, demand or supply data for one region over a date range.
 * Both Calculate overloads take the same path. GetDataType turns the input's DataType into a key
 * string, and the region mapping row for that key names the data to fetch with GetData. Unless
 * Period is NONE, the rows are then aggregated by AggregateDateTime with the calculator picked by
 * GetCalculator. The one-argument overload wraps the result in an AnalysisSeriesGroup with axis
 * settings. The two-argument overload binds it directly to a TeeChart Line on the first chart it
 * is given.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using lornelix.Plugins.Analysis.Calculators;

namespace lornelix.Plugins.Analysis.DataTrends
{
	public class DataTrendsAnalyser : Analyser
	{
		public const string NAME = "Trends (Market)";
		public const string SORT_KEY = "A";

		public DataTrendsAnalyser()
		{
			this._acInputForm = new DataTrendsControl();
		}

		/// <summary>
		/// Returns a list with exactly one group, which holds a single series.
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input)
		{
			AnalysisSeriesGroup dtGroup = new AnalysisSeriesGroup("Data Trend");
			ArrayList results = new ArrayList(1);
			// The cast throws InvalidCastException if the input is not a DTInput.
			DTInput dti = (DTInput)input;
			string dataType = GetDataType(dti);

			AnalysisAxisType horizAxis = AnalysisAxisType.BOTTOM;
			AnalysisAxisType vertAxis;
			string hAxisFormat = "dd/MM/yy";
			string vAxisFormat;
			string hAxisTitle = "Date";
			string vAxisTitle;

			string seriesName;
			SeriesParameters seriesParameters;
			RegionMapping.MappingRow row;
			DataTable rawData;
			AnalysisCalculator calculator;
			DataTable aggregatedData;

			// Price types go on the left axis and demand or supply types go on the right axis, so
			// price and power can share one chart. For example, DEMAND_5MIN gives the right axis
			// with the format "0 MW".
			switch (dti.DataType)
			{
				case DataTrendsType.PRICE:
				case DataTrendsType.PD_PRICE:
				case DataTrendsType.PRICE_5MIN:
				case DataTrendsType.PD_PRICE_5MIN:
					vertAxis = AnalysisAxisType.LEFT;
					vAxisFormat = "$0.00/MWh";
					vAxisTitle = "Price";
					break;
				case DataTrendsType.DEMAND:
				case DataTrendsType.SUPPLY:
				case DataTrendsType.PD_DEMAND:
				case DataTrendsType.PD_SUPPLY:
				case DataTrendsType.DEMAND_5MIN:
				case DataTrendsType.SUPPLY_5MIN:
				case DataTrendsType.PD_DEMAND_5MIN:
				case DataTrendsType.PD_SUPPLY_5MIN:
					vertAxis = AnalysisAxisType.RIGHT;
					vAxisFormat = "0 MW";
					vAxisTitle = "Power";
					break;
				default:
					vertAxis = AnalysisAxisType.LEFT;
					vAxisFormat = "0.00";
					vAxisTitle = "";
					break;
			}
			// Joins region, period, data type, statistic and both dates with hyphens, so inputs
			// that differ in any of these get different series names.
			seriesName = dti.Region + "-" + dti.Period + "-" + dti.DataType + "-" + dti.Statistic + "-" + dti.StartDate + "-" + dti.EndDate;

			seriesParameters = new SeriesParameters(
				seriesName,
				AnalysisSeriesType.LINE,
				horizAxis,
				vertAxis,
				hAxisFormat,
				vAxisFormat,
				hAxisTitle,
				vAxisTitle);
			
			// The lookup uses the region together with the key from GetDataType. For example,
			// PD_DEMAND looks up "30MINPD_DEMAND".
			row = rm.Mapping.FindByRegionDataType(dti.Region, dataType);

			rawData = GetData(row.DataName, dti.StartDate, dti.EndDate);

			// With no aggregation period the raw rows are used unchanged and no calculator is
			// created.
			if (dti.Period == Aggregation.NONE)
			{
				dtGroup.Add(new AnalysisSeries(dti, rawData, seriesParameters, true));
				results.Add(dtGroup);
				return results;
			}

			calculator = GetCalculator(dti);
			// An empty table skips AggregateDateTime and is passed on as it is.
			if (rawData.Rows.Count > 0)
			{
				aggregatedData = AggregateDateTime(rawData, dti.Period, calculator);
			}
			else
			{
				aggregatedData = rawData;
			}

			dtGroup.Add(new AnalysisSeries(dti, aggregatedData, seriesParameters, true));
			results.Add(dtGroup);
			return results;
		}

		/// <summary>
		/// Draws only into graphs[0], which must be a usrc_AnalyserChart or the cast throws. The
		/// returned list holds one SeriesCollection containing the new line.
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
		{
			ArrayList seriesList = new ArrayList();
			Steema.TeeChart.Chart chart = ((usrc_AnalyserChart)graphs[0]).chtChart.Chart;
			SeriesCollection series = new SeriesCollection(chart);
			seriesList.Add(series);
			string sTimeFormat = string.Empty;
			chart.Axes.Bottom.Title.Text = "Date";
			TimeSpan ts = input.EndDate.Subtract(input.StartDate);
			// A range longer than 72 hours shows dates only, while anything up to 72 hours also
			// shows time. For example, exactly 3 days is 72 hours, which is not greater than 72,
			// so times are kept. A 4-day range drops them.
			if (ts.TotalHours > 72)
			{
				sTimeFormat = "dd/MM/yyyy";
			}
			else
			{
				sTimeFormat = "dd/MM/yyyy HH:mm";
			}
			chart.Axes.Bottom.Labels.ValueFormat = sTimeFormat;
			chart.Axes.Bottom.Labels.DateTimeFormat = sTimeFormat;
			Line line = new Line(chart);
			line.HorizAxis = HorizontalAxis.Bottom;
			line.Title = input.sName;
			// The bound table must have columns named XValue and YValue. The X values are read as
			// date-times.
			line.XValues.DataMember = "XValue";
			line.XValues.DateTime = true;
			line.YValues.DataMember = "YValue";
			// Adds a hover tip that shows each point's X and Y values with no delay.
			Steema.TeeChart.Tools.MarksTip marksTip = new Steema.TeeChart.Tools.MarksTip();
			marksTip.Series = line;
			marksTip.Style = Steema.TeeChart.Styles.MarksStyles.XY;
			line.Chart.Tools.Add(marksTip);
			marksTip.MouseDelay = 0;
			series.Add(line);

			DTInput dti = (DTInput)input;
			string dataType = GetDataType(dti);

			switch (dti.DataType)
			{
				case DataTrendsType.PRICE:
				case DataTrendsType.PD_PRICE:
				case DataTrendsType.PRICE_5MIN:
				case DataTrendsType.PD_PRICE_5MIN:
					line.VertAxis = VerticalAxis.Left;
					chart.Axes.Left.Title.Text = "Price";
					chart.Axes.Left.Labels.ValueFormat = "$#,##0.##/MWh";
					break;
				case DataTrendsType.DEMAND:
				case DataTrendsType.SUPPLY:
				case DataTrendsType.PD_DEMAND:
				case DataTrendsType.PD_SUPPLY:
				case DataTrendsType.DEMAND_5MIN:
				case DataTrendsType.SUPPLY_5MIN:
				case DataTrendsType.PD_DEMAND_5MIN:
				case DataTrendsType.PD_SUPPLY_5MIN:
					line.VertAxis = VerticalAxis.Right;
					chart.Axes.Right.Title.Text = "Power";
					chart.Axes.Right.Labels.ValueFormat = "0 MW";
					break;
				default:
					line.VertAxis = VerticalAxis.Left;
					chart.Axes.Left.Title.Text = "0.00";
					chart.Axes.Left.Labels.ValueFormat = string.Empty;
					break;
			}
			RegionMapping.MappingRow row = rm.Mapping.FindByRegionDataType(dti.Region, dataType);
			DataTable dt = GetData(row.DataName, dti.StartDate, dti.EndDate);

			// Both branches name the bound table "DateTime" before assigning it as the line's data
			// source.
			if (dti.Period == Aggregation.NONE)
			{
				dt.TableName = "DateTime";
				line.DataSource = dt;
				return seriesList;
			}

			AnalysisCalculator calculator = GetCalculator(dti);
			DataTable aggregatedData;
			if (dt.Rows.Count > 0)
			{
				aggregatedData = AggregateDateTime(dt, dti.Period, calculator);
			}
			else
			{
				aggregatedData = dt;
			}
			aggregatedData.TableName = "DateTime";
			line.DataSource = aggregatedData;
			return seriesList;
		}

		public override string Name
		{
			get { return NAME; }
		}

		public override string SortKey
		{
			get { return SORT_KEY; }
		}


		/// <summary>
		/// Builds the key from the interval (30MIN or 5MIN), a PD marker for the PD types, and the
		/// measure. An unknown type falls back to "30MIN_PRICE".
		/// </summary>
		private string GetDataType(DTInput dti)
		{
			switch (dti.DataType)
			{
				case DataTrendsType.PRICE:
					return "30MIN_PRICE";
				case DataTrendsType.DEMAND:
					return "30MIN_DEMAND";
				case DataTrendsType.SUPPLY:
					return "30MIN_SUPPLY";
				case DataTrendsType.PD_PRICE:
					return "30MINPD_PRICE";
				case DataTrendsType.PD_DEMAND:
					return "30MINPD_DEMAND";
				case DataTrendsType.PD_SUPPLY:
					return "30MINPD_SUPPLY";
				case DataTrendsType.PRICE_5MIN:
					return "5MIN_PRICE";
				case DataTrendsType.DEMAND_5MIN:
					return "5MIN_DEMAND";
				case DataTrendsType.SUPPLY_5MIN:
					return "5MIN_SUPPLY";
				case DataTrendsType.PD_PRICE_5MIN:
					return "5MINPD_PRICE";
				case DataTrendsType.PD_DEMAND_5MIN:
					return "5MINPD_DEMAND";
				case DataTrendsType.PD_SUPPLY_5MIN:
					return "5MINPD_SUPPLY";
				default:
					return "30MIN_PRICE";
			}
		}

		/// <summary>
		/// TOTAL picks its sum calculator by interval: the six 30-minute types get
		/// HalfHourDataSumCalculator, and the six 5-minute types get FiveMinuteDataSumCalculator.
		/// The other statistics map straight to their own calculator. An unrecognised statistic or
		/// TOTAL data type uses SumCalculator.
		/// </summary>
		private AnalysisCalculator GetCalculator(DTInput dti)
		{
			switch (dti.Statistic)
			{
				case StatisticType.TOTAL:
					switch (dti.DataType)
					{
						case DataTrendsType.PRICE:
						case DataTrendsType.DEMAND:
						case DataTrendsType.SUPPLY:
						case DataTrendsType.PD_PRICE:
						case DataTrendsType.PD_DEMAND:
						case DataTrendsType.PD_SUPPLY:
							return new HalfHourDataSumCalculator();
						case DataTrendsType.PRICE_5MIN:
						case DataTrendsType.DEMAND_5MIN:
						case DataTrendsType.SUPPLY_5MIN:
						case DataTrendsType.PD_PRICE_5MIN:
						case DataTrendsType.PD_DEMAND_5MIN:
						case DataTrendsType.PD_SUPPLY_5MIN:
							return new FiveMinuteDataSumCalculator();
						default:
							return new SumCalculator();
					}
				case StatisticType.AVERAGE:
					return new AverageCalculator();
				case StatisticType.MIN:
					return new MinimumCalculator();
				case StatisticType.MAX:
					return new MaximumCalculator();
				case StatisticType.STD_DEV:
					return new StdDevCalculator();
				default:
					return new SumCalculator();
			}
		}

		/// <summary>
		/// Creates the welcome control on first access and returns the same cached instance after
		/// that.
		/// </summary>
		public override UserControl usrcWelcome
		{
			get
			{
				if (_usrcWelcome == null)
				{
					_usrcWelcome = new DataTrends_Welcome();
				}
				return _usrcWelcome;
			}
		}
	}
}
