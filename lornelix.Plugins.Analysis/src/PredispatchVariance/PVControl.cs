/*
 * Builds a read-only, sentence-style query for predispatch variance that asks for a trading
 * period, a region and whether to include non-standard sensitivities. Plain text and editable
 * fragments are appended in reading order to the query text box, and each editable fragment wraps
 * a control that its Popup call shows when the link is clicked. GetInput turns the control values
 * into a PVInput covering the two days up to the chosen period. FillInputForm and ResetInputForm
 * write values back into the same controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using lornelix.Data;
using lornelix.Plugins;

namespace lornelix.Plugins.Analysis.PredispatchVariance
{
	/// <summary>
	/// An analyser that will produce the predispatch error curves.
	/// </summary>
	public class PVControl : AnalyserControl
	{		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Defines a query input form for Predispatch Variance.
		/// </summary>
			private StringQueryFragment sFrag1;
			private StringQueryFragment sFrag2;
			private StringQueryFragment sFrag3;
			private StringQueryFragment sFrag4;

			private DateTimePickerQueryFragment periodFrag;
		    private ListBoxQueryFragment regionFrag;
			private ListBoxQueryFragment highSensitivitiesFrag;
			private System.Windows.Forms.DateTimePicker periodDateTimePicker;
			private System.Windows.Forms.ListBox regionListBox;
			private System.Windows.Forms.ListBox highSensitivitiesListBox;
			private QueryTextBox theQueryTextBox;

		
		

		public PVControl()
		{
			// Runs first because it creates theQueryTextBox, which the AddFragment calls below
			// need.
			InitializeComponent();

			regionListBox = new System.Windows.Forms.ListBox();
			highSensitivitiesListBox = new System.Windows.Forms.ListBox();
			periodDateTimePicker = new System.Windows.Forms.DateTimePicker();

			periodDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			periodDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			periodDateTimePicker.Location = new System.Drawing.Point(192, 32);
			periodDateTimePicker.Name = "startDateTimePicker";
			periodDateTimePicker.Size = new System.Drawing.Size(144, 20);

			
			sFrag1 = new StringQueryFragment("How has the Predispatch Price for trading period");
			sFrag2 = new StringQueryFragment("in");
			sFrag3 = new StringQueryFragment("varied over successive predispatch runs?");
			sFrag4 = new StringQueryFragment("non-standard predispatch sensitivities (+-500 and beyond).");

			regionFrag = new ListBoxQueryFragment(regionListBox);
			highSensitivitiesFrag = new ListBoxQueryFragment(highSensitivitiesListBox);
			periodFrag = new DateTimePickerQueryFragment(periodDateTimePicker);

			// The order of these calls is the order the sentence reads in, with each control
			// fragment placed between the text around it.
			theQueryTextBox.AddFragment(sFrag1);
			theQueryTextBox.AddFragment(periodFrag);
			theQueryTextBox.AddFragment(sFrag2);
			theQueryTextBox.AddFragment(regionFrag);
			theQueryTextBox.AddFragment(sFrag3);
			theQueryTextBox.AddFragment(highSensitivitiesFrag);
			theQueryTextBox.AddFragment(sFrag4);

			regionListBox.DataSource = rm.Region;
			regionListBox.DisplayMember = "DisplayName";
			regionListBox.ValueMember = "Name";

			// GetInput compares the selected item with the text "Include", so these strings must
			// stay as written; index 0 ("Disregard") is the reset default.
			highSensitivitiesListBox.Items.Add("Disregard");
			highSensitivitiesListBox.Items.Add("Include");
			
			// Called last so the list boxes already hold their items when it selects index 0.
			ResetInputForm();
		}


		public override AnalysisInput GetInput()
		{
			// Calculate the period using the given period, dropping
			// the seconds.
			// start = end - 2 days
			DateTime sensEnd, sensStart;
			
			sensEnd = periodDateTimePicker.Value;
			// Rebuilds the picker value with seconds and milliseconds set to zero. For example,
			// 14:30:45 becomes 14:30:00 on the same day, and the start computed below is 14:30:00
			// two days earlier.
			sensEnd = new DateTime(sensEnd.Year, periodDateTimePicker.Value.Month, periodDateTimePicker.Value.Day,
				periodDateTimePicker.Value.Hour, periodDateTimePicker.Value.Minute, 0, 0);

			sensStart = sensEnd.AddDays(-2);

			// SelectedValue is the region's Name, set as ValueMember in the constructor, not the
			// displayed text.
			string region = regionListBox.SelectedValue.ToString();
			bool includeHighSens = false;
			if (highSensitivitiesListBox.SelectedItem.ToString() == "Include")
				includeHighSens = true;

			return new PVInput(sensStart, sensEnd, region, includeHighSens);
		}

		public override void FillInputForm(AnalysisInput ai)
		{
			// The cast throws InvalidCastException if ai is any other input type.
			lornelix.Plugins.Analysis.PredispatchVariance.PVInput pvInput
				= (lornelix.Plugins.Analysis.PredispatchVariance.PVInput)ai;


			regionListBox.SelectedValue = pvInput.Region;
			// Only the end is restored; GetInput recomputes the start as two days before it,
			// whatever StartDate the input carried.
			periodDateTimePicker.Value = pvInput.EndDate;

			if (pvInput.IncludeHighSensitivities)
				highSensitivitiesListBox.SelectedItem = "Include";
			else 
				highSensitivitiesListBox.SelectedItem = "Disregard";
		}

		public override void ResetInputForm()
		{
			regionListBox.SelectedIndex = 0;
			highSensitivitiesListBox.SelectedIndex = 0;

			// Default is now, rounded down to half hour
			DateTime dt = DateTime.Now;
			// Rounds down to the half hour, with seconds cleared: 14:47 gives 14:30 and 14:12
			// gives 14:00.
			if (dt.Minute >= 30)
			{
				//round down
				periodDateTimePicker.Value = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 30,0,0);
			}
			else
			{
				//round down
				periodDateTimePicker.Value = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, 0,0,0);
			}
		}

		/// <summary>
		/// Disposes the components container only when disposing is true, then lets the base class
		/// release the rest.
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

		#region Component Designer generated code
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
			this.theQueryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.theQueryTextBox.LinkColor = System.Drawing.Color.Blue;
			this.theQueryTextBox.LinkFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
			this.theQueryTextBox.Location = new System.Drawing.Point(0, 0);
			this.theQueryTextBox.Name = "theQueryTextBox";
			this.theQueryTextBox.ReadOnly = true;
			this.theQueryTextBox.Size = new System.Drawing.Size(432, 160);
			this.theQueryTextBox.TabIndex = 0;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// PriceDurationControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "PriceDurationControl";
			this.Size = new System.Drawing.Size(432, 160);
			this.ResumeLayout(false);
		}
		#endregion

		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			// Lets the clicked fragment show its own control at the point of the click.
			e.Fragment.Popup(e.Location);
		}
	}
}
