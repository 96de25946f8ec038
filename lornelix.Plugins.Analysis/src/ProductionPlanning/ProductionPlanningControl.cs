using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lornelix.Licence;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.ProductionPlanning
{
	/// <summary>
	/// This is the GUI control that controls 
	/// display and accepts input from the user on how he 
	/// wants to query production planning
	/// </summary>
	public class ProductionPlanningControl : AnalyserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox contiguousListBox;
		private System.Windows.Forms.ListBox widgetsListBox;
		private System.Windows.Forms.ListBox loadListBox;
		private System.Windows.Forms.NumericUpDown widgetsNumericUpDown;
		private System.Windows.Forms.ListBox pdSensitivityListBox;
		private StringQueryFragment sFrag1;
		private StringQueryFragment sFrag2;
		private StringQueryFragment sFrag3;
		private StringQueryFragment sFrag4;
		private StringQueryFragment sFrag5;
		private StringQueryFragment sFrag6;
		private StringQueryFragment sFrag7;
		private StringQueryFragment timerFrag;
		private NumericUpDownQueryFragment numWidgetsFrag;
		private ListBoxQueryFragment widgetFrag;
		private ListBoxQueryFragment loadFrag;
		private System.Windows.Forms.Timer pdTimer;
		private QueryTextBox theQueryTextBox;
		private ListBoxQueryFragment contiguousFrag;
		private ListBoxQueryFragment pdSensitivityFrag;
		FragmentList goodFrags;
		FragmentList errorFrags;
		StringQueryFragment errorFrag;

		public ProductionPlanningControl()
		{
			InitializeComponent();
			// The control stays hidden until the host shows it, so building the list boxes and
			// fragments below is not drawn half-finished.
			Hide();
			//Create the list boxes
			contiguousListBox = new System.Windows.Forms.ListBox();
			widgetsListBox = new System.Windows.Forms.ListBox();
			loadListBox = new System.Windows.Forms.ListBox();
			widgetsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			pdSensitivityListBox = new System.Windows.Forms.ListBox();
			//Sets up the item collection of the contiguous list box
			// Item collections are MUCH lighter-weight than the
			// DataManager/DataSource system.
			contiguousListBox.Items.AddRange(new object[] {"must", "need not"});
			contiguousListBox.Name = "contiguousListBox";
			contiguousListBox.Size = new System.Drawing.Size(120, 50);
			//Determines the position and size of the widget listbox
			widgetsListBox.Name = "widgetsListBox";
			widgetsListBox.Size = new System.Drawing.Size(120, 5*widgetsListBox.ItemHeight);
			//Determines the position and size of the load list box
			loadListBox.Name = "loadListBox";
			loadListBox.Size = new System.Drawing.Size(120, 5*loadListBox.ItemHeight);
			//Determines the position and size of the pdSensitivity list box
			pdSensitivityListBox.Name = "pdSensitivityListBox";
			pdSensitivityListBox.Size = new System.Drawing.Size(500, 10*pdSensitivityListBox.ItemHeight);
			//Determines the position and size of the widget numeric updown
			widgetsNumericUpDown.Name = "widgetsNumericUpDown";
			widgetsNumericUpDown.Size = new System.Drawing.Size(56, 20);
			widgetsNumericUpDown.Minimum = 1;
			widgetsNumericUpDown.Increment = 1;
			widgetsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//Setup the string fragment objects
			sFrag1 = new StringQueryFragment("Please tell me when would be the least-cost time in the next");
			sFrag2 = new StringQueryFragment("when I can schedule production of" );
			sFrag3 = new StringQueryFragment("on");
			sFrag4 = new StringQueryFragment(". Production");
			sFrag5 = new StringQueryFragment("be scheduled as a single block.");
			sFrag6 = new StringQueryFragment("Assume the");
			sFrag7 = new StringQueryFragment("predispatch run.");
			// Starts empty and is filled with the countdown text by ResetInputForm, FillInputForm
			// and each timer tick.
			timerFrag = new StringQueryFragment("");
			numWidgetsFrag = new NumericUpDownQueryFragment(widgetsNumericUpDown);
			widgetFrag = new ListBoxQueryFragment(widgetsListBox);
			loadFrag = new ListBoxQueryFragment(loadListBox);
			contiguousFrag = new ListBoxQueryFragment(contiguousListBox);
			pdSensitivityFrag = new ListBoxQueryFragment(pdSensitivityListBox);
			//Puts the fragments in order
			theQueryTextBox.AddFragment(sFrag1);
			theQueryTextBox.AddFragment(timerFrag);
			theQueryTextBox.AddFragment(sFrag2);
			theQueryTextBox.AddFragment(numWidgetsFrag);
			theQueryTextBox.AddFragment(widgetFrag);
			theQueryTextBox.AddFragment(sFrag3);
			theQueryTextBox.AddFragment(loadFrag);
			theQueryTextBox.AddFragment(sFrag4);
			theQueryTextBox.AddFragment(contiguousFrag);
			theQueryTextBox.AddFragment(sFrag5);
			theQueryTextBox.AddFragment(sFrag6);
			theQueryTextBox.AddFragment(pdSensitivityFrag);
			theQueryTextBox.AddFragment(sFrag7);
			// Keeps the normal sentence so it can be told apart from the error list built next.
			goodFrags = theQueryTextBox.Fragments;
			//Sets up the error fragments
			errorFrags = new FragmentList();
			errorFrag = new StringQueryFragment("Please define one or more loads and production units by using the Tools and Configuration menus.");
			errorFrags.Add(errorFrag);
			//Sets up the datasources of the list boxes
			pdSensitivityListBox.DataSource = ProductionPlanningMapper.EnumMapList.Values;
			pdSensitivityListBox.ValueMember = "Value";
			pdSensitivityListBox.DisplayMember = "Singular";
			// Ticks every 60000 ms, so the countdown shown in timerFrag is at most a minute stale.
			pdTimer.Start();
			widgetsListBox.DataSource = ProductionDataAccess.Data.Widget;
			// Renaming or adding production units refreshes the query text through this handler.
			ProductionDataAccess.Data.Widget.WidgetRowChanged += new ProductionData.WidgetRowChangeEventHandler(Widget_WidgetRowChanged);
			widgetsListBox.ValueMember = "Name";
			widgetsListBox.DisplayMember = "Name";
			loadListBox.DisplayMember = "LoadId";
			// Runs last, after every list box and fragment exists, because it writes to the
			// numeric box and the contiguous list.
			ResetInputForm();
		}
		/// <summary>
		/// Fills the production planning form with the inputs that were input 
		/// from the user through the GUI.
		/// </summary>
		/// <param name="ai">input that was entered by the user</param>
		public override void FillInputForm(AnalysisInput ai)
		{
			PPInput input = (PPInput) ai;
			widgetsListBox.SelectedValue = input.WidgetType;
			// NumericUpDown throws if the stored count is below its Minimum of 1.
			widgetsNumericUpDown.Value = input.NumWidgets;
			loadListBox.SelectedItem = input.Load;
			pdSensitivityListBox.SelectedValue = input.PDScenario;
			contiguousListBox.SelectedIndex = (input.Contiguous)? 0:1;
			TimeSpan ts  = NumPredispatchHours();
			timerFrag.Text = FormatTimerString(ts);
		}
		/// <summary>
		/// Resets the prod planning form to the default values of 
		/// the query
		/// </summary>
		public override void ResetInputForm()
		{
			setTheQueryTextBoxContents();
			TimeSpan ts = NumPredispatchHours();
			timerFrag.Text = FormatTimerString(ts);
			contiguousListBox.SelectedIndex = 0;
			// Default count of 5 satisfies the Minimum of 1 set on the control.
			widgetsNumericUpDown.Value = 5;
			
		}
		/// <summary>
		/// Gets the input values from the GUI form
		/// </summary>
		/// <returns>the PPInput object that was input</returns>
		public override AnalysisInput GetInput()
		{
			/*This part of the method sets up the parameters that would be common to all
			 * input in	the production planning studio.  The UI will allow the user to select
			 * different ways of querying the data, but all querys need to be started at the 
			 * same time and end with the same time, which is the end of the predispatch period.
			*/
			DateTime start = DateTime.Now;
			DateTime end = start + NumPredispatchHours();
			//The common fields
			Load load = (Load) loadListBox.SelectedItem;
			ProductionPlanningType pdSensitivity = (ProductionPlanningType) 
				pdSensitivityListBox.SelectedValue;
			int widgets = (int) widgetsNumericUpDown.Value;
			// Throws if no production unit is selected, since SelectedValue is then null.
			string widgetsName = widgetsListBox.SelectedValue.ToString();
			// Index 0 ("must") gives true; any other index, including -1 for no selection, gives
			// false.
			bool contiguous = contiguousListBox.SelectedIndex == 0;
			return new PPInput(start,end,widgets,widgetsName,load,pdSensitivity,contiguous);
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pdTimer = new System.Windows.Forms.Timer(this.components);
			this.theQueryTextBox = new lornelix.Plugins.Analysis.QueryTextBox();
			((System.ComponentModel.ISupportInitialize)(rm)).BeginInit();
			this.SuspendLayout();
			// 
			// pdTimer
			// 
			this.pdTimer.Interval = 60000;
			this.pdTimer.Tick += new System.EventHandler(this.labelTimer_Tick);
			// 
			// theQueryTextBox
			// 
			this.theQueryTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.theQueryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.theQueryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.theQueryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.theQueryTextBox.LinkColor = System.Drawing.Color.Blue;
			this.theQueryTextBox.LinkFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.theQueryTextBox.Location = new System.Drawing.Point(0, 0);
			this.theQueryTextBox.Name = "theQueryTextBox";
			this.theQueryTextBox.ReadOnly = true;
			this.theQueryTextBox.Size = new System.Drawing.Size(432, 120);
			this.theQueryTextBox.TabIndex = 56;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new lornelix.Plugins.Analysis.QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// ProductionPlanningControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.theQueryTextBox});
			this.Name = "ProductionPlanningControl";
			this.Size = new System.Drawing.Size(432, 120);
			((System.ComponentModel.ISupportInitialize)(rm)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Event handlers
		/// <summary>
		/// Method that is called once every minute when the 
		/// timer updates
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void labelTimer_Tick(object sender, EventArgs e)
		{
			TimeSpan ts = NumPredispatchHours();
			timerFrag.Text = FormatTimerString(ts);
		}
		#endregion
		#region Private helper functions
		/// <summary>
		/// Find the length of time from now to the end of the predispatch period.
		/// This is 17 hours plus the time remaining until the next 11am.
		/// </summary>
		/// <returns></returns>
		private TimeSpan NumPredispatchHours()
		{
			// fixed part of the predispatch period
			TimeSpan retValue = new TimeSpan(17,0,0); 
			// is it before or after 11am
			DateTime now = DateTime.Now;
			DateTime dispatch = new DateTime(now.Year,now.Month,now.Day,11,0,0);
			if (now.Hour < 11)
				dispatch = dispatch.AddDays(-1);

			// get time elapsed since the last 11am
			TimeSpan intraDayRest = now -dispatch;
			// add the time remaining until the next 11am
			TimeSpan oneDay = new TimeSpan(24,0,0);
			// Example: at 14:30 the last 11am was 3.5 h ago, so 24 - 3.5 = 20.5 h remain to the
			// next 11am and the result is 37.5 h. The result always lies just above 17 h up to 41
			// h.
			retValue = retValue + (oneDay - intraDayRest);
			return retValue;
		}

		private string FormatTimerString(TimeSpan ts)
		{
			string days = string.Empty;
			// Days is omitted when zero; with the 17 to 41 h range from NumPredispatchHours it is
			// 0 or 1.
			switch (ts.Days)
			{
				case 0:
					days = "";
					break;
				case 1:
					days = "1 day, ";
					break;
				default:
					days = ts.Days + " days, ";
					break;
			}
			// Example: 1 day, 13 h, 30 min gives "1 day, 13 hours and 30 minutes"; only an exact
			// count of 1 takes the singular.
			string hours = (ts.Hours == 1) ? "1 hour and ": ts.Hours+" hours and ";
			string minutes = (ts.Minutes == 1)? "1 minute" : ts.Minutes+ " minutes";
			return days + hours + minutes;
		}
		/// <summary>
		/// Private helper function called whenever the query 
		/// text box contents may need refreshing
		/// </summary>
		private void setTheQueryTextBoxContents()
		{
		}
		/// <summary>
		/// private event handler that pops up the editor for the 
		/// clicked query fragment
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			// Licences whose product name contains "Bronze" cannot open the predispatch-scenario
			// editor; every other fragment still pops up its editor.
			if ( e.Fragment == pdSensitivityFrag && GRLicence.Product.IndexOf("Bronze") != -1 )
			{
				MessageBox.Show( (IWin32Window)this.FindForm(), "This parameter can be changed only in the deSide Gold and Silver Models.", "Parameter cannot be modified", MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
			else
			{
				e.Fragment.Popup( e.Location);
			}
		}
		/// <summary>
		/// Event handler that looks for any changes to the widget 
		/// table, in the case of a row change, this event handler
		/// will update the query text to reflect the newly named
		/// production units
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Widget_WidgetRowChanged(object sender, ProductionData.WidgetRowChangeEvent e)
		{
			setTheQueryTextBoxContents();
		}
		#endregion
	}

}
