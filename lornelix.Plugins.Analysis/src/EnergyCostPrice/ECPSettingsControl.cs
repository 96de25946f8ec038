/*
 * Shows two check boxes that mirror the price-curtailment view flags in AnalysisSettings. The
 * constructor copies the stored flags into the boxes. Each box's CheckedChanged handler then
 * writes its new state straight back, so a setting changes as soon as the user clicks, with no
 * separate save step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis.EnergyCostPrice
{
	/// <summary>
	/// ECP settings subclass with appropriate controls for setting options.
	/// </summary>
	public class ECPSettingsControl : AnalysisSettingsControl
	{
		private System.Windows.Forms.GroupBox ecpGroupBox;
		private System.Windows.Forms.CheckBox contractCheckBox;
		private System.Windows.Forms.CheckBox rollingAverageCheckBox;
		private System.ComponentModel.Container components = null;
		
		//create this ecp settings control and init vars from Settings
		public ECPSettingsControl()
		{			
			// Must run first, because the check boxes stay null until this call creates them.
			InitializeComponent();
			// Setting Checked here can raise CheckedChanged, which only writes the same value back
			// to AnalysisSettings.
			contractCheckBox.Checked = AnalysisSettings.PriceCurtailViewContract;
			rollingAverageCheckBox.Checked = AnalysisSettings.PriceCurtailViewRollingAverage;
		}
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
			this.ecpGroupBox = new System.Windows.Forms.GroupBox();
			this.rollingAverageCheckBox = new System.Windows.Forms.CheckBox();
			this.contractCheckBox = new System.Windows.Forms.CheckBox();
			this.ecpGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ecpGroupBox
			// 
			this.ecpGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.rollingAverageCheckBox,
																					  this.contractCheckBox});
			this.ecpGroupBox.Location = new System.Drawing.Point(0, 0);
			this.ecpGroupBox.Name = "ecpGroupBox";
			this.ecpGroupBox.Size = new System.Drawing.Size(176, 96);
			this.ecpGroupBox.TabIndex = 0;
			this.ecpGroupBox.TabStop = false;
			this.ecpGroupBox.Text = "Curtail by Price";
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
			this.contractCheckBox.Size = new System.Drawing.Size(128, 24);
			this.contractCheckBox.TabIndex = 0;
			this.contractCheckBox.Text = "View contract prices";
			this.contractCheckBox.CheckedChanged += new System.EventHandler(this.contractCheckBox_CheckedChanged);
			// 
			// ECPSettingsControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ecpGroupBox});
			this.Name = "ECPSettingsControl";
			this.Size = new System.Drawing.Size(184, 104);
			this.ecpGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Event handling methods.
		//set contract view option based on checkbox
		private void contractCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			AnalysisSettings.PriceCurtailViewContract = contractCheckBox.Checked;
		}

		//set rolling average view option based on checkbox
		private void rollingAverageCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			AnalysisSettings.PriceCurtailViewRollingAverage = rollingAverageCheckBox.Checked;
		}
		#endregion


	}
}
