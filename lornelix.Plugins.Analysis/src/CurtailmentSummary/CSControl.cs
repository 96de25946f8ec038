using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.CurtailmentSummary
{
	/// <summary>
	/// Summary description for CSControl.
	/// </summary>
	public class CSControl : AnalyserControl
	{
		#region member_variables
		private System.Windows.Forms.DateTimePicker endDateTimePicker;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private System.Windows.Forms.ListBox loadListBox;
		private System.Windows.Forms.NumericUpDown maxHoursCurtailedUpDown;
		
		//Required designer variable.
		private System.ComponentModel.IContainer components;

		//The query fragments
		private StringQueryFragment sFrag1, sFrag2, sFrag3, sFrag4, sFrag5;
		private ListBoxQueryFragment loadFrag;
		private DateTimePickerQueryFragment startFrag, endFrag;
		private QueryTextBox theQueryTextBox;
		private NumericUpDownQueryFragment maxHoursFrag;

		//The FragmentLists used to cache different types of query contents.
		private FragmentList errorFrags;
		private FragmentList goodFrags;
		private StringQueryFragment errorFrag;
		#endregion member_variables
		public CSControl() : base()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			//Add any constructor code after InitializeComponent call
			endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			loadListBox = new System.Windows.Forms.ListBox();
			maxHoursCurtailedUpDown = new System.Windows.Forms.NumericUpDown();
			// 
			// endDateTimePicker
			// 
			this.endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.endDateTimePicker.Location = new System.Drawing.Point(216, 56);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(136, 20);
			this.endDateTimePicker.TabIndex = 35;
			// 
			// startDateTimePicker
			// 
			this.startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.startDateTimePicker.Location = new System.Drawing.Point(56, 56);
			this.startDateTimePicker.Name = "startDateTimePicker";
			this.startDateTimePicker.Size = new System.Drawing.Size(136, 20);
			this.startDateTimePicker.TabIndex = 34;
			// 
			// loadListBox
			// 
			this.loadListBox.Location = new System.Drawing.Point(176, 32);
			this.loadListBox.Name = "loadListBox";
			this.loadListBox.Size = new System.Drawing.Size(120, 60);
			this.loadListBox.TabIndex = 33;
			// 
			// maxHoursCurtailedUpDown
			// 
			this.maxHoursCurtailedUpDown.DecimalPlaces = 1;
			// The int array {5,0,0,65536} is decimal 0.5, because the 65536 puts a scale of 1 in
			// bits 16 to 23. The Minimum uses the same value.
			this.maxHoursCurtailedUpDown.Increment = new System.Decimal(new int[] {
																					  5,
																					  0,
																					  0,
																					  65536});
			this.maxHoursCurtailedUpDown.Location = new System.Drawing.Point(288, 80);
			// All low bits set with scale 0 is decimal.MaxValue, so the control sets no upper
			// limit. LostFocus caps the value at the length of the period instead.
			this.maxHoursCurtailedUpDown.Maximum = new System.Decimal(new int[] {
																					-1,
																					-1,
																					-1,
																					0});
			this.maxHoursCurtailedUpDown.Minimum = new System.Decimal(new int[] {
																					5,
																					0,
																					0,
																					65536});
			this.maxHoursCurtailedUpDown.Name = "maxHoursCurtailedUpDown";
			this.maxHoursCurtailedUpDown.Size = new System.Drawing.Size(88, 20);
			this.maxHoursCurtailedUpDown.TabIndex = 42;
			this.maxHoursCurtailedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maxHoursCurtailedUpDown.Increment = new System.Decimal(new int[] {
																					  5,
																					  0,
																					  0,
																					  65536});
			// Rounding and capping happen only when focus leaves the control. A value typed in and
			// read without a focus change reaches GetInput as it stands.
			this.maxHoursCurtailedUpDown.LostFocus += new EventHandler(maxHoursCurtailedUpDown_LostFocus);
			//These fragments will be used by healthy queries
			sFrag1 = new StringQueryFragment("Show me a summary of curtailment from");
			sFrag2 = new StringQueryFragment("to");
			sFrag3 = new StringQueryFragment("using load");
			sFrag4 = new StringQueryFragment("up to a maximum of");
			sFrag5 = new StringQueryFragment("hours.");

			loadFrag = new ListBoxQueryFragment(loadListBox);
			startFrag = new DateTimePickerQueryFragment(startDateTimePicker);
			endFrag = new DateTimePickerQueryFragment(endDateTimePicker);
			maxHoursFrag = new NumericUpDownQueryFragment(maxHoursCurtailedUpDown);

			//Put the healthy query fragments into the healthy query text box.
			this.theQueryTextBox.AddFragment(sFrag1);
			this.theQueryTextBox.AddFragment(startFrag);
			this.theQueryTextBox.AddFragment(sFrag2);
			this.theQueryTextBox.AddFragment(endFrag);
			this.theQueryTextBox.AddFragment(sFrag3);
			this.theQueryTextBox.AddFragment(loadFrag);
			this.theQueryTextBox.AddFragment(sFrag4);
			this.theQueryTextBox.AddFragment(maxHoursFrag);
			this.theQueryTextBox.AddFragment(sFrag5);

			// goodFrags holds the same list object as the text box, so setTheQueryTextBoxContents
			// can put back the full query later.
			goodFrags = this.theQueryTextBox.Fragments;
			errorFrags = new FragmentList();
			errorFrag = new StringQueryFragment("Please define one or more loads using the Tools menu.");
			errorFrags.Add(errorFrag);

			loadListBox.SelectedIndexChanged += new EventHandler(loadListBox_SelectedIndexChanged);
			//Load the list of loads for the loadListBox
			this.loadListBox.DataSource = LoadProfileManager.readAllLoadDetails();
			LoadProfileManager.Changed += new LoadListChangedEventHandler(this.Loads_Changed);

			//Set up the inputForm widgets to have sensible values.
			this.ResetInputForm();
		}

		#region public_methods
		public override void FillInputForm(AnalysisInput ai)
		{
			CSInput eai = (CSInput)ai;

			// DataSource must be an ArrayList of LoadProfileInput for this cast. The loop checks
			// every entry, so with duplicate LoadIds the last match stays selected, and with no
			// match the current selection is left alone.
			for(int i = 0; i < ((System.Collections.ArrayList)this.loadListBox.DataSource).Count; i++)
			{
				if(eai.Load.LoadDetails.LoadId
					==
					((LoadProfileInput)((System.Collections.ArrayList)this.loadListBox.DataSource)[i]).LoadDetails.LoadId)
				{
					this.loadListBox.SelectedIndex = i;
				}
			}
			this.startDateTimePicker.Value = eai.StartDate;
			this.endDateTimePicker.Value = eai.EndDate;
			this.maxHoursCurtailedUpDown.Value = eai.MaxHoursCurtailed;
		}

		public override void ResetInputForm()
		{

			// The full query, or the request to define loads while there are none, is put back
			// before anything else.
			this.setTheQueryTextBoxContents();
			DateTime now = DateTime.Today;
			
			//Set the first load in the list box to the selected item.
			DateTime minDate, maxDate;
			if(this.loadListBox.Items.Count > 0)
			{
				this.loadListBox.SelectedIndex = 0;
				// For CSV loads the dates come from the stored data, not from today.
				if(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.loadType == LoadDetailsInput.TypeOfLoads.CSVImport)
				{
					minDate = deSideDataAccess.getMinTimestamp(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId);
					maxDate = deSideDataAccess.getMaxTimestamp(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId);
					// A span longer than one day is cut to the last day of data. For example, data
					// from the 1st to the 10th gives a range from the 9th to the 10th.
					if(maxDate.Subtract(minDate) > new TimeSpan(1, 0, 0, 0))
					{
						minDate = maxDate.AddDays(-1);
					}

					this.startDateTimePicker.Value = minDate;
					this.endDateTimePicker.Value = maxDate;
				} else
				{
					this.startDateTimePicker.Value = now;
					this.endDateTimePicker.Value = now.AddDays(1);
				}
				//Get the DataTable for this load
				LoadProfileManager.fillLoadData(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId, this.startDateTimePicker.Value, this.endDateTimePicker.Value, true);
			} else
			{
				this.startDateTimePicker.Value = now;
				this.endDateTimePicker.Value = now.AddDays(1);
			}

			TimeSpan ts = this.endDateTimePicker.Value.Subtract(this.startDateTimePicker.Value);
			// The default is 1% of the period in hours, rounded up. For example, 24 hours gives
			// 0.24, which becomes 1. A range of 240 hours gives 3, and no range at all 0.5.
			this.maxHoursCurtailedUpDown.Value = Math.Max((decimal)Math.Ceiling(ts.TotalHours*0.01), this.maxHoursCurtailedUpDown.Minimum) ; //1% curtailment
 		}
		public override AnalysisInput GetInput()
		{
			DateTime startDate = this.startDateTimePicker.Value;
			DateTime endDate = this.endDateTimePicker.Value;
			decimal maxHoursCurtailed = this.maxHoursCurtailedUpDown.Value;

			LoadProfileInput loadProfile=null;
			if (this.loadListBox.Items.Count > 0)
			{
				// SelectedItem is assumed to be set whenever the list is not empty. ResetInputForm
				// and FillInputForm set it.
				if(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.loadType == LoadDetailsInput.TypeOfLoads.CSVImport)
				{
					
					//Check that the CSV data the user has selected has data for the date range they are trying to do analysis for.
					if(LoadProfileManager.dateRangeCorrect(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId, startDate, endDate))
					{

						loadProfile = LoadProfileManager.fillLoadData(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId, startDate, endDate, true, ((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.UnitsUsed);
				
						//Set the primary key on the loaded datatable
						if(loadProfile != null)
							loadProfile.LData.Tables[0].PrimaryKey = new DataColumn[] {loadProfile.LData.Tables[0].Columns[0]};
					} else
					{
						throw new Exception("You have Selected a CSV Load which does not have data for the date range selected. "
							+ "The CSV Load you have selected has a date range between "
							+ deSideDataAccess.getMinTimestamp(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId)
							+ " and " + deSideDataAccess.getMaxTimestamp(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId)
							+". Please change the dates on the Analysis query and try again.");
					}
				} else
				{
					//Get the load profile
					loadProfile = LoadProfileManager.fillLoadData(((LoadProfileInput) this.loadListBox.SelectedItem).LoadDetails.LoadId);
				}
			}
			// loadProfile stays null when the list box is empty or the selected load is no longer
			// stored.
			if(loadProfile != null)
				{
			
					return new CSInput(startDate, endDate, loadProfile, maxHoursCurtailed, true);
				}else
				{
					throw new Exception("There are no loads in the database. Please go to the 'myLoads' tab and enter load information.");
				}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				LoadProfileManager.Changed -= new LoadListChangedEventHandler(this.Loads_Changed);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion public_methods
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.theQueryTextBox = new QueryTextBox();
			this.SuspendLayout();
			// 
			// theQueryTextBox
			// 
			this.theQueryTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.theQueryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.theQueryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.theQueryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.theQueryTextBox.LinkColor = System.Drawing.Color.Blue;
			this.theQueryTextBox.LinkFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.theQueryTextBox.Location = new System.Drawing.Point(0, 0);
			this.theQueryTextBox.Name = "theQueryTextBox";
			this.theQueryTextBox.Size = new System.Drawing.Size(432, 112);
			this.theQueryTextBox.TabIndex = 43;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// CSControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "ECPControl";
			this.Size = new System.Drawing.Size(432, 112);
			this.ResumeLayout(false);

		}
		#endregion
		#region private_methods
			private void setTheQueryTextBoxContents()
			{
				this.theQueryTextBox.Fragments = this.loadListBox.Items.Count > 0 ? this.goodFrags : this.errorFrags;
			}
		#endregion private_methods
		#region event_methods
		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			e.Fragment.Popup(e.Location);
		}
		private void loadListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lornelix.Plugins.LoadProfiles.Load selectedLoad = LoadProfilesData.buildLoad(this.loadListBox.SelectedIndex);
		}
		//Reloads the loadListBox
		private void Loads_Changed(LoadListEventArgs e)
		{
			// The data source is swapped for an empty list first so the list box rebinds even if
			// currentLoads is the same object as before.
			this.loadListBox.DataSource = new System.Collections.ArrayList();
			this.loadListBox.DataSource = LoadProfileManager.currentLoads;
			this.setTheQueryTextBoxContents();
		}

		/// <summary>
		/// Maximum time curtailed is a multiple of .5. Catch if a user has entered say 1.3 and change it to 1.0
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void maxHoursCurtailedUpDown_LostFocus(object sender, EventArgs e)
		{
			decimal maxHours = maxHoursCurtailedUpDown.Value;
			// The value is rounded down to a multiple of 0.5. For example, 1.3 becomes 1.0 and 2.7
			// becomes 2.5.
			maxHours = (decimal)(Math.Floor((double)(maxHours/(decimal)0.5))   *0.5);
			//Check maxHours isnt greater than the time period selected.
			TimeSpan ts = endDateTimePicker.Value.Subtract(startDateTimePicker.Value);
			// The value may not exceed the hours between start and end. A 6-hour range caps a
			// value of 8 at 6; a range under the 0.5 minimum, or reversed, gives 0.5.
			if(maxHours > (decimal)ts.TotalHours)
			{
				maxHours = Math.Max((decimal)ts.TotalHours, maxHoursCurtailedUpDown.Minimum);
			}
			maxHoursCurtailedUpDown.Value = maxHours;
		}
		#endregion event_methods
	}
}
