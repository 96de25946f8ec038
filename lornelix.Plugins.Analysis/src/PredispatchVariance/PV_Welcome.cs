/*
 * Shows fixed help text for the convergence analyser as a bold title over a filling body label,
 * and the page holds no state and handles no events.
 */
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis.PredispatchVariance
{
	/// <summary>
	/// Help page of the Predispatch Convergence analyser, shown by the Help button.
	/// </summary>
	public class PV_Welcome : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblText;

		public PV_Welcome()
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
			this.lblTitle.Text = "Predispatch Convergence";
			// 
			// lblText
			// 
			this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblText.Name = "lblText";
			this.lblText.Text = "Shows how the pre-dispatch price forecast for one trading interval of a region changed over the successive pre-dispatch runs of the two days before it, against the price the interval actually settled at.\n" +
				"\n" +
				"Choose the trading interval and the region; the standard sensitivity cases are drawn as paler lines, and the non-standard ones (+-500 MW and beyond) when you include them.\n" +
				"\n" +
				"Press Calculate to draw the base case forecast, the sensitivities, the trending estimate and the actual price.";
			// 
			// PV_Welcome
			// 
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblTitle);
			this.Name = "PV_Welcome";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.Size = new System.Drawing.Size(840, 780);
			this.ResumeLayout(false);
		}
	}
}
