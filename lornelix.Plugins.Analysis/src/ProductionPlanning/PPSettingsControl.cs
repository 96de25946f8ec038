/*
 * Shows one check box bound to the static AnalysisSettings.PlanningViewAsArea flag. The
 * constructor copies the flag into the box after InitializeComponent has built it and wired its
 * handler. Each change of the box then writes back to the setting at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis.ProductionPlanning
{
	public class PPSettingsControl : AnalysisSettingsControl
	{
		private System.Windows.Forms.GroupBox ppGroupBox;
		private System.Windows.Forms.CheckBox ppCheckBox;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PPSettingsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Because the handler is wired already, setting the box to checked here raises
			// CheckedChanged and stores the same value back.
			ppCheckBox.Checked = AnalysisSettings.PlanningViewAsArea;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            this.ppGroupBox = new System.Windows.Forms.GroupBox();
            this.ppCheckBox = new System.Windows.Forms.CheckBox();
            this.ppGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ppGroupBox
            // 
            this.ppGroupBox.Controls.Add(this.ppCheckBox);
            this.ppGroupBox.Location = new System.Drawing.Point(0, 0);
            this.ppGroupBox.Name = "ppGroupBox";
            this.ppGroupBox.Size = new System.Drawing.Size(288, 72);
            this.ppGroupBox.TabIndex = 0;
            this.ppGroupBox.TabStop = false;
            this.ppGroupBox.Text = "Production Planning";
            // 
            // ppCheckBox
            // 
            this.ppCheckBox.Location = new System.Drawing.Point(40, 32);
            this.ppCheckBox.Name = "ppCheckBox";
            this.ppCheckBox.Size = new System.Drawing.Size(240, 24);
            this.ppCheckBox.TabIndex = 0;
            this.ppCheckBox.Text = "View contiguous schedules as area graphs";
            this.ppCheckBox.CheckedChanged += new System.EventHandler(this.ppCheckBox_CheckedChanged);
            // 
            // PPSettingsControl
            // 
            this.Controls.Add(this.ppGroupBox);
            this.Name = "PPSettingsControl";
            this.Size = new System.Drawing.Size(296, 80);
            this.ppGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void ppCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			AnalysisSettings.PlanningViewAsArea = ppCheckBox.Checked;
		}
	}
}
