/*
 * Window that edits the Widget table of the shared ProductionData in a grid. Commit and Undo hand
 * the pending edits to ProductionDataAccess.CommitChanges or RejectChanges. Close goes through
 * CheckClose, which keeps the window open while the Widget table still reports changes, so edits
 * have to be committed or undone first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace lornelix.Plugins.Analysis.ProductionPlanning
{
	/// <summary>
	/// Summary description for WidgetForm.
	/// </summary>
	public class WidgetForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid grdWidget;
		/// <summary>
		/// Holds the same ProductionData instance returned by ProductionDataAccess.Data; it is not
		/// a private copy.
		/// </summary>
		private ProductionData objProductionData = null;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnCancelAll;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components;

		public WidgetForm()
		{
			InitializeComponent();
			objProductionData = ProductionDataAccess.Data;
			// Binds the grid to the Widget table of that data set, so grid edits change the shared
			// data directly.
			this.grdWidget.DataMember = "Widget";
			this.grdWidget.DataSource = objProductionData;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer components container is disposed here; the shared ProductionData
			// is not.
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WidgetForm));
			this.grdWidget = new System.Windows.Forms.DataGrid();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnCancelAll = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.grdWidget)).BeginInit();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// grdWidget
			// 
			this.grdWidget.DataMember = "";
			this.grdWidget.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdWidget.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdWidget.Location = new System.Drawing.Point(0, 0);
			this.grdWidget.Name = "grdWidget";
			this.grdWidget.Size = new System.Drawing.Size(472, 168);
			this.grdWidget.TabIndex = 3;
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.btnClose);
			this.buttonPanel.Controls.Add(this.btnUpdate);
			this.buttonPanel.Controls.Add(this.btnCancelAll);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 168);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(472, 48);
			this.buttonPanel.TabIndex = 4;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(112, 13);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.TabIndex = 3;
			this.btnUpdate.Text = "Commit";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnCancelAll
			// 
			this.btnCancelAll.Location = new System.Drawing.Point(200, 13);
			this.btnCancelAll.Name = "btnCancelAll";
			this.btnCancelAll.TabIndex = 4;
			this.btnCancelAll.Text = "Undo";
			this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(285, 13);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// WidgetForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 216);
			this.ControlBox = false;
			this.Controls.Add(this.grdWidget);
			this.Controls.Add(this.buttonPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "WidgetForm";
			this.Text = "Production Units";
			((System.ComponentModel.ISupportInitialize)(this.grdWidget)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnCancelAll_Click(object sender, System.EventArgs e)
		{
			// Discards the grid's pending edits through ProductionDataAccess.
			ProductionDataAccess.RejectChanges();
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// Commits the grid's pending edits through ProductionDataAccess.
			ProductionDataAccess.CommitChanges();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The form has no control box, so its Close button routes closing through CheckClose.
			CheckClose();
		}

		/// <summary>
		/// Closing is refused while the Widget table, which the grid edits, has pending changes.
		/// GetChanges returns null when there are none.
		/// </summary>
		private void CheckClose()
		{
			DataTable checkChanged = ProductionDataAccess.Data.Widget.GetChanges();
			if (checkChanged != null)
			{
				// Shown with no owner window, and the form stays open.
				MessageBox.Show("Please Commit or Undo your changes before closing.");
			}
			else
			{
				this.Close();
			}
		}
	}
}
