/*
 * Builds price series for one region that compare predispatch forecasts made over a run window
 * with the spot price at its end time. The first Calculate describes the series as AnalysisSeries
 * in a single AnalysisSeriesGroup, and the second draws matching TeeChart series on the chart of
 * the first graph passed in. Both read data through GetData in the same order: the actual
 * 30-minute price at EndDate, then the region's sensitivity cases by case number, then the
 * trending estimate, then the base case. Both finish with an extra point at EndDate so that time
 * is always present in the output.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System.Windows.Forms;
using lornelix.Licence;

namespace lornelix.Plugins.Analysis.PredispatchVariance
{
	/// <summary>
	/// The input form is a PVControl, and both Calculate overloads cast their input to PVInput, so
	/// any other AnalysisInput type throws InvalidCastException there.
	/// </summary>
	public class PVAnalyser: Analyser
	{
		public const string NAME = "Predispatch Convergence";
		public const string SORT_KEY = "I";

		public PVAnalyser()
		{

			_acInputForm = new PVControl();
		}

		/// <summary>
		/// Calculate DataTables from the Analysis input
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input)
		{

			// darkRed colours the base case line in both overloads.
			Color darkRed = Color.FromArgb(255,32,32);
			Color lightRed= Color.FromArgb(230,230,230);

			// The returned list always holds exactly one group, to which every series below is
			// added.
			ArrayList alSeriesGroups = new ArrayList(1);

			AnalysisSeriesGroup sgBaseSeries = new AnalysisSeriesGroup("Predispatch Variance");
			PVInput pvInput=(PVInput)input;

			// Looking up an unknown region name on the typed table gives null, so the DisplayName
			// access throws before any data is read.
			string regionDisplayValue=rm.Region.FindByName(pvInput.Region).DisplayName;

			//Show the actual price on the end date.
			RegionMapping.MappingRow mr=rm.Mapping.FindByRegionDataType(pvInput.Region,"30MIN_PRICE");
			// Start and end are both EndDate, so at most the single trading period at the end time
			// is returned and plotted as one point.
			DataTable ptPrice=GetData(mr.DataName,pvInput.EndDate,pvInput.EndDate);

			// When no actual price exists yet, a hidden placeholder point is added at the end of
			// the method instead.
			if(ptPrice.Rows.Count>0)
			{
				//Actual Price
				string seriesName= regionDisplayValue + " Spot Price At " + pvInput.EndDate.ToString("HH:mm on dddd, dd/MM/yyyy");
				SeriesParameters spActual = new SeriesParameters(seriesName,AnalysisSeriesType.POINTS,AnalysisAxisType.BOTTOM,AnalysisAxisType.LEFT,"dd/MM/yy","$0.00/MWh","Trading Period Price","Price");
				AnalysisSeries asActual = new AnalysisSeries(pvInput,ptPrice,spActual,true);
				asActual.Colour=Color.Blue;
				asActual.Size=6;
				sgBaseSeries.Add(asActual);

			}

			#region predispatch settings
			//These are low, med and high sensitivities
			if (GRLicence.Product == "deSide Bronze Model" || GRLicence.Product == "deSide Bronze Model + reContract")
			{
				// Under these two licence products no sensitivity series are built; the message
				// box blocks the calculation until dismissed, and the trending and base series are
				// still produced.
				System.Windows.Forms.MessageBox.Show("You are currently running the deSide Bronze Model. Therefore you do not have access to the AEMO's predispatch sensitivity scenarios, which show the variation in the price that would occur if the anticipated demand were higher (or lower) than what is the AEMO's base case assumption by a number of set amounts.","Intent Error",MessageBoxButtons.OK);
			}
			else
			{
				// Ascending CaseNumber order fixes which cases fall into each colour pair; the
				// region value is placed inside quotes in the filter expression.
				DataRow[] foundRows = RegionPredispatchPriceSensitivitiesMappingAccess.Data.Mappings.Select(string.Format("RegionName = '{0}'", pvInput.Region), "CaseNumber ASC");
				// x counts series within the current pair and step counts completed pairs, which
				// drives the shade.
				int step=0,x=0;
				foreach (DataRow foundRow in foundRows) 
				{
					RegionPredispatchPriceSensitivitiesMapping.MappingsRow prmr =(RegionPredispatchPriceSensitivitiesMapping.MappingsRow)foundRow;
					// Default cases are always drawn; the remaining cases appear only when high
					// sensitivities were requested.
					if (pvInput.IncludeHighSensitivities || prmr.Default)
					{
						// The data type is built from the case number, so case 3 looks up
						// "30MINPDS3_PRICE"; a missing mapping makes mr null, and the resulting
						// exception is swallowed below, skipping that case.
						mr=rm.Mapping.FindByRegionDataType(pvInput.Region,string.Format("30MINPDS{0}_PRICE",prmr.CaseNumber));
						try
						{
							DataTable dtPRSens=GetData(mr.DataName,pvInput.StartDate,pvInput.EndDate);
							// Empty or failed cases add nothing and leave x and step unchanged, so
							// the next drawn case takes the current shade.
							if(dtPRSens.Rows.Count>0)
							{//note we take end date in here because the LoadProfile object will show the time
								string asSeriesName= prmr.CaseDetails + " for " + pvInput.EndDate.ToString("HH:mm on dddd, dd/MM/yyyy");
								SeriesParameters spPRSens = new SeriesParameters(asSeriesName,AnalysisSeriesType.LINE,AnalysisAxisType.BOTTOM,AnalysisAxisType.LEFT,"dd/MM/yy","$0.00/MWh","Predispatch Run Period","Price");
								AnalysisSeries asPRSens = new AnalysisSeries(pvInput,dtPRSens,spPRSens,true);
								// Each pair of sensitivity series shares a shade that gets paler
								// per pair: step 0 gives (255,140,140), step 1 (255,170,170), step
								// 3 (255,230,230); from step 4 the shades repeat.
								asPRSens.Colour=Color.FromArgb(255,140+step%4*30,140+step%4*30);
								sgBaseSeries.Add(asPRSens);

								x++;
								if (x==2)
								{
									step++;
									x=0;
								}
							}
						}
						catch(Exception)
						{
						}
					}
				}
			}
			#endregion


			//This is the trending estimated trading price

			#region reading in the data for the trending estimate
			DataTable dtTRSET=GetData(string.Format("TrendingEstimatedTradingPriceRRP{0}",pvInput.Region),pvInput.StartDate,pvInput.EndDate);
			// The trending estimate's data name is formed from the region directly rather than
			// through the region mapping.
			if(dtTRSET.Rows.Count>0)
			{
				string asSeriesName= regionDisplayValue + " Trending Estimate Trading Price For " + pvInput.EndDate.ToString("HH:mm on dddd, dd/MM/yyyy");
				SeriesParameters spTRSET = new SeriesParameters(asSeriesName,AnalysisSeriesType.LINE,AnalysisAxisType.BOTTOM,AnalysisAxisType.LEFT,"dd/MM/yy","$0.00/MWh","Predispatch Run Period","Price");
				AnalysisSeries asTRSET = new AnalysisSeries(pvInput,dtTRSET,spTRSET,true);
				asTRSET.Colour=Color.Green;
				asTRSET.Size=3;
				sgBaseSeries.Add(asTRSET);
			}
			#endregion

			//This is the base case predispatch price
			mr=rm.Mapping.FindByRegionDataType(pvInput.Region,"30MINPDV_PRICE");
			// Unlike the sensitivities, the base case lookup is not guarded: a missing mapping
			// throws, and an empty result is still added as a series.
			DataTable dtPDV=GetData(mr.DataName,pvInput.StartDate,pvInput.EndDate);
			// EndDate is concatenated with its culture default format here, unlike the fixed
			// format used in the other titles.
			string baseseriesName= pvInput.Region + "Base-" + pvInput.EndDate;
			SeriesParameters spBase = new SeriesParameters(baseseriesName,AnalysisSeriesType.LINE,AnalysisAxisType.BOTTOM,AnalysisAxisType.LEFT,"dd/MM/yy","$0.00/MWh","Predispatch Run Period","Price");
			AnalysisSeries asBase = new AnalysisSeries(pvInput,dtPDV,spBase,true);
			asBase.Colour=darkRed;
			asBase.Size=3;
			sgBaseSeries.Add(asBase);

			//We cannot have a null dataset or else error
			if(ptPrice.Rows.Count<=0)
			{
				//add a row for the endate with the first base case price
				object[] modifiedRow = new object[2];
				modifiedRow[0] = pvInput.EndDate;
				// The placeholder takes its price from the second column of the first forecast
				// run, or 0 when there is none.
				modifiedRow[1] = dtPDV.Rows.Count > 0 ? dtPDV.Rows[0].ItemArray.GetValue(1) : 0;
				// ptPrice is empty at this point, so the table then holds only this placeholder
				// row, priced as the first base case value.
				ptPrice.Rows.Add(modifiedRow);

				//Actual Price
				string seriesName= regionDisplayValue + " Spot Price At " + pvInput.EndDate.ToString("HH:mm on dddd, dd/MM/yyyy");
				SeriesParameters spActual = new SeriesParameters(seriesName,AnalysisSeriesType.POINTS,AnalysisAxisType.BOTTOM,AnalysisAxisType.LEFT,"dd/MM/yy","$0.00/MWh","Trading Period Price","Price");
				AnalysisSeries asActual = new AnalysisSeries(pvInput,ptPrice,spActual,true);
				asActual.Colour=Color.Blue;
				// Size 0 and no legend entry keep the placeholder from being seen or listed while
				// still giving the group a series at EndDate.
				asActual.Size=0;
				asActual.ShowInLegend=false;
				sgBaseSeries.Add(asActual);
			}

			alSeriesGroups.Add(sgBaseSeries);

			return alSeriesGroups;
		}

		/// <summary>
		/// Calculate graphs from the Analysis input
		/// </summary>
		public override ArrayList Calculate(AnalysisInput input, ArrayList graphs)
		{

			Color darkRed = Color.FromArgb(255,32,32);
			Color lightRed= Color.FromArgb(230,230,230);

			ArrayList alSeriesCollections = new ArrayList();

			// Only the first graph is used, and it must be a usrc_AnalyserChart or the cast
			// throws.
			Chart chart=((usrc_AnalyserChart)graphs[0]).chtChart.Chart;

			SeriesCollection seriesCollection=new SeriesCollection(chart);
			alSeriesCollections.Add(seriesCollection);

			chart.Axes.Bottom.Title.Text="Predispatch Run Period (NEM time)";
			chart.Axes.Bottom.Labels.ValueFormat="dd-MMM HH:mm";
			chart.Axes.Bottom.Labels.DateTimeFormat="dd-MMM HH:mm";
			chart.Axes.Bottom.Labels.Angle=90;

			// TeeChart date axes count in days, so 0.0833333333 is one twelfth of a day, a label
			// step of two hours.
			chart.Axes.Bottom.Increment=0.0833333333;

			chart.Axes.Left.Title.Text="Price";
			chart.Axes.Left.Labels.ValueFormat="$#,##0.##/MWh";

			PVInput pvInput=(PVInput)input;

			string regionDisplayValue=rm.Region.FindByName(pvInput.Region).DisplayName;

			//Show the actual price on the end date.
			RegionMapping.MappingRow mr=rm.Mapping.FindByRegionDataType(pvInput.Region,"30MIN_PRICE");
			DataTable ptPrice=GetData(mr.DataName,pvInput.EndDate,pvInput.EndDate);

			if(ptPrice.Rows.Count>0)
			{
				//Actual Price

				string seriesName= regionDisplayValue + " Spot Price At " + pvInput.EndDate.ToString("HH:mm on dddd, dd/MM/yyyy");
				Points actualPriceSeries = new Points(chart);
				actualPriceSeries.Title = seriesName;
				actualPriceSeries.HorizAxis = HorizontalAxis.Bottom;
				actualPriceSeries.VertAxis = VerticalAxis.Left;
				actualPriceSeries.LinePen.Width=6;
				actualPriceSeries.Color = Color.Blue;
				// Binding by the names XValue and YValue requires every table from GetData to have
				// columns with those names.
				actualPriceSeries.XValues.DataMember = "XValue";
				actualPriceSeries.XValues.DateTime = true;
				actualPriceSeries.YValues.DataMember = "YValue";
				ptPrice.TableName="DateTime";
				actualPriceSeries.DataSource = ptPrice;

				// The tip shows X and Y on hover immediately; only the actual, trending and base
				// series get tips, not the sensitivities.
				MarksTip myMarksTip1 = new MarksTip();
				myMarksTip1.Series = actualPriceSeries;
				myMarksTip1.Style = MarksStyles.XY;
				actualPriceSeries.Chart.Tools.Add(myMarksTip1);
				myMarksTip1.MouseDelay = 0;

				seriesCollection.Add(actualPriceSeries);

			}

			#region predispatch settings
			//These are low, med and high sensitivities

			DataRow[] foundRows = RegionPredispatchPriceSensitivitiesMappingAccess.Data.Mappings.Select(string.Format("RegionName = '{0}'", pvInput.Region), "CaseNumber ASC");
			// This overload has no licence check, so sensitivity cases are drawn for every
			// product.
			int step=0,x=0;
			foreach (DataRow foundRow in foundRows) 
			{
				RegionPredispatchPriceSensitivitiesMapping.MappingsRow prmr =(RegionPredispatchPriceSensitivitiesMapping.MappingsRow)foundRow;
				if (pvInput.IncludeHighSensitivities || prmr.Default)
				{
					mr=rm.Mapping.FindByRegionDataType(pvInput.Region,string.Format("30MINPDS{0}_PRICE",prmr.CaseNumber));
					try
					{
						DataTable dtPRSens=GetData(mr.DataName,pvInput.StartDate,pvInput.EndDate);
						if(dtPRSens.Rows.Count>0)
						{//note we take end date in here because the LoadProfile object will show the time
							string asSeriesName= prmr.CaseDetails + " for " + pvInput.EndDate.ToString("HH:mm on dddd, dd/MM/yyyy");
							Line prSensLine = new Line(chart);
							prSensLine.Title = asSeriesName;
							prSensLine.HorizAxis = HorizontalAxis.Bottom;
							prSensLine.VertAxis = VerticalAxis.Left;
							prSensLine.XValues.DataMember = "XValue";
							prSensLine.XValues.DateTime = true;
							prSensLine.YValues.DataMember = "YValue";
							// Same paired shading as the series group overload: the first two
							// drawn cases get (255,140,140), the next two (255,170,170).
							prSensLine.Color=Color.FromArgb(255,140+step%4*30,140+step%4*30);
							dtPRSens.TableName="DateTime";
							prSensLine.DataSource=dtPRSens;
							seriesCollection.Add(prSensLine);

							x++;
							if (x==2)
							{
								step++;
								x=0;
							}
						}
					}
					catch(Exception)
					{
					}
				}
			}
			#endregion
			//This is the trending estimated trading price
			DataTable dtTRSET=GetData(string.Format("TrendingEstimatedTradingPriceRRP{0}",pvInput.Region),pvInput.StartDate,pvInput.EndDate);
			if(dtTRSET.Rows.Count>0)
			{
				string asSeriesName= regionDisplayValue + " Trending Estimate Trading Price For " + pvInput.EndDate.ToString("HH:mm on dddd, dd/MM/yyyy");
				Line prTrendingSet = new Line(chart);
				prTrendingSet.Title = asSeriesName;
				prTrendingSet.HorizAxis = HorizontalAxis.Bottom;
				prTrendingSet.VertAxis = VerticalAxis.Left;
				prTrendingSet.XValues.DataMember = "XValue";
				prTrendingSet.XValues.DateTime = true;
				prTrendingSet.YValues.DataMember = "YValue";
				prTrendingSet.Color=Color.Green;
				prTrendingSet.LinePen.Width=3;
				dtTRSET.TableName="DateTime";
				prTrendingSet.DataSource=dtTRSET;
				MarksTip myMarksTip1 = new MarksTip();
				myMarksTip1.Series = prTrendingSet;
				myMarksTip1.Style = MarksStyles.XY;
				prTrendingSet.Chart.Tools.Add(myMarksTip1);
				myMarksTip1.MouseDelay = 0;
				seriesCollection.Add(prTrendingSet);
			}


			//This is the base case predispatch price
			mr=rm.Mapping.FindByRegionDataType(pvInput.Region,"30MINPDV_PRICE");
			// The base case is always drawn, even when its table is empty, and a missing mapping
			// throws here.
			DataTable dtPDV=GetData(mr.DataName,pvInput.StartDate,pvInput.EndDate);
			string baseseriesName= pvInput.Region + "Base-" + pvInput.EndDate;
			Line prBase = new Line(chart);
			prBase.Title = baseseriesName;
			prBase.HorizAxis = HorizontalAxis.Bottom;
			prBase.VertAxis = VerticalAxis.Left;
			prBase.XValues.DataMember = "XValue";
			prBase.XValues.DateTime = true;
			prBase.YValues.DataMember = "YValue";
			prBase.Color=darkRed;
			prBase.LinePen.Width=3;
			dtPDV.TableName="DateTime";
			prBase.DataSource=dtPDV;
			MarksTip myMarksTip2 = new MarksTip();
			myMarksTip2.Series = prBase;
			myMarksTip2.Style = MarksStyles.XY;
			prBase.Chart.Tools.Add(myMarksTip2);
			myMarksTip2.MouseDelay = 0;
			seriesCollection.Add(prBase);


			//We cannot have a null dataset or else error
			DataTable dtComplementary=ptPrice.Copy();
			dtComplementary.Rows.Clear();
			object[] modifiedRow = new object[2];
			modifiedRow[0] = pvInput.EndDate;
			// The y value is always 0 here, whereas the other overload uses the first base case
			// price.
			modifiedRow[1] = 0;
			dtComplementary.Rows.Add(modifiedRow);

			// With zero pen widths, transparent colour and no legend entry the point is invisible;
			// under automatic scaling it still keeps EndDate and zero inside the plotted range.
			Points boundForColour = new Points(chart);
			boundForColour.HorizAxis = HorizontalAxis.Bottom;
			boundForColour.VertAxis = VerticalAxis.Left;
			boundForColour.LinePen.Width=0;
			boundForColour.Pointer.Pen.Width=0;
			boundForColour.ShowInLegend=false;
			boundForColour.Color = Color.Transparent;
			boundForColour.XValues.DataMember = "XValue";
			boundForColour.XValues.DateTime = true;
			boundForColour.YValues.DataMember = "YValue";
			dtComplementary.TableName="DateTime";
			boundForColour.DataSource = dtComplementary;

			seriesCollection.Add(boundForColour);

			// The list holds the one SeriesCollection to which every series above was added.
			return alSeriesCollections;
		}

		public override string Name
		{
			get{return NAME;}
		}
		public override string SortKey
		{
			get{return SORT_KEY;}
		}

		public override UserControl usrcWelcome
		{
			get
			{
				// Created on first access and reused afterwards, so callers share one welcome
				// control instance.
				if(_usrcWelcome == null)
				{
					_usrcWelcome = new PV_Welcome();
				}
				return _usrcWelcome;
			}
		}

	}
}
