/*
 * A Windows Forms control that builds an energy-cost query as a sentence of fragments, some of
 * them links bound to input controls that pop up when clicked. The constructor creates those input
 * controls, hands them to the fragments, binds the list boxes and subscribes to the static
 * load-list Changed event, which Dispose later removes. ResetInputForm sets defaults,
 * FillInputForm restores a saved ECTInput, and GetInput reads the controls back into a new
 * ECTInput. While no loads exist, the query box shows a single request to define loads instead of
 * the sentence.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;


namespace lornelix.Plugins.Analysis.EnergyCostTime
{
	public partial class ECTControl : lornelix.Plugins.Analysis.AnalyserControl
	{
		public ECTControl()
		{

			InitializeComponent();

			this.Hide();

			#region Initialize Components

			// These controls are never added to this control's Controls collection; they are
			// reached only through their fragments. They must exist before InitializeFrags runs.
			this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.loadListBox = new System.Windows.Forms.ListBox();
			this.periodListBox = new System.Windows.Forms.ListBox();
			this.curtailNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.flatLoadNumericUpDown = new System.Windows.Forms.NumericUpDown();

			//
			// endDateTimePicker
			// 
			this.endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			// Setting Custom makes the picker use CustomFormat: day, short month name, year and
			// 12-hour time with AM/PM.
			this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.endDateTimePicker.Location = new System.Drawing.Point(368, 32);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(144, 20);
			this.endDateTimePicker.TabIndex = 34;
			// 
			// startDateTimePicker
			// 
			this.startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.startDateTimePicker.Location = new System.Drawing.Point(192, 32);
			this.startDateTimePicker.Name = "startDateTimePicker";
			this.startDateTimePicker.Size = new System.Drawing.Size(144, 20);
			this.startDateTimePicker.TabIndex = 33;
			// 
			// loadListBox
			// 
			this.loadListBox.Name = "loadListBox";
			this.loadListBox.Size = new System.Drawing.Size(120, 60);
			this.loadListBox.TabIndex = 32;
			// 
			// periodListBox
			// 
			this.periodListBox.Name = "periodListBox";
			this.periodListBox.Size = new System.Drawing.Size(120, 100);
			this.periodListBox.TabIndex = 31;
			// 
			// curtailNumericUpDown
			// 
			this.curtailNumericUpDown.DecimalPlaces = 1;
			// The fourth int holds the decimal scale in bits 16 to 23; 65536 is scale 1, so the
			// step is 5 / 10 = 0.5.
			this.curtailNumericUpDown.Increment = new decimal(new int[] {
																			5,
																			0,
																			0,
																			65536});
			this.curtailNumericUpDown.Location = new System.Drawing.Point(176, 64);
			this.curtailNumericUpDown.Name = "curtailNumericUpDown";
			this.curtailNumericUpDown.Size = new System.Drawing.Size(60, 20);
			this.curtailNumericUpDown.TabIndex = 40;
			this.curtailNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// flatLoadNumericUpDown
			// 
			this.flatLoadNumericUpDown.DecimalPlaces = 1;
			this.flatLoadNumericUpDown.Increment = new decimal(new int[] {
																			 5,
																			 0,
																			 0,
																			 65536});
			// All 96 value bits set, scale 0 and positive sign make this decimal.MaxValue, so the
			// flat load has in effect no upper bound.
			this.flatLoadNumericUpDown.Maximum = new decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   0});
			this.flatLoadNumericUpDown.Minimum = new decimal(new int[] {
																		   0,
																		   0,
																		   0,
																		   0});
			this.flatLoadNumericUpDown.Name = "flatLoadNumericUpDown";
			this.flatLoadNumericUpDown.Size = new System.Drawing.Size(80, 20);
			this.flatLoadNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			#endregion
			// Needs theQueryTextBox from InitializeComponent and the controls above. It also fills
			// goodFrags and errorFrags, which setTheQueryTextBoxContents reads.
			InitializeFrags();	
			
			#region ListBox and Combo box settup
			// Fill the ListBoxes with options from the lookup table objects

			// "name" ListBox
			loadListBox.DisplayMember = "LoadId";

			// "period_type" ListBox
			periodListBox.DataSource = AnalysisPeriodMapper.EnumMapList.Values;
			// SelectedValue is each item's Value property. GetInput casts it to
			// AnalysisPeriodType, and ResetInputForm assigns AnalysisPeriodType.DAY to it.
			periodListBox.ValueMember = "Value";
			periodListBox.DisplayMember = "Singular";
			#endregion

			// The handler is attached before the data source is bound, so it also runs for any
			// selection change the binding causes.
			loadListBox.SelectedIndexChanged += new EventHandler(loadListBox_SelectedIndexChanged);
			loadListBox.DataSource = lornelix.Plugins.LoadProfiles.LoadProfileManager.readAllLoadDetails();
			// The event is static and would keep this control reachable, so Dispose must detach
			// this handler.
			lornelix.Plugins.LoadProfiles.LoadProfileManager.Changed += new lornelix.Plugins.LoadProfiles.LoadListChangedEventHandler(Loads_Changed);


			// Initialise components
			ResetInputForm();
		}


		#region Implementation of AnalyserControl
		/// <summary>
		/// The ai argument must be an ECTInput; any other AnalysisInput throws on the cast. If no
		/// listed load has the input's load id, or it has none, the load selection is left unchanged.
		/// </summary>
		public override void FillInputForm(lornelix.Plugins.Analysis.AnalysisInput ai)
		{
			ECTInput ectin = (ECTInput) ai;
			// Fill the components with info from the ECTInput
			 
			for (int i = 0; ectin.Load != null && i < loadListBox.Items.Count; i++)
			{
				// The loop has no break, so if several items share the id, the last one stays
				// selected.
				if (ectin.Load.LoadDetails.LoadId == ((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.Items[i]).LoadDetails.LoadId)
				{
					loadListBox.SelectedIndex = i;
				}
			}

			// DateTimePicker throws ArgumentOutOfRangeException for values outside its MinDate and
			// MaxDate.
			startDateTimePicker.Value = ectin.StartDate;
			endDateTimePicker.Value = ectin.EndDate;
			periodListBox.SelectedValue = ectin.Period;
			// The double-to-decimal cast throws for NaN or infinity. NumericUpDown throws if the
			// value lies outside Minimum to Maximum; the flat load control's Minimum is 0.
			curtailNumericUpDown.Value = (decimal)ectin.Curtailment;
			flatLoadNumericUpDown.Value = (decimal)ectin.FlatLoad;
		}

		public override void ResetInputForm()
		{
			// The default range runs from midnight today to midnight tomorrow.
			DateTime tod = DateTime.Today;
			// Shows the full query, or the request to define loads while there are none.
			setTheQueryTextBoxContents();
			if (loadListBox.Items.Count > 0)
			{
				loadListBox.SelectedIndex = 0;
				// For a CSV-imported load, the range comes from the stored data's first and last
				// timestamps.
				if (((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.loadType == lornelix.Plugins.LoadProfiles.LoadDetailsInput.TypeOfLoads.CSVImport)
				{
					DateTime start = lornelix.Plugins.LoadProfiles.deSideDataAccess.getMinTimestamp(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId);
					DateTime end = lornelix.Plugins.LoadProfiles.deSideDataAccess.getMaxTimestamp(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId);
					// If the data spans more than one day, only its last day is used. For example,
					// 4.5 days of data gives a start of end minus 24 hours. A span of one day or
					// less is kept whole.
					if (end.Subtract(start) > new TimeSpan(1,0,0,0))
					{
						start = end.AddDays(-1.0);
					}

					startDateTimePicker.Value = start;
					endDateTimePicker.Value = end;
				}
				else
				{
					startDateTimePicker.Value = tod;
					endDateTimePicker.Value = tod.AddDays(1.0);
				}
			}
			else
			{
				startDateTimePicker.Value = tod;
				endDateTimePicker.Value = tod.AddDays(1.0);
			}

			// Get the default constant load, use 100 if no constant load defined for this load id
			lornelix.Plugins.LoadProfiles.LoadProfileInput lpi = null;
			
			// fillLoadData reads the pickers, so the dates must be set above first.
			if (loadListBox.SelectedItem != null)
			{
				lpi = lornelix.Plugins.LoadProfiles.LoadProfileManager.fillLoadData(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId, startDateTimePicker.Value, endDateTimePicker.Value, true);
			}
			// Selecting index 0 above may already have set the flat load from the load's capacity;
			// this block overwrites that value.
			if (lpi != null)
			{
				// A negative base component means there is no constant load, so -1 gives 100,
				// while 0 is kept as 0.
				if (lpi.SimpleBaseComponent >= 0)
				{
					flatLoadNumericUpDown.Value = (decimal)lpi.SimpleBaseComponent;
				}
				else
				{
					flatLoadNumericUpDown.Value = 100;
				}
			}
			else
			{
				flatLoadNumericUpDown.Value = 100;
			}
			
			periodListBox.SelectedValue = AnalysisPeriodType.DAY;
			curtailNumericUpDown.Value = 1;
		}

		/// <summary>
		/// Requires a selected load; with an empty load list the user is asked to define one.
		/// </summary>
		public override AnalysisInput GetInput()
		{
			// The unboxing cast throws NullReferenceException if no period is selected.
			AnalysisPeriodType at = (AnalysisPeriodType) periodListBox.SelectedValue;
			double curtail = (double) curtailNumericUpDown.Value;
			double flatLoad = (double) flatLoadNumericUpDown.Value;
			DateTime start = startDateTimePicker.Value;
			DateTime end = endDateTimePicker.Value;
			lornelix.Plugins.LoadProfiles.LoadProfileInput lpi = null;

			// The message thrown is the same text the query box shows when no loads are defined.
			if (loadListBox.SelectedItem == null)
				throw new Exception(errorFrag.Text);
			if(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.loadType == lornelix.Plugins.LoadProfiles.LoadDetailsInput.TypeOfLoads.CSVImport)
			{
				
				// When the CSV data does not cover the chosen range, the user is shown the stored
				// range and an input marked invalid with a null load is returned.
				if (lornelix.Plugins.LoadProfiles.LoadProfileManager.dateRangeCorrect(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId, start, end) == true)
				{
					// Unlike the non-CSV branch, this call restricts the data to the chosen range
					// and passes the load's UnitsUsed.
					lpi = lornelix.Plugins.LoadProfiles.LoadProfileManager.fillLoadData(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId, start, end, true, ((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.UnitsUsed);
					
					// A primary key on the first column lets Rows.Find look rows up by that
					// column.
					if (lpi != null)
						lpi.LData.Tables[0].PrimaryKey = new DataColumn [] {lpi.LData.Tables[0].Columns[0]};
				
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("You have Selected a CSV Load which does not have data for the date range selected. the CSV Load you have selected has a date range between " + lornelix.Plugins.LoadProfiles.deSideDataAccess.getMinTimestamp(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId) + " and " + lornelix.Plugins.LoadProfiles.deSideDataAccess.getMaxTimestamp(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId) + ". Please change the dates on the Analysis query and try again", "Date Ranges Do Not Match", MessageBoxButtons.OK);
					
					return new ECTInput(start, end, lpi, curtail, flatLoad, at, false);
				}
			}
			else
			{
				lpi = lornelix.Plugins.LoadProfiles.LoadProfileManager.fillLoadData(((lornelix.Plugins.LoadProfiles.LoadProfileInput)loadListBox.SelectedItem).LoadDetails.LoadId);
			}

			// The final flag is true only when load data was obtained.
			if (lpi == null)
			{
				return new ECTInput(start, end, lpi, curtail, flatLoad, at, false);
			}
			else
			{
				return new ECTInput(start, end, lpi, curtail, flatLoad, at, true);
			}
		}


		#endregion


		#region Exit Code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Removing a new delegate for the same target and method detaches the one added in the
			// constructor. Without this, Changed would keep calling Loads_Changed on a disposed
			// control.
			if(disposing)
				lornelix.Plugins.LoadProfiles.LoadProfileManager.Changed -= new lornelix.Plugins.LoadProfiles.LoadListChangedEventHandler(Loads_Changed);
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Custom Methods

		/// <summary>
		/// The request to define loads stands in for the query while no loads are defined.
		/// </summary>
		private void setTheQueryTextBoxContents()
		{
			// goodFrags was captured after all fragments were added, so switching back restores
			// the full sentence.
			theQueryTextBox.Fragments = loadListBox.Items.Count > 0 ? goodFrags : errorFrags;
		}
		#endregion

		#region Event handlers

		// Called when a link in the QueryTextBox is clicked
		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			// Just call the fragment's popup method to show it's associated control(s)
			e.Fragment.Popup(e.Location);
		}

		private void loadListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// buildLoad is given the list position, not the selected item. SelectedIndex is -1
			// when the selection is cleared.
			lornelix.Plugins.LoadProfiles.Load myLoad = lornelix.Plugins.LoadProfiles.LoadProfilesData.buildLoad(loadListBox.SelectedIndex);
			if (myLoad != null)
			{
				// Capacity must be zero or more; a negative value makes the Value setter throw.
				flatLoadNumericUpDown.Value = (decimal) myLoad.Capacity;
			}
		}

		private void Loads_Changed(lornelix.Plugins.LoadProfiles.LoadListEventArgs e)
		{
			// Binding an empty list first forces a rebind even when currentLoads is the same list
			// object as before.
			loadListBox.DataSource = new ArrayList();
			loadListBox.DataSource = lornelix.Plugins.LoadProfiles.LoadProfileManager.currentLoads;
			
			// This runs after the rebind, so Items.Count reflects the new load list.
			setTheQueryTextBoxContents();
		}

		#endregion

	}
}
