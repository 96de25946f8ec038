/*
 * Builds a chart that fills the control, with an information label docked above it, and turns each
 * AnalysisSeries of a group into a chart series bound to that series' table. Each AddSeriesGroup
 * call adds to the series already drawn, and the label is hidden after the first group is added.
 * ChartTitle sets the header text, and the sheet passed in is only stored.
 */
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// A chart of the older AnalyserSheet, drawing the series groups an analyser returns, with an
	/// information label over it while it has nothing to show.
	/// </summary>
	public class AnalysisChartControl : UserControl
	{
		public System.Windows.Forms.Label lblInformation;
		private Steema.TeeChart.TChart chtMain;
		private AnalyserSheet sheet;

		public AnalysisChartControl(AnalyserSheet sheet)
		{
			this.sheet = sheet;

			this.chtMain = new Steema.TeeChart.TChart();
			this.chtMain.Dock = DockStyle.Fill;
			this.chtMain.Aspect.View3D = false;

			this.lblInformation = new System.Windows.Forms.Label();
			this.lblInformation.Dock = DockStyle.Top;
			this.lblInformation.TextAlign = ContentAlignment.MiddleCenter;

			// The chart is added before the label because docking lays out later-added controls
			// first, so the label claims its top strip and the Fill chart takes the rest.
			this.Controls.Add(this.chtMain);
			this.Controls.Add(this.lblInformation);
		}

		public string ChartTitle
		{
			get { return chtMain.Header.Text; }
			set { chtMain.Header.Text = value; }
		}

		/// <summary>
		/// Adds one chart series per AnalysisSeries, bound to its data.
		/// </summary>
		public void AddSeriesGroup(AnalysisSeriesGroup group)
		{
			// An empty group adds nothing but still hides the label.
			foreach (AnalysisSeries aSeries in group)
			{
				Series series;
				// All three bar kinds become the same Bar series here, POINTS gets Points, and
				// every other type is drawn as a Line.
				switch (aSeries.Parameters.SeriesType)
				{
					case AnalysisSeriesType.BAR:
					case AnalysisSeriesType.STACKED_BAR:
					case AnalysisSeriesType.OVERLAY_BAR:
						series = new Bar(chtMain.Chart);
						break;
					case AnalysisSeriesType.POINTS:
						series = new Points(chtMain.Chart);
						break;
					default:
						series = new Line(chtMain.Chart);
						break;
				}
				series.Title = aSeries.Parameters.Name;
				series.VertAxis = (aSeries.Parameters.VAxis == AnalysisAxisType.RIGHT) ? VerticalAxis.Right : VerticalAxis.Left;
				series.ShowInLegend = aSeries.ShowInLegend;
				if (!aSeries.Colour.IsEmpty)
				{
					series.Color = aSeries.Colour;
				}
				series.XValues.DataMember = "XValue";
				series.XValues.DateTime = aSeries.DateTime;
				series.YValues.DataMember = "YValue";
				series.DataSource = aSeries.Data;
			}
			lblInformation.Hide();
		}
	}
}
