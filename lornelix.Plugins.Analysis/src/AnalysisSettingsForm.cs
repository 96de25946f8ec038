/*
 * Shows a settings dialog whose General tab holds one checkbox tied to the static
 * AnalysisSettings.ShowDataWarnings, and other tabs can be appended through AddTab. OK writes the
 * checkbox to that global setting and hides the form. Cancel reloads the checkbox from the setting
 * and hides the form. Since neither button closes the form, one instance can be shown again and
 * keeps any added tabs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	public class AnalysisSettingsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl settingsTabControl;
		private System.Windows.Forms.TabPage generalTabPage;
		private System.Windows.Forms.CheckBox warningsCheckBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AnalysisSettingsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The checkbox is loaded here from the global setting, and again on Cancel.
			warningsCheckBox.Checked = AnalysisSettings.ShowDataWarnings;
		}

		/// <summary>
		/// Added tabs follow the General tab in the order added, and OK and Cancel neither read nor
		/// save their contents.
		/// </summary>
		public void AddTab(TabPage tp)
		{
			this.settingsTabControl.TabPages.Add(tp);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AnalysisSettingsForm));
			this.settingsTabControl = new System.Windows.Forms.TabControl();
			this.generalTabPage = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.warningsCheckBox = new System.Windows.Forms.CheckBox();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.settingsTabControl.SuspendLayout();
			this.generalTabPage.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingsTabControl
			// 
			this.settingsTabControl.Controls.Add(this.generalTabPage);
			this.settingsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.settingsTabControl.Location = new System.Drawing.Point(0, 0);
			this.settingsTabControl.Name = "settingsTabControl";
			this.settingsTabControl.SelectedIndex = 0;
			this.settingsTabControl.Size = new System.Drawing.Size(368, 174);
			this.settingsTabControl.TabIndex = 0;
			// 
			// generalTabPage
			// 
			this.generalTabPage.Controls.Add(this.groupBox1);
			this.generalTabPage.Location = new System.Drawing.Point(4, 22);
			this.generalTabPage.Name = "generalTabPage";
			this.generalTabPage.Size = new System.Drawing.Size(360, 148);
			this.generalTabPage.TabIndex = 0;
			this.generalTabPage.Text = "General";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.warningsCheckBox);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 80);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Calculation Options";
			// 
			// warningsCheckBox
			// 
			this.warningsCheckBox.Location = new System.Drawing.Point(16, 24);
			this.warningsCheckBox.Name = "warningsCheckBox";
			this.warningsCheckBox.Size = new System.Drawing.Size(200, 24);
			this.warningsCheckBox.TabIndex = 0;
			this.warningsCheckBox.Text = "Show warnings about missing data";
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 174);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(368, 48);
			this.buttonPanel.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(280, 8);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 32);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(200, 8);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 32);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// AnalysisSettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 222);
			this.Controls.Add(this.settingsTabControl);
			this.Controls.Add(this.buttonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AnalysisSettingsForm";
			this.Text = "Analysis Settings";
			this.settingsTabControl.ResumeLayout(false);
			this.generalTabPage.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Writes straight to the shared static setting, so any code that reads
		/// AnalysisSettings.ShowDataWarnings afterwards sees the new value.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			AnalysisSettings.ShowDataWarnings = this.warningsCheckBox.Checked;
			// Hide only makes the form invisible and does not dispose it, so it can be shown
			// again.
			this.Hide();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Leaves the global setting unchanged and shows it again in the checkbox.
			warningsCheckBox.Checked = AnalysisSettings.ShowDataWarnings;
			this.Hide();
		}
	}
}
