/*
 * Builds an editable English sentence that describes an energy cost price query and turns the
 * user's choices into an ECPInput. Fixed text fragments and fragments that wrap a period list, a
 * load list, two date pickers and a price spinner are fed into one QueryTextBox, and clicking a
 * link pops up the control behind it. The constructor wires everything and then calls
 * ResetInputForm for defaults. FillInputForm restores a saved ECPInput, and GetInput reads the
 * controls back after loading the selected load's data. While no loads exist, the sentence is
 * swapped for a single error message, and LoadProfileManager.Changed keeps the load list current
 * until Dispose unsubscribes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using lornelix.Plugins.LoadProfiles;


namespace lornelix.Plugins.Analysis.EnergyCostPrice
{
	// *****************************************************************
	//	Energy Cost Price QueryControl
	// *****************************************************************

	/// <summary>
	/// Energy Cost Price User Control
	/// </summary>
	public class ECPControl : AnalyserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox periodListBox;
		private System.Windows.Forms.DateTimePicker endDateTimePicker;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private System.Windows.Forms.ListBox loadListBox;
		private System.Windows.Forms.NumericUpDown priceNumericUpDown;
		private System.Windows.Forms.NumericUpDown flatLoadNumericUpDown;

		private StringQueryFragment sFrag1;
		private StringQueryFragment sFrag3;
		private StringQueryFragment sFrag4;
		private StringQueryFragment sFrag5;
		private StringQueryFragment sFrag6;
		private StringQueryFragment sFrag7;
		private StringQueryFragment sFrag8;
		private ListBoxQueryFragment periodFrag;
		private ListBoxQueryFragment loadFrag;
		private DateTimePickerQueryFragment startFrag;
		private DateTimePickerQueryFragment endFrag;
		private QueryTextBox theQueryTextBox;
		private NumericUpDownQueryFragment priceFrag;
		private NumericUpDownQueryFragment flatLoadFrag;
		private FragmentList errorFrags; 
		private FragmentList goodFrags; 
		private StringQueryFragment errorFrag;

		// -------------------------------------------------------------
		//	Constructor
		// -------------------------------------------------------------
		/// <summary>
		/// Constructor
		/// </summary>
		public ECPControl()
		{
			// InitializeComponent has to run first because it creates theQueryTextBox, which the
			// fragments are added to further down.
			InitializeComponent();
			Hide();

			//--------------------
			// Design time controls
			//--------------------
			periodListBox		= new ListBox();
			endDateTimePicker	= new DateTimePicker();
			startDateTimePicker = new DateTimePicker();
			loadListBox			= new ListBox();
			priceNumericUpDown	= new NumericUpDown();
			flatLoadNumericUpDown = new NumericUpDown();

			periodListBox.Location = new System.Drawing.Point(40, 32);
			periodListBox.Name = "periodListBox";
			periodListBox.Size = new System.Drawing.Size(120, 100);
			periodListBox.TabIndex = 40;

			endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			endDateTimePicker.Location = new System.Drawing.Point(216, 56);
			endDateTimePicker.Name = "endDateTimePicker";
			endDateTimePicker.Size = new System.Drawing.Size(136, 20);
			endDateTimePicker.TabIndex = 35;

			startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			startDateTimePicker.Location = new System.Drawing.Point(56, 56);
			startDateTimePicker.Name = "startDateTimePicker";
			startDateTimePicker.Size = new System.Drawing.Size(136, 20);
			startDateTimePicker.TabIndex = 34;

			loadListBox.Location = new System.Drawing.Point(176, 32);
			loadListBox.Name = "loadListBox";
			loadListBox.Size = new System.Drawing.Size(120, 60);
			loadListBox.TabIndex = 33;

			priceNumericUpDown.DecimalPlaces = 2;
			// The Decimal int[] constructor takes low, middle and high 32-bit words plus a flags
			// word; 65536 puts a scale of 1 in bits 16 to 23, so the step is 5 × 10^-1 = 0.5.
			priceNumericUpDown.Increment = new System.Decimal(new int[] {
																			5,
																			0,
																			0,
																			65536});
			priceNumericUpDown.Location = new System.Drawing.Point(288, 80);
			priceNumericUpDown.Maximum = new System.Decimal(new int[] {
																		  10000,
																		  0,
																		  0,
																		  0});
			// The flags word has only the sign bit set, so the minimum price is -2000, against a
			// maximum of 10000.
			priceNumericUpDown.Minimum = new System.Decimal(new int[] {
																		  2000,
																		  0,
																		  0,
																		  -2147483648});
			priceNumericUpDown.Name = "priceNumericUpDown";
			priceNumericUpDown.Size = new System.Drawing.Size(88, 20);
			priceNumericUpDown.TabIndex = 42;
			priceNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			flatLoadNumericUpDown.DecimalPlaces = 2;
			flatLoadNumericUpDown.Increment = new System.Decimal(new int[] {
																			   5,
																			   0,
																			   0,
																			   65536});
			flatLoadNumericUpDown.Location = new System.Drawing.Point(288, 80);
			// With all 96 integer bits set and a scale of 0, this is Decimal.MaxValue, so the flat
			// load is bounded only below, by 0.
			flatLoadNumericUpDown.Maximum = new System.Decimal(new int[] {
																			 -1,
																			 -1,
																			 -1,
																			 0});
			flatLoadNumericUpDown.Minimum = new System.Decimal(new int[] {
																			 0,
																			 0,
																			 0,
																			 0});
			flatLoadNumericUpDown.Name = "flatLoadNumericUpDown";
			flatLoadNumericUpDown.Size = new System.Drawing.Size(88, 20);
			flatLoadNumericUpDown.TabIndex = 42;
			flatLoadNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

			//--------------------
			// Extra controls to describe the operator and the customer
			//--------------------
			sFrag1 = new StringQueryFragment("Show me what the");
			sFrag3 = new StringQueryFragment("cost on");
			sFrag4 = new StringQueryFragment("would have been between");
			sFrag5 = new StringQueryFragment("and");
			sFrag6 = new StringQueryFragment("had I been able to curtail load for any price higher than");
			sFrag7 = new StringQueryFragment("$/MWh.");

			//--------------------
			// make the fragments
			//--------------------
			periodFrag	= new ListBoxQueryFragment(periodListBox);
			loadFrag	= new ListBoxQueryFragment(loadListBox);
			startFrag	= new DateTimePickerQueryFragment(startDateTimePicker);
			endFrag		= new DateTimePickerQueryFragment(endDateTimePicker);
			priceFrag	= new NumericUpDownQueryFragment(priceNumericUpDown);

			//--------------------
			// feed them in
			//--------------------
			theQueryTextBox.AddFragment(sFrag1);
			theQueryTextBox.AddFragment(periodFrag);
			theQueryTextBox.AddFragment(sFrag3);
			theQueryTextBox.AddFragment(loadFrag);
			theQueryTextBox.AddFragment(sFrag4);
			theQueryTextBox.AddFragment(startFrag);
			theQueryTextBox.AddFragment(sFrag5);
			theQueryTextBox.AddFragment(endFrag);
			theQueryTextBox.AddFragment(sFrag6);
			theQueryTextBox.AddFragment(priceFrag);
			theQueryTextBox.AddFragment(sFrag7);

			// This keeps the full query so that setTheQueryTextBoxContents can restore it.
			// errorFrags is shown instead while no loads are defined.
			goodFrags = theQueryTextBox.Fragments;
			
			errorFrags = new FragmentList();
			errorFrag = new StringQueryFragment("Please define one or more loads using the Tools menu.");
			errorFrags.Add(errorFrag);

			// Because ValueMember is "Value", SelectedValue yields the AnalysisPeriodType that
			// GetInput casts and FillInputForm assigns.
			periodListBox.DataSource = AnalysisPeriodMapper.EnumMapList.Values;
	
			//--------------------
			// What shows, what vals this associates with
			//--------------------
			periodListBox.ValueMember   = "Value";
			periodListBox.DisplayMember = "Adjective";

			// The handler is attached before the data source is bound, so a selection change
			// caused by the binding also sets the flat load from that load's capacity.
			loadListBox.SelectedIndexChanged += new EventHandler( loadListBox_SelectedIndexChanged );

			loadListBox.DataSource = LoadProfileManager.readAllLoadDetails();

			// Changed is a static event, so this subscription keeps the control reachable until
			// Dispose removes it.
			LoadProfileManager.Changed += new LoadListChangedEventHandler( Loads_Changed );
			// This runs last because it needs goodFrags, errorFrags and both bound lists to be in
			// place.
			ResetInputForm();
		}

		// -------------------------------------------------------------
		//	FillInputForm
		//
		//	Fills the input form based on some ECPInput
		// -------------------------------------------------------------
		/// <summary>
		/// Fills the input form based on some ECPInput
		/// </summary>
		/// <param name="ai">the source of the values</param>
		public override void FillInputForm(AnalysisInput ai)
		{
			ECPInput input = (ECPInput)ai;

			// Loads are matched by LoadId rather than by reference, because the input may hold a
			// copy of the load. If several entries share the id, the last one stays selected; if
			// none match or the input has no load, the selection is left unchanged.
			for(int i=0; input.Load != null && i<loadListBox.Items.Count; i++)
			{
				if(input.Load.LoadDetails.LoadId == ((LoadProfileInput)(((ArrayList)loadListBox.DataSource)[i])).LoadDetails.LoadId)
				{
					loadListBox.SelectedIndex = i;
				}
			}

			// This is matched against the period list's ValueMember.
			periodListBox.SelectedValue		= input.Period;
			startDateTimePicker.Value		= input.StartDate;
			endDateTimePicker.Value			= input.EndDate;
			// The NumericUpDown.Value setter throws ArgumentOutOfRangeException for a threshold
			// outside -2000 to 10000.
			priceNumericUpDown.Value		= (decimal)input.Threshold;
			// This is set after the load is selected because loadListBox_SelectedIndexChanged
			// overwrites the flat load with the load's capacity; a negative FlatLoad throws, since
			// the minimum is 0.
			flatLoadNumericUpDown.Value = (decimal)input.FlatLoad;
	  }

		// -------------------------------------------------------------
		//	ResetInputForm
		//
		//	This function will reset the values in the form 
		//	to the initial default ones
		// -------------------------------------------------------------
		/// <summary>
		/// Resets the inputs
		/// </summary>
		public override void ResetInputForm() 
		{
			//set the new query
			setTheQueryTextBoxContents();

			DateTime today = DateTime.Today;

			//Note: load must be selected before period
			//------
			// Select a load
			//------
			if(loadListBox.Items.Count > 0)
			{
				// Selecting a load runs loadListBox_SelectedIndexChanged, and the flat load it
				// sets is overwritten further down.
				loadListBox.SelectedIndex = 0;

				if(((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.loadType == LoadDetailsInput.TypeOfLoads.CSVImport)
				{
					// For a CSV load the pickers cover the stored data, cut back to its last day.
					// For example, data from midnight on day 1 to noon on day 10 gives a start of
					// noon on day 9.
					DateTime start = deSideDataAccess.getMinTimestamp(((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId);
					DateTime end    = deSideDataAccess.getMaxTimestamp(((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId);
					
					// The TimeSpan is exactly one day, so a range of exactly one day is kept
					// whole.
					if(end.Subtract(start) > new TimeSpan(1,0,0,0,0))
					{
						start = end.AddDays(-1);
					}
					startDateTimePicker.Value = start;
					endDateTimePicker.Value = end;
				}
				else
				{
					startDateTimePicker.Value = today;
					endDateTimePicker.Value   = today.AddDays(1);
				}
			}
			else
			{
				startDateTimePicker.Value = today;
				endDateTimePicker.Value   = today.AddDays(1);
			}
			//get the load
			LoadProfileInput li = null;
			if(loadListBox.SelectedItem!=null)
			{
				// The load is filled only to read its SimpleBaseComponent for the flat load
				// default.
				li = LoadProfileManager.fillLoadData( ((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId, 
					startDateTimePicker.Value, endDateTimePicker.Value, true);
			}
			//get the flat load
			if(li != null)
			{
				// A negative base component is not accepted here, and 100 is used instead, the
				// same as when there is no load.
				if(li.SimpleBaseComponent >= 0)
					flatLoadNumericUpDown.Value = (decimal)li.SimpleBaseComponent;
				else
					flatLoadNumericUpDown.Value = 100;
			}
			else
			{
				flatLoadNumericUpDown.Value = 100;
			}
			
			//------
			// Select the year
			//------
			periodListBox.SelectedIndex = 0;

			//------
			// Select the Price Threshold
			//------
			priceNumericUpDown.Value = 70;
		}
		
		// -------------------------------------------------------------
		//	GetInput
		// -------------------------------------------------------------
		/// <summary>
		/// Returns an Energy Cost Price input from the form
		/// </summary>
		public override AnalysisInput GetInput()
		{
			// All the values are read before the load check. The cast of SelectedValue throws
			// NullReferenceException if no period is selected.
			DateTime startTime		= startDateTimePicker.Value;
			DateTime endTime		= endDateTimePicker.Value;
			AnalysisPeriodType p	= (AnalysisPeriodType)periodListBox.SelectedValue;
			double dThresh			= (double)priceNumericUpDown.Value;
			double flatLoad = (double)flatLoadNumericUpDown.Value;

			LoadProfileInput li = null;

			// With no load selected, for example when the list is empty, the user is asked to
			// define one.
			if(loadListBox.SelectedItem == null)
				throw new Exception(errorFrag.Text);
			if(((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.loadType == LoadDetailsInput.TypeOfLoads.CSVImport)
			{
				// A CSV load whose data does not cover the chosen range is not filled. The user is
				// shown the stored range, and an ECPInput marked false with a null load is
				// returned.
				if(LoadProfileManager.dateRangeCorrect(((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId,startTime,endTime))
				{
					li =  LoadProfileManager.fillLoadData( ((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId, 
						startTime, endTime, true, ((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.UnitsUsed);
					if(li != null)
						li.LData.Tables[0].PrimaryKey = new DataColumn[]{li.LData.Tables[0].Columns[0]};
				}
				else
				{
					MessageBox.Show("You have Selected a CSV Load which does not have data for the date range selected. the CSV Load you have selected has a date range between " +
						deSideDataAccess.getMinTimestamp(((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId) +
						" and " + deSideDataAccess.getMaxTimestamp(((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId) + 
						". Please change the dates on the Analysis query and try again",
						"Date Ranges Do Not Match", MessageBoxButtons.OK);
					return new ECPInput(startTime, endTime, li, dThresh, flatLoad, p, false);
				}
			}	
			else
			{
				// Loads that are not CSV imports are filled by id alone, without the chosen date
				// range.
				li =  LoadProfileManager.fillLoadData( ((LoadProfileInput)(loadListBox.SelectedItem)).LoadDetails.LoadId);
			}	
			if(li!=null)
			{
				// The final flag is true only when load data was obtained.
				return new ECPInput(startTime, endTime, li, dThresh, flatLoad, p, true);
			}
			else
			{
				return new ECPInput(startTime, endTime, li, dThresh, flatLoad, p, false);
			}
		}


		// -------------------------------------------------------------
		//			Private Routines
		// -------------------------------------------------------------
		// -------------------------------------------------------------
		//	Dispose
		// -------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Removing a new delegate instance works because delegates compare equal by target
				// and method.
				LoadProfileManager.Changed -= new LoadListChangedEventHandler( Loads_Changed );
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// -------------------------------------------------------------
		//	InitializeComponent
		// -------------------------------------------------------------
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
			this.theQueryTextBox.ReadOnly = true;
			this.theQueryTextBox.Size = new System.Drawing.Size(432, 112);
			this.theQueryTextBox.TabIndex = 43;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new lornelix.Plugins.Analysis.QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// ECPControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "ECPControl";
			this.Size = new System.Drawing.Size(432, 112);
			this.ResumeLayout(false);

		}

		// -------------------------------------------------------------
		//	setTheQueryTextBoxContents
		// -------------------------------------------------------------
		private void setTheQueryTextBoxContents()
		{
			// This is called from ResetInputForm and Loads_Changed, so the sentence follows
			// whether the load list is empty.
			theQueryTextBox.Fragments = loadListBox.Items.Count > 0 ? goodFrags : errorFrags;
		}
		#region Event Handlers

		// -------------------------------------------------------------
		//	Event Handler for Link Clicked events
		// -------------------------------------------------------------
		#region theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		
		/// <summary>
		/// Event to catch the query link clicked event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			// Each link opens the control wrapped by its own fragment at the click point.
			e.Fragment.Popup(e.Location);
		}
		#endregion

		// -------------------------------------------------------------
		//	Event Handler for Index Changed events
		// -------------------------------------------------------------
		#region loadListBox_SelectedIndexChanged(object sender, EventArgs e)
		
		/// <summary>
		/// Event to catch the load selection changed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void loadListBox_SelectedIndexChanged( object sender, EventArgs e )
		{
			// buildLoad is given the selected position, which is -1 when nothing is selected. A
			// non-null load replaces any flat load typed in by the user with its capacity.
			Load l = LoadProfilesData.buildLoad( loadListBox.SelectedIndex);
			if(l!=null)
				flatLoadNumericUpDown.Value = (decimal)l.Capacity;
		}

		#endregion
		#region Loads_Changed(LoadListEventArgs e)
		private void Loads_Changed( LoadListEventArgs e ) 
		{
			// Setting DataSource to a different list first makes the list box rebind even when
			// currentLoads is the same object it already shows.
			loadListBox.DataSource = new ArrayList();
			loadListBox.DataSource = LoadProfileManager.currentLoads;
			//set the new query
			setTheQueryTextBoxContents();
		}
		#endregion

		#endregion
	}
}
