/*
 * Builds the Data Trends sentence from fixed words and popup editors on one QueryTextBox, and
 * binds each popup list to its mapper or region source. GetInput reads the form into a DTInput,
 * and FillInputForm writes a saved one back. ResetInputForm restores defaults. The last two then
 * recompute whether the statistic part of the sentence shows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis.DataTrends
{
	/// <summary>
	/// Query input form for Data Trends: a sentence of fixed text fragments and popup editors,
	/// built the same way as the Price Duration and Predispatch forms.
	/// </summary>
	public class DataTrendsControl : AnalyserControl
	{
		private System.ComponentModel.IContainer components;

		private StringQueryFragment sFrag1;
		private StringQueryFragment ofFrag;
		private StringQueryFragment sFrag2;
		private StringQueryFragment sFrag3;
		private StringQueryFragment sFrag4;

		private ListBoxQueryFragment periodFrag;
		private ListBoxQueryFragment statisticFrag;
		private ListBoxQueryFragment dtypeFrag;
		private ListBoxQueryFragment regionFrag;
		private DateTimePickerQueryFragment startFrag;
		private DateTimePickerQueryFragment endFrag;

		private QueryTextBox theQueryTextBox;
		private System.Windows.Forms.ListBox periodListBox;
		private System.Windows.Forms.ListBox statisticListBox;
		private System.Windows.Forms.ListBox dtypeListBox;
		private System.Windows.Forms.ListBox regionListBox;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private System.Windows.Forms.DateTimePicker endDateTimePicker;

		/// <summary>
		/// Reads "Show me the [daily] [average] of the [30 minute price] in [region] between
		/// [start] and [end]". With the raw period the statistic is hidden: "Show me the raw 30
		/// minute price in ...".
		/// </summary>
		public DataTrendsControl()
		{
			// InitializeComponent runs first because it creates theQueryTextBox that the fragments
			// are added to below.
			InitializeComponent();

			periodListBox = new System.Windows.Forms.ListBox();
			statisticListBox = new System.Windows.Forms.ListBox();
			dtypeListBox = new System.Windows.Forms.ListBox();
			regionListBox = new System.Windows.Forms.ListBox();
			startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			endDateTimePicker = new System.Windows.Forms.DateTimePicker();

			periodListBox.Size = new System.Drawing.Size(120, 100);
			periodListBox.SelectedIndexChanged += new EventHandler(periodListBox_SelectedIndexChanged);

			statisticListBox.Size = new System.Drawing.Size(150, 80);

			dtypeListBox.Size = new System.Drawing.Size(280, 170);

			startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			startDateTimePicker.Name = "startDateTimePicker";
			startDateTimePicker.Size = new System.Drawing.Size(144, 20);

			endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			endDateTimePicker.Name = "endDateTimePicker";
			endDateTimePicker.Size = new System.Drawing.Size(144, 20);

			sFrag1 = new StringQueryFragment("Show me the");
			ofFrag = new StringQueryFragment("of the");
			sFrag2 = new StringQueryFragment("in");
			sFrag3 = new StringQueryFragment("between");
			sFrag4 = new StringQueryFragment("and");

			// Each editor is wrapped in a fragment that shows it in a popup when its link in the
			// sentence is clicked.
			periodFrag = new ListBoxQueryFragment(periodListBox);
			statisticFrag = new ListBoxQueryFragment(statisticListBox);
			dtypeFrag = new ListBoxQueryFragment(dtypeListBox);
			regionFrag = new ListBoxQueryFragment(regionListBox);
			startFrag = new DateTimePickerQueryFragment(startDateTimePicker);
			endFrag = new DateTimePickerQueryFragment(endDateTimePicker);

			// Fragments are added in reading order, and hiding one later only changes its Visible
			// flag, so it keeps its place and reappears there.
			theQueryTextBox.AddFragment(sFrag1);
			theQueryTextBox.AddFragment(periodFrag);
			theQueryTextBox.AddFragment(statisticFrag);
			theQueryTextBox.AddFragment(ofFrag);
			theQueryTextBox.AddFragment(dtypeFrag);
			theQueryTextBox.AddFragment(sFrag2);
			theQueryTextBox.AddFragment(regionFrag);
			theQueryTextBox.AddFragment(sFrag3);
			theQueryTextBox.AddFragment(startFrag);
			theQueryTextBox.AddFragment(sFrag4);
			theQueryTextBox.AddFragment(endFrag);

			// The members are named before the list is bound, because binding already selects
			// an item and setFormVisibilities reads its value.
			periodListBox.ValueMember = "Value";
			periodListBox.DisplayMember = "Adjective";
			periodListBox.DataSource = AnalysisPeriodMapper.EnumMapList.Values;

			// These lists may name their members after binding, since nothing in this control
			// reads their selection until ResetInputForm runs at the end of the constructor.
			statisticListBox.DataSource = StatisticMapper.EnumMapList.Values;
			statisticListBox.ValueMember = "Value";
			statisticListBox.DisplayMember = "Singular";

			dtypeListBox.DataSource = DataTrendsMapper.EnumMapList.Values;
			dtypeListBox.ValueMember = "Value";
			dtypeListBox.DisplayMember = "Singular";

			// Regions show their DisplayName, while Name is the value GetInput puts into the
			// DTInput.
			regionListBox.DataSource = rm.Region;
			regionListBox.DisplayMember = "DisplayName";
			regionListBox.ValueMember = "Name";

			ResetInputForm();
		}

		/// <summary>
		/// Packs the form into a DTInput, with the dates in chronological order.
		/// </summary>
		public override AnalysisInput GetInput()
		{
			// Reversed dates are swapped: a start of 10:00 and an end of 08:00 give an 08:00 to
			// 10:00 window, and equal values pass as they are.
			DateTime start = startDateTimePicker.Value;
			DateTime end = endDateTimePicker.Value;

			DateTime temp;
			if (start > end)
			{
				temp = start;
				start = end;
				end = temp;
			}

			// Every list needs a selection here, as ResetInputForm and FillInputForm leave them,
			// and the region goes in as its Name string.
			return new DTInput(start,
				end,
				regionListBox.SelectedValue.ToString(),
				(DataTrendsType)dtypeListBox.SelectedValue,
				(AnalysisPeriodType)periodListBox.SelectedValue,
				(StatisticType)statisticListBox.SelectedValue);
		}

		public override void FillInputForm(AnalysisInput ai)
		{
			// The cast means only a DTInput can be filled in, and any other input type throws
			// InvalidCastException.
			DTInput dti = (DTInput)ai;

			dtypeListBox.SelectedValue = dti.DataType;
			regionListBox.SelectedValue = dti.Region;
			periodListBox.SelectedValue = dti.Period;
			statisticListBox.SelectedValue = dti.Statistic;
			startDateTimePicker.Value = dti.StartDate;
			endDateTimePicker.Value = dti.EndDate;

			// Setting the period raises the selection event only when the index changes, so this
			// call also covers a saved period equal to the one already shown.
			setFormVisibilities();
		}

		/// <summary>
		/// Resets to the raw 30 minute price of the first region over the day starting today at
		/// midnight.
		/// </summary>
		public override void ResetInputForm()
		{
			// SelectedIndex 0 picks the first item in each source's order and needs that list to
			// be non-empty.
			dtypeListBox.SelectedIndex = 0;
			regionListBox.SelectedIndex = 0;
			// NONE is the RAW period, so the statistic part starts hidden, and AVERAGE is preset
			// for when a period is chosen.
			periodListBox.SelectedValue = Aggregation.NONE;
			statisticListBox.SelectedValue = StatisticType.AVERAGE;

			DateTime now = System.DateTime.Today;
			startDateTimePicker.Value = now;
			endDateTimePicker.Value = now.AddDays(1);

			setFormVisibilities();
		}

		/// <summary>
		/// Without aggregation there is no statistic to choose.
		/// </summary>
		private void setFormVisibilities()
		{
			// A null selection counts as not aggregated, so the statistic stays hidden and the
			// cast is never reached.
			bool aggregated = (periodListBox.SelectedValue != null) && ((AnalysisPeriodType)periodListBox.SelectedValue != Aggregation.NONE);
			statisticFrag.Visible = aggregated;
			ofFrag.Visible = aggregated;
		}

		private void periodListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The fragments do not exist yet while the list is first bound.
			if (statisticFrag != null)
			{
				setFormVisibilities();
			}
		}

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
		/// <summary>
		/// The text box is read-only, so the sentence changes only through the fragment popups
		/// opened by QueryLinkClicked.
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
			// DataTrendsControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "DataTrendsControl";
			this.Size = new System.Drawing.Size(432, 160);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Hands the click position to the clicked fragment, which opens its own editor there, and
		/// this control keeps no record of open popups.
		/// </summary>
		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			e.Fragment.Popup(e.Location);
		}
	}
}
