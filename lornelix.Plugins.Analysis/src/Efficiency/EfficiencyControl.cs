/*
 * Collects the inputs for the economic-efficiency analysis through a read-only sentence in a
 * QueryTextBox. The sentence is built from fixed-text fragments and from clickable fragments, each
 * bound to a date picker, the load list box or a numeric band-size control. The constructor
 * creates those controls in code, adds the fragments in reading order and keeps that list as
 * goodFrags. It also builds a one-fragment error list, shown instead while no loads exist.
 * FillInputForm and ResetInputForm push values into the controls, GetInput reads them back into an
 * EfficiencyInput, and a subscription to LoadProfilesData.Changed rebinds the list and rechecks
 * the sentence until Dispose removes it.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using lornelix.Plugins.LoadProfiles;
using lornelix.Plugins.Analysis;

namespace lornelix.Plugins.Analysis.Efficiency
{
	//This is the ui code for Energy Efficiency
	public class EfficiencyControl : AnalyserControl
	{
		private System.ComponentModel.IContainer components = null;
		private lornelix.Plugins.Analysis.QueryTextBox theQueryTextBox;
		private System.Windows.Forms.DateTimePicker endDateTimePicker;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private System.Windows.Forms.ListBox loadListBox;
		private StringQueryFragment sFrag1;
		private DateTimePickerQueryFragment startFrag;
		private StringQueryFragment sFrag2;
		private DateTimePickerQueryFragment endFrag;
		private StringQueryFragment sFrag3;
		private ListBoxQueryFragment loadFrag;
		private System.Windows.Forms.NumericUpDown dollarBandNumericUpDown;
		private System.Windows.Forms.NumericUpDown mwBandNumericUpDown;
		private StringQueryFragment sFrag4;
		private StringQueryFragment sFrag5;
		private StringQueryFragment sFrag6;
		private NumericUpDownQueryFragment dollarBandSizeFrag;
		private NumericUpDownQueryFragment mwBandSizeFrag;
		private StringQueryFragment errorFrag;
		private FragmentList errorFrags;
		private FragmentList goodFrags;
		public EfficiencyControl()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.Hide();

			// Init Data Controls
			endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			loadListBox = new System.Windows.Forms.ListBox();
			dollarBandNumericUpDown = new System.Windows.Forms.NumericUpDown();
			mwBandNumericUpDown = new System.Windows.Forms.NumericUpDown();

			endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			endDateTimePicker.Format = DateTimePickerFormat.Custom;
			endDateTimePicker.Location = new System.Drawing.Point(56, 32);
			endDateTimePicker.Name = "endDateTimePicker";
			endDateTimePicker.TabIndex = 17;
			endDateTimePicker.Size = new System.Drawing.Size(136, 20);

			startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			startDateTimePicker.Format = DateTimePickerFormat.Custom;
			startDateTimePicker.Location = new System.Drawing.Point(56, 8);
			startDateTimePicker.Name = "startDateTimePicker";
			startDateTimePicker.TabIndex = 16;
			startDateTimePicker.Size = new System.Drawing.Size(136, 20);

			loadListBox.Location = new System.Drawing.Point(192, 56);
			loadListBox.Name = "loadListBox";
			loadListBox.Size = new System.Drawing.Size(120, 60);
			loadListBox.TabIndex = 15;

			dollarBandNumericUpDown.DecimalPlaces = 2;
			// The arrows step by 10 while two decimals are shown, so $10.00 moves to $20.00, but
			// any cent amount from the minimum up can still be held.
			dollarBandNumericUpDown.Increment = new Decimal(10);
			dollarBandNumericUpDown.Name = "dollarBandNumericUpDown";
			dollarBandNumericUpDown.Size = new System.Drawing.Size(80, 20);
			dollarBandNumericUpDown.TextAlign = HorizontalAlignment.Right;
			// Bands need a positive size: the least is one step of the shown decimals ($0.01);
			// all-ones bits on the next line give decimal.MaxValue.
			dollarBandNumericUpDown.Minimum = new Decimal(1, 0, 0, false, 2);
			dollarBandNumericUpDown.Maximum = new Decimal(-1, -1, -1, false, 0);

			mwBandNumericUpDown.DecimalPlaces = 1;
			mwBandNumericUpDown.Increment = new Decimal(10);
			mwBandNumericUpDown.Name = "mwBandNumericUpDown";
			mwBandNumericUpDown.Size = new System.Drawing.Size(80, 20);
			mwBandNumericUpDown.TextAlign = HorizontalAlignment.Right;
			// Scale 1 makes this 0.1, the smallest positive step at one decimal place, so an MW
			// band size can never be zero or negative.
			mwBandNumericUpDown.Minimum = new Decimal(1, 0, 0, false, 1);
			mwBandNumericUpDown.Maximum = new Decimal(-1, -1, -1, false, 0);

			// Fragments go in reading order: fixed words alternate with the fragments bound to the
			// start picker, end picker, load list, dollar band and MW band.
			sFrag1 = new StringQueryFragment("Between");
			theQueryTextBox.AddFragment(sFrag1);
			startFrag = new DateTimePickerQueryFragment(startDateTimePicker);
			theQueryTextBox.AddFragment(startFrag);
			sFrag2 = new StringQueryFragment("and");
			theQueryTextBox.AddFragment(sFrag2);
			endFrag = new DateTimePickerQueryFragment(endDateTimePicker);
			theQueryTextBox.AddFragment(endFrag);
			sFrag3 = new StringQueryFragment("show me the economic efficiency of my energy usage on");
			theQueryTextBox.AddFragment(sFrag3);
			loadFrag = new ListBoxQueryFragment(loadListBox);
			theQueryTextBox.AddFragment(loadFrag);
			sFrag4 = new StringQueryFragment("Use $");
			theQueryTextBox.AddFragment(sFrag4);
			dollarBandSizeFrag = new NumericUpDownQueryFragment(dollarBandNumericUpDown);
			theQueryTextBox.AddFragment(dollarBandSizeFrag);
			sFrag5 = new StringQueryFragment("and");
			theQueryTextBox.AddFragment(sFrag5);
			mwBandSizeFrag = new NumericUpDownQueryFragment(mwBandNumericUpDown);
			theQueryTextBox.AddFragment(mwBandSizeFrag);
			sFrag6 = new StringQueryFragment("MW bands.");
			theQueryTextBox.AddFragment(sFrag6);
			// Kept so setTheQueryTextBoxContents can switch back to the full sentence after the
			// error sentence has been shown.
			goodFrags = theQueryTextBox.Fragments;

			errorFrag = new StringQueryFragment("Please define one or more loads by using the Tools menu.");
			errorFrags = new FragmentList();
			errorFrags.Add(errorFrag);

            // Bound to a DataTable, so each item is a DataRowView showing its Load_Name column;
            // FillInputForm depends on that item type.
            this.loadListBox.DataSource = global::lornelix.Plugins.LoadProfiles.LoadProfilesData.getAvailableLoads();
            this.loadListBox.DisplayMember = "Load_Name";
			DataTable availableLoads = lornelix.Plugins.LoadProfiles.LoadProfilesData.getAvailableLoads();
            // Dispose removes the handler from the static Changed event.
            global::lornelix.Plugins.LoadProfiles.LoadProfilesData.Changed += new global::lornelix.Plugins.LoadProfiles.LoadListChangedEventHandler(Loads_Changed);

			// Runs last because choosing between the two sentences and selecting the first load
			// both need the list box already bound.
			ResetInputForm();
		}

		/// <summary>
		/// Throws InvalidCastException for any input other than an EfficiencyInput. Example: with
		/// loads A, B, C and ei.Load.LoadId equal to B, index 1 is selected; a null Load or an
		/// unmatched name leaves index 0, and if several rows match, the last one wins.
		/// </summary>
		public override void FillInputForm(AnalysisInput ai)
		{
			EfficiencyInput ei = (EfficiencyInput) ai;
			startDateTimePicker.Value = ei.StartDate;
			endDateTimePicker.Value = ei.EndDate;
			// Selects the listed load named in the input, else the first load.
			if(loadListBox.Items.Count > 0)
			{
				loadListBox.SelectedIndex = 0;
				for(int i = 0; ei.Load != null && i < loadListBox.Items.Count; i++)
					if(((DataRowView)loadListBox.Items[i])["Load_Name"].ToString() == ei.Load.LoadId)
						loadListBox.SelectedIndex = i;
			}
			// Assigning outside Minimum and Maximum throws, so a stored band size must be positive.
			dollarBandNumericUpDown.Value = (decimal)ei.DollarBandSize;
			mwBandNumericUpDown.Value = (decimal)ei.MWBandSize;
		}

		/// <summary>
		/// Defaults are midnight today to midnight tomorrow, the first load, $10 bands and 100 MW
		/// bands, all above the minimums set in the constructor; the sentence is chosen first so an
		/// empty load list shows the error text.
		/// </summary>
		public override void ResetInputForm()
		{
			setTheQueryTextBoxContents();
			DateTime today = DateTime.Today;
			startDateTimePicker.Value = today;
			endDateTimePicker.Value = today.AddDays(1);
			if(loadListBox.Items.Count > 0)
			{
				loadListBox.SelectedIndex = 0;
			}
			dollarBandNumericUpDown.Value = 10;
			mwBandNumericUpDown.Value = 100;
		}
		
		/// <summary>
		/// buildLoad gets the selected index, which is -1 when the list is empty; the last
		/// constructor argument is false exactly when no Load came back.
		/// </summary>
		public override AnalysisInput GetInput()
		{
			DateTime startDate = startDateTimePicker.Value;
			DateTime endDate = endDateTimePicker.Value;
			Load load = lornelix.Plugins.LoadProfiles.LoadProfilesData.buildLoad(loadListBox.SelectedIndex);

			double dollarBand = (double)dollarBandNumericUpDown.Value;
			double mwBand = (double)mwBandNumericUpDown.Value;

			if(load == null)
				return new EfficiencyInput(startDate, endDate, load, dollarBand, mwBand, false);
			else
				return new EfficiencyInput(startDate, endDate, load, dollarBand, mwBand, true);
		}

		/// <summary>
		/// Unsubscribing with a new delegate works because delegates compare equal by target and
		/// method; otherwise the static event would keep calling this control and hold it in
		/// memory.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				global::lornelix.Plugins.LoadProfiles.LoadProfilesData.Changed -= new global::lornelix.Plugins.LoadProfiles.LoadListChangedEventHandler(Loads_Changed);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Called on reset and on every load-list change, so the error sentence appears and
		/// disappears as loads are removed or added.
		/// </summary>
		private void setTheQueryTextBoxContents()
		{
			if(loadListBox.Items.Count == 0)
			{
				theQueryTextBox.Fragments = errorFrags;
				return;
			}
			theQueryTextBox.Fragments = goodFrags;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.theQueryTextBox = new lornelix.Plugins.Analysis.QueryTextBox();
			((System.ComponentModel.ISupportInitialize)(this.rm)).BeginInit();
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
			this.theQueryTextBox.Size = new System.Drawing.Size(560, 88);
			this.theQueryTextBox.TabIndex = 19;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new lornelix.Plugins.Analysis.QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// EfficiencyControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "EfficiencyControl";
			this.Size = new System.Drawing.Size(560, 88);
			((System.ComponentModel.ISupportInitialize)(this.rm)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			// Lets the clicked fragment show its popup at the point of the click.
			e.Fragment.Popup(e.Location);
		}

		#region Load Events Code
	
		private void Loads_Changed(lornelix.Plugins.LoadProfiles.LoadListEventArgs e)
		{
			// Clearing DataSource first forces a rebind even if the same table object comes back.
			// The new source is LoadProfilesData.Loads.LoadDetails, the display column is set
			// again, and the sentence is rechecked since the list may now be empty or not.
			loadListBox.DataSource = null;
            loadListBox.DataSource = lornelix.Plugins.LoadProfiles.LoadProfilesData.Loads.LoadDetails;
            loadListBox.DisplayMember = "Load_Name";
			setTheQueryTextBoxContents();
		}
		#endregion
	}
}
