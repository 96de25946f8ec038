/*
 * Builds the input form for a load-trend analysis as one sentence of query fragments shown in a
 * read-only QueryTextBox. Fixed words alternate with fragments that wrap list boxes and date
 * pickers, and clicking a linked fragment pops up its control. The constructor creates those
 * controls, assembles the fragments in reading order, binds the period and statistic lists, and
 * then calls ResetInputForm. ResetInputForm shows either that sentence or a one-line error,
 * depending on whether the load list has items. GetInput reads the selections back into an
 * LTInput, FillInputForm does the reverse, and a period change switches between showing the
 * statistic fragment and the word "data".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lornelix.Licence;
using lornelix.Plugins.Analysis;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.LoadTrends
{
	/// <summary>
	/// Summary description for LoadTrendsControl.
	/// </summary>
	public class LoadTrendsControl : AnalyserControl
	{
		private System.ComponentModel.IContainer components;
		private StringQueryFragment s1Frag;
		private ControlQueryFragment periodFrag;
		private ControlQueryFragment statFrag;
		private ControlQueryFragment loadFrag;
		private StringQueryFragment s2Frag;
		private StringQueryFragment s3Frag;				
		private DateTimePickerQueryFragment startFrag;
		private StringQueryFragment s4Frag;
		private DateTimePickerQueryFragment endFrag;
		private System.Windows.Forms.ListBox periodListBox;
		private System.Windows.Forms.ListBox statListBox;
		private System.Windows.Forms.ListBox loadListBox;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private QueryTextBox theQueryTextBox;
		private System.Windows.Forms.DateTimePicker endDateTimePicker;		
		private StringQueryFragment dataFrag;
		private FragmentList goodFrags;
		private FragmentList errorFrags;
		private StringQueryFragment errorFrag;
		
		public LoadTrendsControl()
		{			
			InitializeComponent();
			Hide();
						
			// None of these controls is added to this control's Controls collection here; each is
			// reached through the fragment that wraps it.
			endDateTimePicker = new DateTimePicker();
			startDateTimePicker = new DateTimePicker();
			loadListBox = new ListBox();
			statListBox = new ListBox();
			periodListBox = new ListBox();
			
			// 
			// endDateTimePicker
			//
			endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			endDateTimePicker.Format = DateTimePickerFormat.Custom;
			endDateTimePicker.Name = "endDateTimePicker";
			endDateTimePicker.Size = new System.Drawing.Size(136, 20);
			endDateTimePicker.TabIndex = 19;
			//
			// startDateTimePicker
			//			
			startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			startDateTimePicker.Format = DateTimePickerFormat.Custom;
			startDateTimePicker.Name = "startDateTimePicker";
			startDateTimePicker.Size = new System.Drawing.Size(136, 20);
			startDateTimePicker.TabIndex = 18;			
			//
			// loadListBox
			//		
			loadListBox.Name = "loadListBox";
			loadListBox.Size = new System.Drawing.Size(120, 60);
			loadListBox.TabIndex = 16;
			//
			// statListBox
			//
			statListBox.Name = "statListBox";
			statListBox.Size = new System.Drawing.Size(120, 100);
			statListBox.TabIndex = 15;
			//
			// periodListBox
			//
			periodListBox.Name = "periodListBox";
			periodListBox.Size = new System.Drawing.Size(120, 100);
			periodListBox.TabIndex = 14;
			
			// 
			// TheQueryTextBox construction
			//	
			s1Frag = new StringQueryFragment("Show me the");
			theQueryTextBox.AddFragment(s1Frag);
			
			periodFrag = new ListBoxQueryFragment(periodListBox);
			theQueryTextBox.AddFragment(periodFrag);
			
			statFrag = new ListBoxQueryFragment(statListBox);
			// Hidden at first to match the RAW default period; periodListBox_SelectedIndexChanged
			// toggles it afterwards.
			statFrag.Visible = false;
			theQueryTextBox.AddFragment(statFrag);
			
			dataFrag = new StringQueryFragment("data");
			theQueryTextBox.AddFragment(dataFrag);
			
			s2Frag = new StringQueryFragment("for");
			theQueryTextBox.AddFragment(s2Frag);
			
			loadFrag = new ListBoxQueryFragment(loadListBox);
			theQueryTextBox.AddFragment(loadFrag);
			
			s3Frag = new StringQueryFragment("between");
			theQueryTextBox.AddFragment(s3Frag);
			
			// The picker is unchecked while its fragment is constructed and checked again straight
			// after, so keep these three lines together and in this order.
			startDateTimePicker.Checked = false;
			startFrag = new DateTimePickerQueryFragment(startDateTimePicker);
			startDateTimePicker.Checked = true;
			theQueryTextBox.AddFragment(startFrag);
			
			s4Frag = new StringQueryFragment("and");
			theQueryTextBox.AddFragment(s4Frag);
			
			endDateTimePicker.Checked = false;
			endFrag = new DateTimePickerQueryFragment(endDateTimePicker);
			endDateTimePicker.Checked = true;
			theQueryTextBox.AddFragment(endFrag);			
						
			// Keeps the full sentence so setTheQueryTextBoxContents can switch back to it after
			// the error list has been shown.
			goodFrags = theQueryTextBox.Fragments;
			
			errorFrags = new FragmentList();
			errorFrag = new StringQueryFragment("Please define one or more loads using the Tools menu.");
			errorFrags.Add(errorFrag);			
			
			// With ValueMember set to "Value", SelectedValue yields the enum values that
			// ResetInputForm, FillInputForm and GetInput read and write.
			periodListBox.DataSource = AnalysisPeriodMapper.EnumMapList.Values;
			periodListBox.ValueMember = "Value";
			periodListBox.DisplayMember = "Adjective";
			
			statListBox.DataSource = StatisticMapper.EnumMapList.Values;
			statListBox.ValueMember = "Value";
			statListBox.DisplayMember = "Plural";
			
			// Nothing here fills the load list, so at construction it is empty and ResetInputForm
			// shows the error sentence.
			loadListBox.DisplayMember = "LoadId";
			
			// Subscribed after the DataSource bindings, so selection changes made while binding
			// are not handled.
			periodListBox.SelectedIndexChanged += new EventHandler(periodListBox_SelectedIndexChanged);
						
			ResetInputForm();
		}
		
		/// <summary>
		/// Throws InvalidCastException for input that is not an LTInput. The period is set before
		/// the statistic because a change to RAW makes the handler force the statistic to TOTAL,
		/// and setting the statistic afterwards overwrites that.
		/// </summary>
		public override void FillInputForm(AnalysisInput ai)
		{
			LTInput input = (LTInput)ai;
			
			periodListBox.SelectedValue = input.Period;
			statListBox.SelectedValue = input.Statistic;
			loadListBox.SelectedItem = input.Load;
			// DateTimePicker.Value throws if the date lies outside the picker's MinDate and
			// MaxDate.
			startDateTimePicker.Value = input.StartDate;
			endDateTimePicker.Value = input.EndDate;
		}
		
		public override void ResetInputForm()
		{
			// The fragment list is chosen before any selection is set.
			setTheQueryTextBoxContents();
			
			periodListBox.SelectedValue = AnalysisPeriodType.RAW;
			statListBox.SelectedValue = StatisticType.TOTAL;
			// The guard is needed because setting SelectedIndex to 0 on an empty list would throw.
			if (loadListBox.Items.Count > 0)
			{
				loadListBox.SelectedIndex = 0;
			}
			DateTime today = DateTime.Today;
			startDateTimePicker.Value = today;
			// The default range runs from midnight today to midnight tomorrow, one day long.
			endDateTimePicker.Value = today.AddDays(1);
		}
		
		public override AnalysisInput GetInput()
		{			
			
			DateTime start = startDateTimePicker.Value;
			DateTime end = endDateTimePicker.Value;
			// Reversed dates are swapped rather than rejected; for example, a start of 10:00 and
			// an end of 08:00 become a range from 08:00 to 10:00.
			if (start > end)
			{
				DateTime swap = start;
				start = end;
				end = swap;
			}
						
			// A load must be selected. With none, the user is asked to define one.
			lornelix.Plugins.LoadProfiles.Load load = (lornelix.Plugins.LoadProfiles.Load)loadListBox.SelectedItem;
			// Throws a plain Exception whose message is the same sentence the error fragment
			// shows.
			if (load == null)
				throw new Exception(errorFrag.Text);
			// These unboxing casts need a selection in both lists; a null SelectedValue would
			// throw.
			AnalysisPeriodType period = (AnalysisPeriodType)periodListBox.SelectedValue;		
			StatisticType stat = (StatisticType)statListBox.SelectedValue;
				
			return new LTInput(start, end, load, period, stat);																		
		}
		
		#region InitializeComponent
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.theQueryTextBox = new lornelix.Plugins.Analysis.QueryTextBox();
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
			this.theQueryTextBox.Size = new System.Drawing.Size(432, 160);
			this.theQueryTextBox.TabIndex = 0;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new lornelix.Plugins.Analysis.QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// LoadTrendsControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "LoadTrendsControl";
			this.Size = new System.Drawing.Size(432, 160);
			this.ResumeLayout(false);
		}
		#endregion
		
		
		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base class
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		
		
		private void setTheQueryTextBoxContents()
		{
			// Swaps the whole fragment list, so the sentence and the error never appear together.
			theQueryTextBox.Fragments = loadListBox.Items.Count > 0 ? goodFrags : errorFrags;
		}
		
		private void periodListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			AnalysisPeriodType period = 
				(AnalysisPeriodType)periodListBox.SelectedValue;
				
			// RAW reads "Show me the <period> data"; any other period replaces "data" with the
			// plural statistic name, and RAW pins the hidden statistic to TOTAL.
			if (period == AnalysisPeriodType.RAW)
			{
				statFrag.Visible = false;
				statListBox.SelectedValue = StatisticType.TOTAL;
				dataFrag.Visible = true;
			}
			else
			{
				statFrag.Visible = true;
				dataFrag.Visible = false;
			}
		}
		
		/// <summary>
		/// Forwards the click to the clicked fragment, which pops up its own control at the click
		/// location.
		/// </summary>
		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			e.Fragment.Popup(e.Location);
		}			
	}
}
