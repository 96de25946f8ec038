/*
 * A static help page: a docked bold title and a body label filling the padded rest, both set once
 * in InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis.PriceDuration
{
	/// <summary>
	/// Help page of the Duration (Market) analyser, shown by the Help button.
	/// </summary>
	public class PD_Welcome : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblText;

		public PD_Welcome()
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
			this.lblTitle.Text = "Duration (Market)";
			// 
			// lblText
			// 
			this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblText.Name = "lblText";
			this.lblText.Text = "Counts the hours in which the price (or demand, or available generation) of a region fell within each band between a lower and an upper bound.\n" +
				"\n" +
				"Choose the bounds (or the lowest and highest values of the window), and group the data either into a fixed number of bands or into bands of a given width. Two extra bars show the hours below the lower bound and above the upper bound.\n" +
				"\n" +
				"Press Calculate to draw the input as bars of hours per band.";
			// 
			// PD_Welcome
			// 
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblTitle);
			this.Name = "PD_Welcome";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.Size = new System.Drawing.Size(840, 780);
			this.ResumeLayout(false);
		}
	}
}
