using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// The CSVImportWizard is a meant to provide a means of uploading the contents of any CSV
	/// file to a load profile in deSidePower. It works best when fields can be associated with datetime
	/// and load but also works OK with loads which do not have timestamps.
	/// </summary>
	public class CSVImportWizard : Form
	{
		private System.Windows.Forms.Label lblSelectTimestamp;
		private System.Windows.Forms.Label lblTimestampDate;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label3;
		private System.Data.DataTable Substations;
		private System.Windows.Forms.ComboBox cmbDate;
		private System.Windows.Forms.ComboBox cmbTime;
		private System.Windows.Forms.ComboBox cmbSeries;
		private System.Windows.Forms.Button btnSaveProfile;
		private System.Data.DataTable ImportedData=null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGrid dgSeries;
		private System.Windows.Forms.ComboBox cmbLoadUnits;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkHeader;
		private LoadProfileInput lpi;
		private bool newLoad;

		/// <summary>
		/// The constructor for the CSVImportWizard
		/// </summary>
		/// <param name="FileName">The Absolute File Name.</param>
		/// <param name="load">An instance of LoadProfileInput</param>
		/// <param name="newLoad"> A boolean describiing whether we are using new or old load.</param>
		/// <remarks>
		/// If the load is new, nothing more is done. Otherwise, the existing load's details are displayed
		/// and its units are fixed.
		/// </remarks>
		public CSVImportWizard(string FileName,LoadProfileInput load, bool newLoad)
		{
			InitializeComponent();
			try
			{
				//Read the CSV File into a datatable. Expect no errors if the file is formatted correctly.
				//If the file's header differs from the number of data columns, expect an error.
				ImportedData = CSVImportedLoad.readCSVFile(FileName);
			}
			catch(Exception)
			{
				throw;
			}
			this.lblSelectTimestamp.Text = "The Wizard has scanned the CSV file you provided, and has extablished there are "+this.ImportedData.Columns.Count+
				" fields per row. Here's how the file looks:";
			//Add the possibilities to the combo boxes.
			for(int i=0;i<ImportedData.Columns.Count;i++)
			{
				cmbDate.Items.Add(ImportedData.Columns[i].ColumnName);
				cmbTime.Items.Add(ImportedData.Columns[i].ColumnName);
				cmbSeries.Items.Add(ImportedData.Columns[i].ColumnName);
			}
			// Defaults to "Average KW"; the saved unit code is this index plus one.
			this.cmbLoadUnits.SelectedIndex = 0;
			this.dgSeries.DataSource = this.ImportedData;
			// lpi must be set before displayExistingLoad, which reads lpi.LoadDetails.
			this.lpi = load;
			this.newLoad = newLoad;
			//fill in details as neccessary for loads which already exist.
			if (!newLoad)
				this.displayExistingLoad();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbTime = new System.Windows.Forms.ComboBox();
			this.cmbDate = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblTimestampDate = new System.Windows.Forms.Label();
			this.lblSelectTimestamp = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSaveProfile = new System.Windows.Forms.Button();
			this.cmbSeries = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dgSeries = new System.Windows.Forms.DataGrid();
			this.cmbLoadUnits = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chkHeader = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.dgSeries)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbTime
			// 
			this.cmbTime.Location = new System.Drawing.Point(88, 288);
			this.cmbTime.Name = "cmbTime";
			this.cmbTime.TabIndex = 3;
			this.cmbTime.Size = new System.Drawing.Size(208,21);
			// 
			// cmbDate
			// 
			this.cmbDate.Location = new System.Drawing.Point(88, 256);
			this.cmbDate.Name = "cmbDate";
			this.cmbDate.TabIndex = 2;
			this.cmbDate.Size = new System.Drawing.Size(208,21);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 288);
			this.label1.Name = "label1";
			this.label1.TabIndex = 2;
			this.label1.Text = "Time Field:";
			this.label1.Size = new System.Drawing.Size(64,16);
			// 
			// lblTimestampDate
			// 
			this.lblTimestampDate.Location = new System.Drawing.Point(24, 256);
			this.lblTimestampDate.Name = "lblTimestampDate";
			this.lblTimestampDate.TabIndex = 1;
			this.lblTimestampDate.Text = "Date Field:";
			this.lblTimestampDate.Size = new System.Drawing.Size(64, 24);
			// 
			// lblSelectTimestamp
			// 
			this.lblSelectTimestamp.Location = new System.Drawing.Point(8, 8);
			this.lblSelectTimestamp.Name = "lblSelectTimestamp";
			this.lblSelectTimestamp.TabIndex = 0;
			this.lblSelectTimestamp.Size = new System.Drawing.Size(624, 56);

			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCancel.Location = new System.Drawing.Point(504, 344);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Size = new System.Drawing.Size(96,32);
			// 
			// btnSaveProfile
			// 
			this.btnSaveProfile.Location = new System.Drawing.Point(400, 344);
			this.btnSaveProfile.Name = "btnSaveProfile";
			this.btnSaveProfile.TabIndex = 6;
			this.btnSaveProfile.Text = "Import";
			this.btnSaveProfile.Size = new System.Drawing.Size(96,32);
			this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
			// 
			// cmbSeries
			// 
			this.cmbSeries.Location = new System.Drawing.Point(88, 320);
			this.cmbSeries.Name = "cmbSeries";
			this.cmbSeries.TabIndex = 4;
			this.cmbSeries.Size = new System.Drawing.Size(208,21);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 320);
			this.label3.Name = "label3";
			this.label3.TabIndex = 10;
			this.label3.Text = "Load Field:";
			this.label3.Size = new System.Drawing.Size(80,16);
			//
			// dgSeries
			// 
			this.dgSeries.CaptionVisible = false;
			this.dgSeries.DataMember = "";
			this.dgSeries.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgSeries.Location = new System.Drawing.Point(96, 64);
			this.dgSeries.Name = "dgSeries";
			this.dgSeries.ReadOnly = true;
			this.dgSeries.Size = new System.Drawing.Size(448, 152);
			this.dgSeries.TabIndex = 8;
			this.dgSeries.TabStop = false;
			// 
			// cmbLoadUnits
			// 
			this.cmbLoadUnits.ItemHeight = 13;
			this.cmbLoadUnits.Items.AddRange(new object[] {
															  "Average KW",
															  "Total KWh",
															  "Average MW",
															  "Total MWh"});
			this.cmbLoadUnits.Location = new System.Drawing.Point(160, 352);
			this.cmbLoadUnits.Name = "cmbLoadUnits";
			this.cmbLoadUnits.Size = new System.Drawing.Size(136, 21);
			this.cmbLoadUnits.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 352);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 24);
			this.label2.TabIndex = 8;
			this.label2.Text = "The load is specified in";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(304, 288);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(336, 23);
			this.label4.TabIndex = 17;
			this.label4.Text = "(if this is the same field as for time, please indicate that this is so)";
			// 
			// chkHeader
			// 
			this.chkHeader.Checked = true;
			this.chkHeader.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHeader.Location = new System.Drawing.Point(144, 224);
			this.chkHeader.Name = "chkHeader";
			this.chkHeader.Size = new System.Drawing.Size(368, 24);
			this.chkHeader.TabIndex = 1;
			this.chkHeader.Text = "There is a header row in the file. Please exclude this when importing.";
			// 
			// CSVImportWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(626, 398);
			this.ControlBox = false;
			this.Controls.Add(this.chkHeader);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblSelectTimestamp);
			this.Controls.Add(this.dgSeries);
			this.Controls.Add(this.lblTimestampDate);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbDate);
			this.Controls.Add(this.cmbTime);
			this.Controls.Add(this.cmbSeries);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnSaveProfile);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbLoadUnits);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "CSVImportWizard";
			this.Text = "deSide myLoads - CSV Import Wizard";
			((System.ComponentModel.ISupportInitialize)(this.dgSeries)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// This upload function takes all the inputs from the data, quality checks it and then passes
		/// data to deSideDataAccess for upload to the database.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSaveProfile_Click(object sender, System.EventArgs e)
		{
			//does no fields conflict?
			if (this.cmbSeries.SelectedIndex!=this.cmbDate.SelectedIndex &&
				this.cmbSeries.SelectedIndex!=this.cmbTime.SelectedIndex &&
				this.cmbDate.SelectedIndex!=-1 && this.cmbTime.SelectedIndex!=-1 && this.cmbSeries.SelectedIndex!=-1)
			{
				// The import runs only when date, time and load columns are chosen and the load column
				// differs from both; date and time may share one column.
				int result = -1;
				if (this.newLoad)
				{
					// Units are stored 1-based: Average KW 1, Total KWh 2, Average MW 3, Total MWh
					// 4.
					lpi.LoadDetails.UnitsUsed = this.cmbLoadUnits.SelectedIndex+1;
					lpi.LData = ImportSeries(true);
					//only save when rows were parsed.
					if (lpi.LData!=null)
						result = LoadProfileManager.saveLoadProfile(this.lpi);
				}
				else
				{
					// Conflicts must be resolved first, because resolving them removes rows from
					// ImportedData before ImportSeries reads it; nothing is imported when the user
					// cancels the series selector.
					bool save = true;
					if (!this.newLoad)
						save = manageConflicteddata();
					//set the cursor to wait, the import may be large.
					Cursor.Current = Cursors.WaitCursor;
					LoadData LD = save ? ImportSeries(false) : null;
					//only save when rows were parsed.
					if (LD!=null)
						result = deSideDataAccess.addtoCSVImports(lpi.LoadDetails.LoadId, LD);
					//turn the cursor back to normal (an arrow)
					Cursor.Current = Cursors.Arrow;
					// result stays -1 when nothing was imported, so the message appears only
					// after a save that returned 0.
					if (result==0)
						MessageBox.Show("Saving Load Profile is Complete. The Wizard will now close.");
				}
				base.Dispose();
			}
		}
		/// <summary>
		/// Inclusive, so a timestamp equal to the stored first or last reading counts as a
		/// conflict.
		/// </summary>
		private bool datesConflict(DateTime dt)
		{
				DateTime maxDate = deSideDataAccess.getMaxTimestamp(this.lpi.LoadDetails.LoadId);
				DateTime minDate = deSideDataAccess.getMinTimestamp(this.lpi.LoadDetails.LoadId);
				if (dt<=maxDate && dt>=minDate)
					return true;
			return false;
		}

		private void saveNewLoadProfile()
		{
		}

		/// <summary>
		/// Uses the cmbSeries, cmbDate and cmbTime fields and makes a LoadData object to pass
		/// on to the LoadProfileManager.
		/// </summary>
		/// <returns>A LoadData Object containing the Imported Data, in the right format.
		/// This may be null if anything goes wrong.</returns>
		private LoadData ImportSeries(bool newLoad)
		{
			//First, parse the CSV file and add the values to the relevant load.
			LoadData LData = new LoadData();
			// When chkHeader is checked, row 0 holds the header and is skipped.
			int startRow=0;
			if (this.chkHeader.Checked)
				startRow=1;

			for (int currentRow = startRow;currentRow<this.ImportedData.Rows.Count;currentRow++)
			{
				DataRow NewRow = LData.Tables[0].NewRow();
				DateTime dt = this.createDateTime(currentRow);
				// One reading off the hour or half hour, such as 10:15, rejects the whole file and
				// nothing is imported; seconds are not checked.
				if (dt.Minute!=0 && dt.Minute!=30)
				{
					// the data wasn't a mix of x:30 or x:00..can't upload it!
					MessageBox.Show("The Wizard has detected your data is not on half hour alotments. Please make sure your load has timestamps which are a mix of on the half hour (x:30) or on the hour (x:00).","Data not in half hour alotments", MessageBoxButtons.OK);
					return null;
				}
				NewRow[0] = dt;
				try
				{
					// A load value that cannot be converted is stored as 0 rather than stopping
					// the import.
					NewRow[1] = Convert.ToDouble(this.ImportedData.Rows[currentRow][this.cmbSeries.SelectedIndex]);
				}
				catch(Exception)
				{
					//OK, something funky happened here, like they entered an incorrect value? set to zero.
					NewRow[1] = 0;
				}
				//add the new row to the Load Data.
				LData.Tables[0].Rows.Add(NewRow);
			}
			return LData;
		}
		/// <summary>
		/// A function which fills in the blanks where a load is already being displayed
		/// </summary>
		private void displayExistingLoad()
		{
			//disable unit changes for existing loads
			this.cmbLoadUnits.SelectedIndex = lpi.LoadDetails.UnitsUsed-1;
			// Units stay locked so that added readings use the units of the stored profile.
			this.cmbLoadUnits.Enabled = false;
			this.lblSelectTimestamp.Text = "You are adding to the Load Profile " + this.lpi.LoadDetails.LoadId +
				" The Wizard has scanned the CSV file you provided, and has extablished there are "+
				this.ImportedData.Columns.Count+
				" fields, please select the fields which are related to timestamps, and then use the section below to select series you wish to save it will be added to the Load Profile.";
		}
		/// <summary>
		/// Creates a DateTime based on the date and time specified for the data in rows of the imported CSV.
		/// </summary>
		/// <param name="row">An int</param>
		/// <returns></returns>
		private DateTime createDateTime(int row)
		{
			// With one shared column, its value is parsed as the full timestamp. Otherwise the day
			// comes from the date column and the hour and minute from the time column, with
			// seconds dropped: date 1 Feb plus time 13:30:45 gives 1 Feb 13:30. A value that
			// cannot be parsed throws.
			DateTime dt = new DateTime();
			DateTime newTime = new DateTime();
			DateTime result = new DateTime();
			if (this.cmbDate.SelectedIndex==this.cmbTime.SelectedIndex)
			{

				dt = Convert.ToDateTime(this.ImportedData.Rows[row][this.cmbDate.SelectedIndex]);
				result = dt;
			}
			else
			{

				dt = Convert.ToDateTime(this.ImportedData.Rows[row][this.cmbDate.SelectedIndex]);
				newTime = Convert.ToDateTime(this.ImportedData.Rows[row][this.cmbTime.SelectedIndex]);
				dt.AddMinutes(15);
				result = new DateTime(dt.Year,dt.Month,dt.Day,newTime.Hour,newTime.Minute,0,0);
				Console.WriteLine(DateTime.ParseExact(result.ToString("dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), "dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture));
			}
			return result;
		}
		/// <summary>
		/// If any dates in the imported load conflict with existing data, then we have to provide
		/// a mechanism to deal with data that conflicts.
		/// </summary>
		/// <returns></returns>
		private bool manageConflicteddata()
		{
			int rowIndex=0;
			if (this.chkHeader.Checked)
				rowIndex=1;
			// Rows are taken to be in time order, so the first and last data rows bound the
			// imported period.
			DateTime minLoad = this.createDateTime(rowIndex);
			DateTime maxLoad = this.createDateTime(this.ImportedData.Rows.Count-1);
			//bit of a funny one, because we must assume the data is monotnic, see if we can locate
			//the range for the current date/time entries.
			DateTime minDate;
			DateTime maxDate;
			DataTable conflictingData = this.createNewConflictingDataTable();
			conflictingData.TableName = "ConflictingData";
			// The first row is checked first; the last row is checked only when the first does not
			// overlap stored data.
			if (datesConflict(minLoad))
			{
				//the minimum of today's new data is conflicting with the first chnk of old
				LoadProfileInput lpiConflict = LoadProfileManager.fillLoadData(this.lpi.LoadDetails.LoadId,minLoad, maxLoad,false);
				// The first and last stored rows in the import's period bound the test below.
				minDate = Convert.ToDateTime(lpiConflict.LData.Tables[0].Rows[0][0]);
				maxDate = Convert.ToDateTime(lpiConflict.LData.Tables[0].Rows[lpiConflict.LData.Tables[0].Rows.Count-1][0]);
				for(int i=rowIndex;i<ImportedData.Rows.Count;i++)
				{
					// Rows at or after the first stored reading, or at or before the last, go to
					// conflictingData for the user to review; the rest are removed from the import.
					if (createDateTime(i)>=minDate || createDateTime(i)<=maxDate)
					{
						DataRow conflictingRow = conflictingData.NewRow();
						conflictingRow[0] = createDateTime(i).ToString("dd/MM/yyyy HH:mm");
						conflictingRow[1] = ImportedData.Rows[i][this.cmbSeries.SelectedIndex];
						conflictingData.Rows.Add(conflictingRow);
					}
					else
					{
						// The index steps back because RemoveAt shifts the next row into slot i.
						this.ImportedData.Rows.RemoveAt(i);
						i--;
					}
				}
				//we indeed don't need to take the extra line of the file in case there was a header specified
				if (this.chkHeader.Checked)
					this.ImportedData.Rows.RemoveAt(0);
				// The header row is gone now, so ImportSeries must not skip row 0 again.
				this.chkHeader.Checked = false;
				// The later-overlap branch passes the two bounds in reverse order with the flag
				// set to true.
				SeriesSelector ss = new SeriesSelector(lpi.LoadDetails.LoadId,conflictingData,minLoad,maxLoad,false,lpiConflict.LData.Tables[0]);
				ss.ShowDialog();
				if (ss.DialogResult != DialogResult.Cancel)
				{
					// A choice of 2 deletes the stored readings in the import's period so the new
					// readings replace them; any other accepted choice removes the imported rows
					// inside the stored range.
					if (ss.useOldSeries==2)
						deSideDataAccess.deleteSelectedCSVValues(lpi.LoadDetails.LoadId,minLoad,maxLoad);
					else
						deleteImportedData();
					return true;
				}
			}
			else if (datesConflict(maxLoad))
			{
				LoadProfileInput lpiConflict = LoadProfileManager.fillLoadData(this.lpi.LoadDetails.LoadId,minLoad, maxLoad,true);
				minDate = Convert.ToDateTime(lpiConflict.LData.Tables[0].Rows[lpiConflict.LData.Tables[0].Rows.Count-1][0]);
				maxDate = Convert.ToDateTime(lpiConflict.LData.Tables[0].Rows[0][0]);
				for(int i=rowIndex;i<ImportedData.Rows.Count;i++)
				{
					if (createDateTime(i)>=minDate || createDateTime(i)<=maxDate)
					{
						DataRow conflictingRow = conflictingData.NewRow();
						conflictingRow[0] = createDateTime(i);
						conflictingRow[1] = ImportedData.Rows[i][this.cmbSeries.SelectedIndex];
						conflictingData.Rows.Add(conflictingRow);
					}
					else
					{
						this.ImportedData.Rows.RemoveAt(i);
						i--;
					}
				}
				if (this.chkHeader.Checked)
					this.ImportedData.Rows.RemoveAt(0);
				this.chkHeader.Checked = false;
				SeriesSelector ss = new SeriesSelector(lpi.LoadDetails.LoadId,conflictingData,maxLoad,minLoad,true,lpiConflict.LData.Tables[0]);
				ss.ShowDialog();
				if (ss.DialogResult != DialogResult.Cancel)
				{
					if (ss.useOldSeries==2)
						deSideDataAccess.deleteSelectedCSVValues(lpi.LoadDetails.LoadId,maxLoad,minLoad);
					else
						deleteImportedData();
					return true;
				}
			}
			else
				return true;
			// False when the user cancels the selector.
			return false;
		}
		/// <summary>
		/// A datatable of conflicting data which we can add the the existing imported data.
		/// </summary>
		/// <returns></returns>
		public DataTable createNewConflictingDataTable()
		{
			//the structure of this conflicting data table is supposed to be identical to 
			//the load datatable in format: data[0] is datetime, data[1] is load.
			DataTable conflictingData = new DataTable();
			// Columns created without a type hold strings, so both the timestamp and the load
			// value are stored as text.
			DataColumn dc1 = new DataColumn("Date/Time");
			DataColumn dc2 = new DataColumn("LoadValues");
			conflictingData.Columns.Add(dc1);
			conflictingData.Columns.Add(dc2);
			return conflictingData;
		}
		/// <summary>
		/// A function which deletes all imported data which conflicts with existing data.
		/// </summary>
		private void deleteImportedData()
		{
			DateTime minDate = deSideDataAccess.getMinTimestamp(this.lpi.LoadDetails.LoadId);
			DateTime maxDate = deSideDataAccess.getMaxTimestamp(this.lpi.LoadDetails.LoadId);
			// Rows within the stored minimum and maximum, both inclusive, are removed; the index
			// steps back after each removal so no row is skipped.
			for(int i=0;i<ImportedData.Rows.Count;i++)
			{
				DateTime dtThis = createDateTime(i);
				if (dtThis>=minDate && dtThis<=maxDate)
				{
					//remove the rows which lie within the existing data's range.
					this.ImportedData.Rows.RemoveAt(i);
					i--;
				}
			}
		}
	}
}
