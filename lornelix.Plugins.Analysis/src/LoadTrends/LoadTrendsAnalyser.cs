/*
 * Drives the load trends analysis: Calculate takes the input as an LTInput, gets a data table of
 * load readings, picks a calculator for the chosen statistic and aggregates the rows by the chosen
 * period, then wraps the result as one line series in a single group. The second Calculate
 * overload only creates an empty series collection for each chart it is given.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Steema.TeeChart.Styles;

using lornelix.Plugins.Analysis.Calculators;

namespace lornelix.Plugins.Analysis.LoadTrends
{
	/// <summary>
	/// Analyser type driver for LoadTrends analysis
	/// </summary>
	/// <see cref="Analyser"/>
	public class LoadTrendsAnalyser : Analyser
	{
		public const string NAME = "Trends (My Consumption)";
		public const string SORT_KEY = "B";

		public LoadTrendsAnalyser() 
		{
			_acInputForm = new LoadTrendsControl();
		}
		
		public override ArrayList Calculate(AnalysisInput input)
		{
			AnalysisSeriesGroup asg = new AnalysisSeriesGroup("Load Trends");
			ArrayList series = new ArrayList(1);
			
			// Any other input type throws InvalidCastException here.
			LTInput ltInput = (LTInput)input;

			// Find data
			DataTable dt;
			
			// Get the load measurements
			if (ltInput.Load.IsFeed)
			{
				// Measured readings are used when the load is a feed; otherwise a load is built
				// from capacity, peak price capacity and region over the date range.
				dt = GetData(ltInput.Load.LoadId,ltInput.StartDate,ltInput.EndDate);
			} 
			else
			// or estimate them
			{
				// by using a fixed profile over the whole region
				dt = MakeDummyLoad(ltInput.Load.Capacity,ltInput.Load.PeakPriceCapacity,ltInput.Load.RegionId,ltInput.StartDate,ltInput.EndDate);
			}

			// Specify series
			String key = ltInput.Load.LoadId + "-" + ltInput.Period + "--" + ltInput.Statistic + "-" + ltInput.StartDate + "-" + ltInput.EndDate;
			// The key joins load id, period, statistic and both dates, so runs that differ in any
			// of these get different keys.
			SeriesParameters sp = new SeriesParameters(key,AnalysisSeriesType.LINE,AnalysisAxisType.BOTTOM,AnalysisAxisType.RIGHT,"dd/MM/yy","0 MW","Date","Power");

			// Stop specifying series
			
			AnalysisCalculator calc = null;

			switch(ltInput.Statistic)
			{

				case StatisticType.TOTAL:
					calc = new SumCalculator();					
					break;
			
				case StatisticType.AVERAGE:
					calc = new AverageCalculator();					
					break;
				
				case StatisticType.MIN:
					calc = new MinimumCalculator();					
					break;

				case StatisticType.MAX:
					calc = new MaximumCalculator();					
					break;

				case StatisticType.STD_DEV:
					calc = new StdDevCalculator();					
					break;

				// Any statistic not listed falls back to a sum.
				default:
					calc = new SumCalculator();
					break;
			}

			// Raw data is a special case
			if (ltInput.Period == AnalysisPeriodType.RAW)
			{
				// For raw data the chosen statistic is ignored and readings are always averaged.
				DataTable averaged = AggregateDateTime(dt, AnalysisPeriodType.RAW, new AverageCalculator());
				asg.Add(new AnalysisSeries(ltInput,averaged,sp,true));
				series.Add(asg);
				return series;
			}
			else
			{
				DataTable aggregated;
				// An empty table skips aggregation and is passed through as it is.
				if (dt.Rows.Count > 0)
				{
					aggregated = AggregateDateTime(dt, ltInput.Period, calc);
				}
				else
				{
					aggregated = dt;
				}
				asg.Add(new AnalysisSeries(ltInput,aggregated,sp,true));
				series.Add(asg);
				return series;
			}
			
		}

		public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
		{

			ArrayList seriesCollections = new ArrayList();
			
			// Get a series collection for each graph
			foreach(usrc_AnalyserChart graph in graphs)
			{
				// The input is not used; each collection is tied to that graph's chart.
				seriesCollections.Add(new Steema.TeeChart.Styles.SeriesCollection(graph.chtChart.Chart));
			}

			return seriesCollections;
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
