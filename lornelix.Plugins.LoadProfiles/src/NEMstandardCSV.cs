using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;



namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Wizard form for one NEM12 CSV file. Each row of the Meta_Data table describes one series,
	/// and the combo box keeps the same row order, so SelectedIndex is used as the Meta_Data row
	/// index throughout.
	/// </summary>
	public class NEMStandardCSV : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dgNEMSeries;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label lblInfomation;
		private DataSet CSVData;
		private System.Windows.Forms.ComboBox cmbSeries;
		private LoadProfileInput load;
		private bool newLoad;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public NEMStandardCSV(LoadProfileInput lpi,bool isNewLoad)
		{
			
			newLoad=isNewLoad;

			InitializeComponent();
			
			if (isNewLoad)
			{
				try
				{
					CSVData = CSVImportedLoad.readNEM12CSVFile(lpi.CSVFilename);
				}
				catch			
				{			
					// Rethrows unchanged, so a read error aborts construction and no wizard is
					// shown.
					throw;
				}			

				if (CSVData == null)
				{
					lblInfomation.Text = "The file you have supplied is not in the NEM12 format, " +
						"please close the wizard, select another file and try again.";
					cmbSeries.Enabled = false;
				}
				else
				{
					lblInfomation.Text = "The CSV Wizard has scanned your file and has discovered " +
						"that there are " +					
						(this.CSVData.Tables.Count-1) +
						" 30 minute interval series in the file. " +
						"Please select the series you wish to save. " +
						"The Wizard has obtained all the other required infomation " +
						"to save you load from the file.";				
				
				}
			}
			else
			{
				try
				{
					CSVData = CSVImportedLoad.readNEM12CSVFile(lpi.CSVFilename,lpi);
				}
				catch			
				{			
					throw;
				}							

				if (CSVData != null)
				{
					lblInfomation.Text = "The CSV Wizard has scanned your file and has discovered " +
						"that there are " +					
						(this.CSVData.Tables.Count-1) +
						" 30 minute interval series in the file, " +
						"which contain readings in the same unit of " +
						"measurement of the load you wish to add to. " +
						"Please select the series you wish to save. " +
						"The Wizard has obtained all the other required infomation " +
						"to save you load from the file.";				
				}
				
				if (CSVData == null)
				{
					lblInfomation.Text = "The file you have supplied is not in the NEM12 format, " +
						"please close the wizard, select another file and try again.";
					cmbSeries.Enabled = false;
				}

			}

			

			if (this.CSVData!=null)
			{
				// Meta_Data columns are used as 0 table name, 1 series name, 2 units and 3
				// interval minutes.
				for(int c = 0;c < this.CSVData.Tables["Meta_Data"].Rows.Count;c++)
				{
					this.cmbSeries.Items.Add("Name: " + 
						this.CSVData.Tables["Meta_Data"].Rows[c][1] +
						", " +
						this.CSVData.Tables["Meta_Data"].Rows[c][2] +
						" Units at " +
						this.CSVData.Tables["Meta_Data"].Rows[c][3] +
						" Minute Intervals");
				}
			}

			this.load = lpi;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.cmbSeries = new System.Windows.Forms.ComboBox();
			this.dgNEMSeries = new System.Windows.Forms.DataGrid();
			this.btnSave = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lblInfomation = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgNEMSeries)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbSeries
			// 
			this.cmbSeries.Location = new System.Drawing.Point(24, 136);
			this.cmbSeries.Name = "cmbSeries";
			this.cmbSeries.Size = new System.Drawing.Size(176, 21);
			this.cmbSeries.TabIndex = 0;
			this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
			// 
			// dgNEMSeries
			// 
			this.dgNEMSeries.DataMember = "";
			this.dgNEMSeries.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgNEMSeries.Location = new System.Drawing.Point(24, 168);
			this.dgNEMSeries.Name = "dgNEMSeries";
			this.dgNEMSeries.ReadOnly = true;
			this.dgNEMSeries.Size = new System.Drawing.Size(280, 240);
			this.dgNEMSeries.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(216, 128);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 32);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save Series";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "Series";
			// 
			// lblInfomation
			// 
			this.lblInfomation.Location = new System.Drawing.Point(24, 8);
			this.lblInfomation.Name = "lblInfomation";
			this.lblInfomation.Size = new System.Drawing.Size(280, 96);
			this.lblInfomation.TabIndex = 6;
			// 
			// NEMStandardCSV
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(328, 438);
			this.Controls.Add(this.lblInfomation);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.dgNEMSeries);
			this.Controls.Add(this.cmbSeries);
			this.Name = "NEMStandardCSV";
			this.Text = "NEM12 Standard CSV Import Wizard";
			((System.ComponentModel.ISupportInitialize)(this.dgNEMSeries)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void cmbSeries_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string tablename = this.CSVData.Tables["Meta_Data"].Rows[cmbSeries.SelectedIndex][0].ToString();

			this.dgNEMSeries.DataSource = this.CSVData.Tables[tablename];
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			int ret = -1;
			
			// With no series selected, ret stays -1 and the failure message is shown.
			if (cmbSeries.SelectedIndex != -1)
			{
				if (newLoad)
				{
					load.LData = ImportSeries();
					load.LoadDetails.UnitsUsed = getUnits();

					ret = LoadProfileManager.saveLoadProfile(load);
				}
				else
				{
					if (manageConflicteddata())
					{

						Cursor.Current = Cursors.WaitCursor;

						LoadData ld = ImportSeries();

						if (ld!=null)
						{
							ret = deSideDataAccess.addtoCSVImports(load.LoadDetails.LoadId,ld);
						}

						Cursor.Current = Cursors.Arrow;
					}
				}
			}


			// Both saveLoadProfile and addtoCSVImports are treated as successful only when they
			// return 0.
			if (ret==0)
			{
				MessageBox.Show("Saving Load Profile is Complete. The Wizard will now close.");
			}
			else
			{
				MessageBox.Show("Your Load Profile has not been saved. The Wizard will now " +
					"close");
			}

			// The wizard closes whatever the outcome.
			this.Dispose();
		}

		/// <summary>
		/// This functions converts the data in a individual table (ie excludes
		/// the preceeding records from a NEM12 style CSV) and inserts into a 
		/// LoadData format dataset, which can then be saved.
		/// </summary>
		private LoadData ImportSeries()
		{
			LoadData ld = new LoadData();

			string tablename = this.CSVData.Tables["Meta_Data"].Rows[cmbSeries.SelectedIndex][0].ToString();
	
			// Only the first two columns, timestamp and value, are copied.
			for (int j = 0;j<this.CSVData.Tables[tablename].Rows.Count;j++)
			{
				DataRow dr = ld.Tables[0].NewRow();
				dr[0]=this.CSVData.Tables[tablename].Rows[j][0];
				dr[1]=this.CSVData.Tables[tablename].Rows[j][1];
				ld.Tables[0].Rows.Add(dr);
			}

			return ld;

		}

		/// <summary>
		/// Maps the unit text case-insensitively, so "kWh" becomes "KWH" and returns 1.
		/// Unrecognised text returns 0.
		/// </summary>
		public int getUnits()
		{
			string u = Convert.ToString(this.CSVData.Tables["Meta_Data"].Rows[cmbSeries.SelectedIndex][2]);
			u = u.ToUpper();

			switch (u)
			{
				case "KWH":
					return 1;
				case "KW":
					return 2;
				case "MWH":
					return 3;
				case "MW":
					return 4;
			}

			return 0;
	
		}

		/// <summary>
		/// This controls the functionality when new CSV data is trying to be added to a load where 
		/// data already exists.
		/// It will trim the end/beginning of the input that doesnt conflict with the data already present
		/// in the load.
		/// Then it will spawn a seriesselector input 
		/// to ask the user which data takes priority.
		/// Then it will action the query (par to the bottom).
		/// Because of the conflicts that can arise when matching 2 dataloads, it will only save the first stream
		/// of data to the load, if there are any breaks. 
		/// </summary>
		/// <returns> true if save should continue and false if save should be aborted</returns>
		private bool manageConflicteddata()
		{
			string tablename = this.CSVData.Tables["Meta_Data"].Rows[cmbSeries.SelectedIndex][0].ToString();

			// This assumes the series rows are in time order. An empty series table makes the
			// index lookup throw.
			DateTime minCSV = Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[0][0]);
			DateTime maxCSV = Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[this.CSVData.Tables[tablename].Rows.Count-1][0]);

			DateTime tempMin = new DateTime();
			DateTime tempMax = new DateTime();


            DataTable dt = this.createNewConflictingDataTable();
            dt.TableName = "ConflictingData";

			// Only the two end timestamps are tested. If neither lies inside the stored range, the
			// method returns true and btnSave_Click adds the whole series.
			if (this.datesConflict(minCSV))
			{
				LoadProfileInput lpi = LoadProfileManager.fillLoadData(load.LoadDetails.LoadId,minCSV,maxCSV,false);

				tempMin = Convert.ToDateTime(lpi.LData.Tables[0].Rows[0][0]);
				tempMax = Convert.ToDateTime(lpi.LData.Tables[0].Rows[lpi.LData.Tables[0].Rows.Count-1][0]);

				for (int i = 0; i < this.CSVData.Tables[tablename].Rows.Count; i++)
				{
					if ( (Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[i][0]) < tempMin ) 
						|| Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[i][0]) > tempMax)
					{
						// Removing the row shifts the rest up, so i is stepped back to avoid
						// skipping the row that moves into slot i. Trimmed rows leave CSVData
						// itself, so ImportSeries later copies only what remains.
						this.CSVData.Tables[tablename].Rows.RemoveAt(i);
						i--;


					}
					else
					{
						DataRow dr = dt.NewRow();
						// The conflict table has untyped columns, so the timestamp is stored as
						// text.
						dr[0]=Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[i][0]).ToString("dd/MM/yyyy HH:mm");
						dr[1]=this.CSVData.Tables[tablename].Rows[i][1];
						dt.Rows.Add(dr);
					}


				}


                SeriesSelector ss = new SeriesSelector(load.LoadDetails.LoadId, dt, minCSV, maxCSV, false, lpi.LData.Tables[0]);

				ss.ShowDialog();

				// On Cancel, control falls through to return false and nothing is added.
				if (ss.DialogResult != DialogResult.Cancel)
				{
					// When useOldSeries is 2, stored values between the CSV bounds are deleted so
					// the CSV rows replace them. Otherwise the CSV rows inside the stored range
					// are removed and the stored readings stay.
					if (ss.useOldSeries==2)
					{
						deSideDataAccess.deleteSelectedCSVValues(load.LoadDetails.LoadId,
							minCSV,
							maxCSV);
					}
					else
					{
						deleteImportedData();						
					}

					return true;


				}

			}
			else if (this.datesConflict(maxCSV))
			{
				LoadProfileInput lpi = LoadProfileManager.fillLoadData(load.LoadDetails.LoadId,minCSV,maxCSV,true);

				// With the last argument true, the stored rows are read latest first, so the
				// minimum comes from the last row and the maximum from the first.
				tempMin = Convert.ToDateTime(lpi.LData.Tables[0].Rows[lpi.LData.Tables[0].Rows.Count-1][0]);
				tempMax = Convert.ToDateTime(lpi.LData.Tables[0].Rows[0][0]);

				for (int i = 0; i < this.CSVData.Tables[tablename].Rows.Count; i++)
				{
					if ( (Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[i][0]) < tempMin ) 
						|| Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[i][0]) > tempMax)
					{
						this.CSVData.Tables[tablename].Rows.RemoveAt(i);
						i--;

					}
					else
					{
						DataRow dr = dt.NewRow();
						dr[0]=Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[i][0]).ToString("dd/MM/yyyy HH:mm");
						dr[1]=this.CSVData.Tables[tablename].Rows[i][1];
						dt.Rows.Add(dr);
					}

				}

                // The bounds are passed as max then min, matching the latest-first order requested
                // with true.
                SeriesSelector ss = new SeriesSelector(load.LoadDetails.LoadId, dt, maxCSV, minCSV, true, lpi.LData.Tables[0]);

				ss.ShowDialog();

				if (ss.DialogResult != DialogResult.Cancel)
				{
					if (ss.useOldSeries==2)
					{
						deSideDataAccess.deleteSelectedCSVValues(load.LoadDetails.LoadId,
							maxCSV,
							minCSV);
					}
					else
					{
						deleteImportedData();						

					}

					return true;
				}
			
			}
			else
				return true;
			
			return false;



		}

		public DataTable createNewConflictingDataTable()
		{
			DataTable dt = new DataTable();

			DataColumn dc1 = new DataColumn("Date/Time");
			DataColumn dc2 = new DataColumn("LoadValues");

			dt.Columns.Add(dc1);
			dt.Columns.Add(dc2);

			return dt;
		}

		/// <summary>
		/// This functions deletes all the data from the CSV series which is in the range of the updated
		/// data. This is done because the Series chooser chose the old data 
		/// </summary>
		private void deleteImportedData()
		{
			string tablename = this.CSVData.Tables["Meta_Data"].Rows[cmbSeries.SelectedIndex][0].ToString();

			DateTime oldmindate = deSideDataAccess.getMinTimestamp(load.LoadDetails.LoadId);
			DateTime oldmaxdate = deSideDataAccess.getMaxTimestamp(load.LoadDetails.LoadId);
						
			for (int i = 0; i< this.CSVData.Tables[tablename].Rows.Count; i++)
			{
				DateTime csvTime = Convert.ToDateTime(this.CSVData.Tables[tablename].Rows[i][0]);
				// Both bounds are inclusive, so CSV rows on the first or last stored timestamp are
				// also dropped.
				if (csvTime >= oldmindate && csvTime <= oldmaxdate)
				{
					this.CSVData.Tables[tablename].Rows.RemoveAt(i);
					i--;
				}
			}
		}

		/// <summary>
		/// This function returns if the date passed in has a value in the database or not.
		/// </summary>
		private bool datesConflict(DateTime dt)
		{
			DateTime maxvalue = deSideDataAccess.getMaxTimestamp(load.LoadDetails.LoadId);
			DateTime minvalue = deSideDataAccess.getMinTimestamp(load.LoadDetails.LoadId);

			// The stored range is inclusive at both ends.
			if (dt <= maxvalue && dt >= minvalue)
				return true;

			return false;
		}
	}
}
