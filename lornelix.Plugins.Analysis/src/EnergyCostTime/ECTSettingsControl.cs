/*
 * Shows two check boxes that mirror the static AnalysisSettings flags for viewing contract prices
 * and a rolling average. The constructor loads both flags into the boxes after InitializeComponent
 * has built them and wired their handlers. Each CheckedChanged handler then writes the new state
 * back to AnalysisSettings at once, so no separate save step is needed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis.EnergyCostTime
{
	public class ECTSettingsControl : AnalysisSettingsControl
	{
		private System.Windows.Forms.CheckBox contractCheckBox;
		private System.Windows.Forms.CheckBox rollingAverageCheckBox;
		private System.Windows.Forms.GroupBox ectGroupBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ECTSettingsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The handlers are already wired at this point, so a value that differs from the
			// unchecked default raises CheckedChanged and writes that same value back to
			// AnalysisSettings.
			this.contractCheckBox.Checked = AnalysisSettings.TimeCurtailViewContract;
			this.rollingAverageCheckBox.Checked = AnalysisSettings.TimeCurtailViewRollingAverage;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. Child controls are released by the
			// base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ectGroupBox = new System.Windows.Forms.GroupBox();
			this.rollingAverageCheckBox = new System.Windows.Forms.CheckBox();
			this.contractCheckBox = new System.Windows.Forms.CheckBox();
			this.ectGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ectGroupBox
			// 
			this.ectGroupBox.Controls.Add(this.rollingAverageCheckBox);
			this.ectGroupBox.Controls.Add(this.contractCheckBox);
			this.ectGroupBox.Location = new System.Drawing.Point(0, 0);
			this.ectGroupBox.Name = "ectGroupBox";
			this.ectGroupBox.Size = new System.Drawing.Size(184, 88);
			this.ectGroupBox.TabIndex = 0;
			this.ectGroupBox.TabStop = false;
			this.ectGroupBox.Text = "Curtail by Time";
			// 
			// rollingAverageCheckBox
			// 
			this.rollingAverageCheckBox.Location = new System.Drawing.Point(40, 56);
			this.rollingAverageCheckBox.Name = "rollingAverageCheckBox";
			this.rollingAverageCheckBox.Size = new System.Drawing.Size(128, 24);
			this.rollingAverageCheckBox.TabIndex = 1;
			this.rollingAverageCheckBox.Text = "View rolling average";
			this.rollingAverageCheckBox.CheckedChanged += new System.EventHandler(this.rollingAverageCheckBox_CheckedChanged);
			// 
			// contractCheckBox
			// 
			this.contractCheckBox.Location = new System.Drawing.Point(40, 24);
			this.contractCheckBox.Name = "contractCheckBox";
			this.contractCheckBox.Size = new System.Drawing.Size(136, 24);
			this.contractCheckBox.TabIndex = 0;
			this.contractCheckBox.Text = "View contract prices";
			this.contractCheckBox.CheckedChanged += new System.EventHandler(this.contractCheckBox_CheckedChanged);
			// 
			// ECTSettingsControl
			// 
			this.Controls.Add(this.ectGroupBox);
			this.Name = "ECTSettingsControl";
			this.Size = new System.Drawing.Size(192, 96);
			this.ectGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void contractCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			AnalysisSettings.TimeCurtailViewContract = this.contractCheckBox.Checked;
		}

		private void rollingAverageCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			AnalysisSettings.TimeCurtailViewRollingAverage = this.rollingAverageCheckBox.Checked;
		}
	}
}
