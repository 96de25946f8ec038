/*
 * Builds a static help page from two labels, a bold title docked on top and body text filling the
 * rest, with no behaviour of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis.DataTrends
{
	/// <summary>
	/// Help page of the Trends (Market) analyser, shown by the Help button.
	/// </summary>
	public class DataTrends_Welcome : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblText;

		public DataTrends_Welcome()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(840, 40);
			this.lblTitle.Text = "Trends (Market)";
			// 
			// lblText
			// 
			this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblText.Name = "lblText";
			this.lblText.Text = "Charts one market series of a region over a window of time: the 30 or 5 minute price, demand or available generation, actual or pre-dispatch.\n" +
				"\n" +
				"Click New Query, then New Input, and complete the sentence by clicking its blue words. Choose \"raw\" to chart every interval as it is, or a period (half hour, day, week, month, year) and a statistic (total, average, minimum, maximum, standard deviation) to chart one value per period.\n" +
				"\n" +
				"Press Calculate to draw the input. Each input of a query is one line on the chart; use the table button to see the values of a series, and the legend check boxes to show or hide series.";
			// 
			// DataTrends_Welcome
			// 
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblTitle);
			this.Name = "DataTrends_Welcome";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.Size = new System.Drawing.Size(840, 780);
			this.ResumeLayout(false);
		}
	}
}
