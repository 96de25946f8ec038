/*
 * Dialog that lets the user choose between the normal CSV import wizard and the NEM12 wizard, or
 * view an example picture first. The constructor stores the LoadProfileInput and the new-load
 * flag, and each start button passes both to the wizard it opens. After the chosen wizard's modal
 * dialog returns, the chooser disposes itself. If building or showing the wizard throws, a message
 * box appears and the chooser stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Summary description for WizardChooser.
	/// </summary>
	public class WizardChooser : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblInfomation;
        private System.Windows.Forms.Label lblNormal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSeeExample;
        private System.Windows.Forms.Button btnStartNormal;
        private System.Windows.Forms.Button btnStartNEM;
        
        /// <summary>
        /// The same instance is handed to the wizards, so their changes to it are seen by the
        /// caller.
        /// </summary>
        LoadProfileInput load;
        bool newLoad;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// isNewLoad is only stored and passed on to the chosen wizard.
        /// </summary>
        public WizardChooser(LoadProfileInput lpi, bool isNewLoad)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            newLoad = isNewLoad;
            this.load = lpi;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned by InitializeComponent, so the inner check skips it
			// here.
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
            this.lblInfomation = new System.Windows.Forms.Label();
            this.lblNormal = new System.Windows.Forms.Label();
            this.btnSeeExample = new System.Windows.Forms.Button();
            this.btnStartNormal = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnStartNEM = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // lblInfomation
            // 
            this.lblInfomation.Location = new System.Drawing.Point(8, 8);
            this.lblInfomation.Name = "lblInfomation";
            this.lblInfomation.Size = new System.Drawing.Size(424, 32);
            this.lblInfomation.TabIndex = 0;
            this.lblInfomation.Text = "You have chosen to import values from a CSV file. Please select the wizard below " +
                "which suits the format or your CSV file.";
            // 
            // lblNormal
            // 
            this.lblNormal.Location = new System.Drawing.Point(8, 56);
            this.lblNormal.Name = "lblNormal";
            this.lblNormal.Size = new System.Drawing.Size(264, 64);
            this.lblNormal.TabIndex = 1;
            this.lblNormal.Text = "If your CSV file contains a Column for Date and Time (these values could be in th" +
                "e same Column) and a Column for Data Readings, with no extra infomation (other t" +
                "han column headings) then click the button below:";
            // 
            // btnSeeExample
            // 
            this.btnSeeExample.Location = new System.Drawing.Point(16, 136);
            this.btnSeeExample.Name = "btnSeeExample";
            this.btnSeeExample.Size = new System.Drawing.Size(80, 32);
            this.btnSeeExample.TabIndex = 2;
            this.btnSeeExample.Text = "See an Example";
            this.btnSeeExample.Click += new System.EventHandler(this.btnSeeExample_Click);
            // 
            // btnStartNormal
            // 
            this.btnStartNormal.Location = new System.Drawing.Point(136, 136);
            this.btnStartNormal.Name = "btnStartNormal";
            this.btnStartNormal.Size = new System.Drawing.Size(88, 32);
            this.btnStartNormal.TabIndex = 3;
            this.btnStartNormal.Text = "Start Normal CSV Wizard";
            this.btnStartNormal.Click += new System.EventHandler(this.btnStartNormal_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(280, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 56);
            this.label1.TabIndex = 4;
            this.label1.Text = "If your file is in the NEM12 Standard Format, (as specified by NEMCO), please cli" +
                "ck the button below:";
            // 
            // btnStartNEM
            // 
            this.btnStartNEM.Location = new System.Drawing.Point(328, 136);
            this.btnStartNEM.Name = "btnStartNEM";
            this.btnStartNEM.Size = new System.Drawing.Size(80, 32);
            this.btnStartNEM.TabIndex = 5;
            this.btnStartNEM.Text = "Start NEM12 Wizard";
            this.btnStartNEM.Click += new System.EventHandler(this.btnStartNEM_Click);
            // 
            // WizardChooser
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(464, 214);
            this.Controls.Add(this.btnStartNEM);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStartNormal);
            this.Controls.Add(this.btnSeeExample);
            this.Controls.Add(this.lblNormal);
            this.Controls.Add(this.lblInfomation);
            this.Name = "WizardChooser";
            this.Text = "WizardChooser";

            this.ResumeLayout(false);

		}
		#endregion

        private void btnSeeExample_Click(object sender, System.EventArgs e)
        {
            ExamplePicture ep = new ExamplePicture();
            // A form shown with ShowDialog is not disposed on close, so Dispose is called
            // explicitly.
            ep.ShowDialog();
            ep.Dispose();
        }

        private void btnStartNormal_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The filename is passed separately as well as inside the whole load.
                CSVImportWizard csvImportWizard = new CSVImportWizard(load.CSVFilename, load, this.newLoad);
                csvImportWizard.ShowDialog();
                // Runs only if the wizard returned normally; on an exception the chooser is left
                // open.
                this.Dispose();
            }
            catch (Exception)
            {
                // Any exception, whether from the wizard's constructor or its dialog, gets this
                // same message.
                MessageBox.Show("The file you have entered is invalid.  Please try loading a valid CSV.");
            }
        }

        private void btnStartNEM_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The NEM12 wizard gets only the load, so it reads the filename from the load
                // itself.
                NEMStandardCSV NEMCsv = new NEMStandardCSV(load, this.newLoad);
                NEMCsv.ShowDialog();
                this.Dispose();
            }
            catch (Exception)
            {
                MessageBox.Show("The file you have entered is invalid.  Please try loading a valid CSV.");
            }

            
        }


    }
}
