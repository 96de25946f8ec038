using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Axis;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using lornelix.Data.DatabaseAccess;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.Efficiency
{
	/// <summary>
	/// A class which produces a Profit/Energy Consumption series for a load
	/// </summary>
	public class EfficiencyAnalyser : Analyser
	{
		/// <summary>
		/// Name of this analyser
		/// </summary>
		public const string NAME = "Duration (My Consumption)";
		public const string SORT_KEY = "D";
		
		/// <summary>
		/// Constructor
		/// </summary>
		public EfficiencyAnalyser() : base()
		{
			_acInputForm = new EfficiencyControl();
		}
		
		/// <summary>
		/// Runs the analysis on given input.
		/// </summary>
		/// <param name="input">Input</param>
		/// <returns>List of data series generated from the calculation</returns>
		public override ArrayList Calculate(AnalysisInput input)
		{
			if (input == null) {return null;}
			//Take the input and convert it to a load input
			EfficiencyInput ei = (EfficiencyInput)input;

			//Firstly determine the effective price band
			DataTable prices = this.GetMLFData(ei.Load.ConnectionPointId, ei.StartDate, ei.EndDate);
			// The sorted views below read row 0, which an empty table lacks (so too for the load).
			if (prices.Rows.Count == 0) {return null;}
			DataView dv = new DataView(prices);
			// Reads column 1 as the value, so YValue must be the second column of the MLF table.
			dv.Sort = "YValue ASC";
			double minPrice = Convert.ToDouble(dv[0][1]);
			double minPriceBand = GetBand(minPrice, ei.DollarBandSize);
			dv.Sort = "YValue DESC";
			double maxPrice = Convert.ToDouble(dv[0][1]);
			double maxPriceBand = GetBand(maxPrice, ei.DollarBandSize);
			
			//Get the data
			DataTable data;
			// Loads without a feed use a generated load built from capacity, peak-price capacity
			// and region.
			if (ei.Load.IsFeed)
			{
				data = this.GetData(ei.Load.LoadId, ei.StartDate, ei.EndDate);
			}
			else
			{
				data = MakeDummyLoad(ei.Load.Capacity, ei.Load.PeakPriceCapacity, ei.Load.RegionId, ei.StartDate, ei.EndDate);
			}
			DataTable energy = AggregateDateTime(data, AnalysisPeriodType.RAW, new lornelix.Plugins.Analysis.Calculators.AverageCalculator());
			if (energy.Rows.Count == 0) {return null;}
			DataView energyv = new DataView(energy);
			energyv.Sort = "YValue ASC";
			double minEnergy = Convert.ToDouble(energyv[0][1]);
			double minEnergyBand = GetBand(minEnergy, ei.MWBandSize);
			energyv.Sort = "YValue DESC";
			double maxEnergy = Convert.ToDouble(energyv[0][1]);
			double maxEnergyBand = GetBand(maxEnergy, ei.MWBandSize);
			
			//Got both datasets, now to convert them into a visual series
			Hashtable series = new Hashtable();
			// The loop must run no more times than NumBands returns, since each step takes the
			// next colour.
			int bands = NumBands(minEnergyBand, maxEnergyBand, ei.MWBandSize);
			Color[] colours = ColourGenerator.GenerateColourGradient(Color.Blue, Color.Red, bands);
			int cntr = 0;
			for (double i = minEnergyBand; i <= maxEnergyBand; i += ei.MWBandSize)
			{
				DataTable graph = new DataTable();
				DataColumn x = new DataColumn("XValue", typeof(double));
				DataColumn y = new DataColumn("YValue", typeof(double));
				graph.Columns.AddRange(new DataColumn[]{x, y});
				// Keyed on price band so the tally loop can find rows with Rows.Find.
				graph.PrimaryKey = new DataColumn[]{x};
				// Every price band starts at zero hours, so each lookup below finds a row.
				for (double j = minPriceBand; j <= maxPriceBand; j+= ei.DollarBandSize)
				{
					graph.Rows.Add(new object[]{j, 0d});
				}
				AnalysisSeries ans = new AnalysisSeries(ei, graph, MakeParameters(ei, i, ei.MWBandSize), false, colours[cntr]);
				// Keyed by band value; the lookup below needs GetBand to return exactly this
				// double.
				series.Add(i, ans);
				cntr ++;
			}
			foreach (DataRow dr in prices.Rows)
			{
				//Create the pairs to plot
				DateTime d = Convert.ToDateTime(dr[0]);
				double price = Convert.ToDouble(dr[1]);
				double priceBand = this.GetBand(price, ei.DollarBandSize);
				// Price intervals without a matching load reading are skipped.
				DataRow raw = energy.Rows.Find(d);
				if (raw != null)
				{
					double mw = Convert.ToDouble(raw[1]);
					double mwBand = this.GetBand(mw, ei.MWBandSize);
					AnalysisSeries ansL = (AnalysisSeries)series[mwBand];
					DataRow series_dr = ansL.Data.Rows.Find(priceBand);
					// Each match adds half an hour, e.g. four intervals in one band show as 2.0
					// hours.
					series_dr[1] = Convert.ToDouble(series_dr[1]) + 0.5;//as 30 min intervals
				}
			}
			
			ArrayList output = new ArrayList(1);
			AnalysisSeriesGroup asg = new AnalysisSeriesGroup("Economic Efficiency");
			asg.AddRange(series.Values);
			output.Add(asg);
			return(output);
		}
		
		public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
		{
			ArrayList all_graphs = new ArrayList();
			// Each entry must be a usrc_AnalyserChart; the input is not used.
			foreach(usrc_AnalyserChart ch in graphs)
			{
				all_graphs.Add(new Steema.TeeChart.Styles.SeriesCollection(ch.chtChart.Chart));
			}
			return(all_graphs);
		}
		
		/// <summary>
		/// Makes up a set of default parameters for a series based on given info and settings
		/// </summary>
		/// <param name="ei">Info on series to base the parameters on</param>
		/// <param name="band">Lower band</param>
		/// <param name="bandSize">Size of the band</param>
		/// <returns>A simple set of parameters for the series</returns>
		private SeriesParameters MakeParameters(EfficiencyInput ei, double band, double bandSize)
		{
			// E.g. band 10, size 5 gives "10MW-15MW-" then the load id and the two dates.
			string Title = band.ToString() + "MW-" + (band + bandSize).ToString() + "MW-" + ei.Load.LoadId.ToString() + "-" + ei.StartDate.ToString() + "-" + ei.EndDate.ToString();
			SeriesParameters sp = new SeriesParameters(Title, AnalysisSeriesType.BAR, AnalysisAxisType.BOTTOM, AnalysisAxisType.RIGHT, "$0.00/MWh", "0.0 Hours", "Price band", "Number of hours");
			return(sp);
		}
		
		public override string Name
		{
			get { return NAME;	}
		}
		public override string SortKey
		{
			get	{return SORT_KEY;}
		}
		
	}
}
