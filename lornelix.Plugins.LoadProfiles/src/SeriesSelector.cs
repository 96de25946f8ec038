/*
 * Shows a fixed dialog with a stored and a new time series side by side in two read-only grids, so
 * the user can pick which series supplies the values for conflicting timestamps. The constructor
 * binds each table and points the designer's blank table and column styles at the tables' real
 * names, so dates show as dd/MM/yyyy HH:mm. The choice comes back through the buttons'
 * DialogResult values and through useOldSeries, which the click handlers set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data; 

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Summary description for SeriesSelector.
	/// </summary>
	public class SeriesSelector : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgOldSeries;
		private System.Windows.Forms.DataGrid dgNewSeries;
		private System.Windows.Forms.Button btnOldSeries;
		private System.Windows.Forms.Button btnNewSeries;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Selection code read through useOldSeries: 2 after Use New Series, -1 after Cancel, and 0
		/// until a handler sets it.
		/// </summary>
		private int _useOld;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridTableStyle oldSeriesTimeStyle;
		private System.Windows.Forms.DataGridTextBoxColumn oldSeriesdateTimeColumn;
		private System.Windows.Forms.DataGridTextBoxColumn oldSeriesloadData;
		private System.Windows.Forms.DataGridTableStyle newSeriesTimeStyle;
		private System.Windows.Forms.DataGridTextBoxColumn newSeriesDateTimeColumn;
		private System.Windows.Forms.DataGridTextBoxColumn newSeriesDataLoadColumn;
		
		private System.Data.DataTable newSeries;

		/// <summary>
		/// newData is the new series and oldData the stored one; each needs at least two columns, time first
		/// and load value second, to match the column styles.
		/// </summary>
		public SeriesSelector(string LoadName, DataTable newData,  DateTime earliestDate, DateTime latestDate, bool orderDesc, DataTable oldData)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			newSeries = newData;
			dgOldSeries.DataSource = oldData;
			dgNewSeries.DataSource = newSeries;

			// A DataGrid applies only a table style whose MappingName equals the bound table's
			// name. The blank designer name must be replaced, or the grid shows default columns
			// without the date format.
			dgOldSeries.TableStyles[0].MappingName = oldData.TableName;
			// Columns are matched by position: column 0 gets the date format and column 1 the load
			// value. A table with fewer than two columns throws here.
			dgOldSeries.TableStyles[0].GridColumnStyles[0].MappingName = oldData.Columns[0].ColumnName;
			dgOldSeries.TableStyles[0].GridColumnStyles[1].MappingName = oldData.Columns[1].ColumnName;

			dgNewSeries.TableStyles[0].MappingName = newSeries.TableName;
			dgNewSeries.TableStyles[0].GridColumnStyles[0].MappingName = newData.Columns[0].ColumnName;
			dgNewSeries.TableStyles[0].GridColumnStyles[1].MappingName = newData.Columns[1].ColumnName;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Exposes _useOld so the caller can read the choice after the dialog closes.
		/// </summary>
		public int useOldSeries
		{
			get{return _useOld;}
			set{_useOld = value;}
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.dgOldSeries = new System.Windows.Forms.DataGrid();
			this.dgNewSeries = new System.Windows.Forms.DataGrid();
			this.btnOldSeries = new System.Windows.Forms.Button();
			this.btnNewSeries = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.oldSeriesTimeStyle = new System.Windows.Forms.DataGridTableStyle();
			this.oldSeriesdateTimeColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.oldSeriesloadData = new System.Windows.Forms.DataGridTextBoxColumn();
			this.newSeriesTimeStyle = new System.Windows.Forms.DataGridTableStyle();
			this.newSeriesDateTimeColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.newSeriesDataLoadColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dgOldSeries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgNewSeries)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(568, 56);
			this.label1.TabIndex = 0;
			this.label1.Text = @"There are values in the new data which have timestamps which conflict with data already in this load. Please select the dataseries you wish to use. The conflicting dates The conflicting timestamps will take the values from the series you select. The remaining timestamps will eitheir be added if they are from the new series, or will remain as they were if they were from the old series.";
			// 
			// dgOldSeries
			// 
			this.dgOldSeries.DataMember = "";
			this.dgOldSeries.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgOldSeries.Location = new System.Drawing.Point(16, 136);
			this.dgOldSeries.Name = "dgOldSeries";
			this.dgOldSeries.ReadOnly = true;
			this.dgOldSeries.Size = new System.Drawing.Size(264, 128);
			this.dgOldSeries.TabIndex = 1;
			this.dgOldSeries.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.oldSeriesTimeStyle});
			// 
			// dgNewSeries
			// 
			this.dgNewSeries.DataMember = "";
			this.dgNewSeries.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgNewSeries.Location = new System.Drawing.Point(312, 136);
			this.dgNewSeries.Name = "dgNewSeries";
			this.dgNewSeries.ReadOnly = true;
			this.dgNewSeries.Size = new System.Drawing.Size(256, 128);
			this.dgNewSeries.TabIndex = 2;
			this.dgNewSeries.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.newSeriesTimeStyle});
			// 
			// btnOldSeries
			// 
			this.btnOldSeries.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOldSeries.Location = new System.Drawing.Point(96, 80);
			this.btnOldSeries.Name = "btnOldSeries";
			this.btnOldSeries.Size = new System.Drawing.Size(96, 32);
			this.btnOldSeries.TabIndex = 3;
			this.btnOldSeries.Text = "Use Old Series";
			this.btnOldSeries.Click += new System.EventHandler(this.btnOldSeries_Click);
			// 
			// btnNewSeries
			// 
			this.btnNewSeries.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnNewSeries.Location = new System.Drawing.Point(392, 80);
			this.btnNewSeries.Name = "btnNewSeries";
			this.btnNewSeries.Size = new System.Drawing.Size(96, 32);
			this.btnNewSeries.TabIndex = 4;
			this.btnNewSeries.Text = "Use New Series";
			this.btnNewSeries.Click += new System.EventHandler(this.btnNewSeries_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(472, 280);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(96, 32);
			this.button2.TabIndex = 6;
			this.button2.Text = "Cancel";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "Old Series";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(312, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 8;
			this.label3.Text = "New Series";
			// 
			// oldSeriesTimeStyle
			// 
			this.oldSeriesTimeStyle.DataGrid = this.dgOldSeries;
			this.oldSeriesTimeStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.oldSeriesdateTimeColumn,
																												  this.oldSeriesloadData});
			this.oldSeriesTimeStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.oldSeriesTimeStyle.MappingName = "";
			// 
			// oldSeriesdateTimeColumn
			// 
			this.oldSeriesdateTimeColumn.Format = "dd/MM/yyyy HH:mm";
			this.oldSeriesdateTimeColumn.FormatInfo = null;
			this.oldSeriesdateTimeColumn.HeaderText = "Date Time";
			this.oldSeriesdateTimeColumn.MappingName = "";
			this.oldSeriesdateTimeColumn.Width = 75;
			// 
			// oldSeriesloadData
			// 
			this.oldSeriesloadData.Format = "";
			this.oldSeriesloadData.FormatInfo = null;
			this.oldSeriesloadData.HeaderText = "Load Value";
			this.oldSeriesloadData.MappingName = "";
			this.oldSeriesloadData.Width = 75;
			// 
			// newSeriesTimeStyle
			// 
			this.newSeriesTimeStyle.DataGrid = this.dgNewSeries;
			this.newSeriesTimeStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.newSeriesDateTimeColumn,
																												  this.newSeriesDataLoadColumn});
			this.newSeriesTimeStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.newSeriesTimeStyle.MappingName = "";
			// 
			// newSeriesDateTimeColumn
			// 
			this.newSeriesDateTimeColumn.Format = "dd/MM/yyyy HH:mm";
			this.newSeriesDateTimeColumn.FormatInfo = null;
			this.newSeriesDateTimeColumn.HeaderText = "Date Time";
			this.newSeriesDateTimeColumn.MappingName = "";
			this.newSeriesDateTimeColumn.Width = 75;
			// 
			// newSeriesDataLoadColumn
			// 
			this.newSeriesDataLoadColumn.Format = "";
			this.newSeriesDataLoadColumn.FormatInfo = null;
			this.newSeriesDataLoadColumn.HeaderText = "Load Value";
			this.newSeriesDataLoadColumn.MappingName = "";
			this.newSeriesDataLoadColumn.Width = 75;
			// 
			// SeriesSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(578, 328);
			this.ControlBox = false;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.btnNewSeries);
			this.Controls.Add(this.btnOldSeries);
			this.Controls.Add(this.dgNewSeries);
			this.Controls.Add(this.dgOldSeries);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SeriesSelector";
			this.Text = "Series Selector";
			((System.ComponentModel.ISupportInitialize)(this.dgOldSeries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgNewSeries)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOldSeries_Click(object sender, System.EventArgs e)
		{
			// Disposing the form also closes it, and the button's DialogResult is OK.
			Dispose();
		}

		private void btnNewSeries_Click(object sender, System.EventArgs e)
		{
			// 2 marks the new series, and the button's OK DialogResult closes the dialog.
			_useOld = 2;
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// -1 marks a cancel. ControlBox is off, so this button is the only way to leave
			// without choosing a series.
			_useOld = -1;
		}

	}
}
