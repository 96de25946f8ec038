using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Shows the progress of a run of steps (e.g. loading the inputs of a query). It is shown as
	/// soon as it is made and closes when disposed.
	/// </summary>
	public class frm_Progress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ProgressBar pbProgress;

		public frm_Progress(int steps)
		{
			InitializeComponent();
			this.pbProgress.Maximum = steps;
			this.Show();
		}

		/// <summary>
		/// Shows the message and moves the bar to the given step.
		/// </summary>
		public void UpdateProgress(string message, int step)
		{
			this.lblStatus.Text = message;
			this.pbProgress.Value = step;
			this.Refresh();
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.pbProgress = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(8, 8);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(376, 24);
			this.lblStatus.TabIndex = 0;
			// 
			// pbProgress
			// 
			this.pbProgress.Location = new System.Drawing.Point(8, 40);
			this.pbProgress.Minimum = 0;
			this.pbProgress.Name = "pbProgress";
			this.pbProgress.Size = new System.Drawing.Size(376, 24);
			this.pbProgress.TabIndex = 1;
			// 
			// frm_Progress
			// 
			this.ClientSize = new System.Drawing.Size(392, 72);
			this.ControlBox = false;
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.pbProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frm_Progress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress";
			this.ResumeLayout(false);
		}
	}
}
