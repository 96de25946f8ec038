using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.WidgetCost
{
	/// <summary>
	/// Summary description for WidgetCostControl.
	/// </summary>
	public class WidgetCostControl : AnalyserControl
	{
		#region member_variables
		private DataView loadView;
		
		private System.Windows.Forms.ListBox widgetListBox;
		
		private System.Windows.Forms.DateTimePicker endDateTimePicker;
		private System.Windows.Forms.DateTimePicker startDateTimePicker;
		private System.Windows.Forms.NumericUpDown widgetsNumericUpDown;
		private System.Windows.Forms.ListBox loadListBox;
		//Required designer variable.
		private System.ComponentModel.IContainer components;

		//The query fragments
		private StringQueryFragment sFrag1, sFrag2, sFrag3, sFrag4, sFrag5, sFrag6, sFrag7;
		private StringQueryFragment widgetStringFrag;
		private NumericUpDownQueryFragment numWidgetsFrag;
		private ListBoxQueryFragment widgetFrag;
		private ListBoxQueryFragment loadFrag;
		private DateTimePickerQueryFragment startFrag, endFrag;
		private QueryTextBox theQueryTextBox;

		//The FragmentLists used to cache different types of query contents.
		private FragmentList goodFrags; //Has all of these query fragments
		private FragmentList errorFrags;
		private StringQueryFragment errorFrag;
		#endregion member_variables
		#region Methods
		#region Constructors & Destructors
		
		/// <summary>
		/// Constructor for WidgetCostControl and its listeners.
		/// </summary>
		public WidgetCostControl() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//Hide the component while it initialises
			this.Hide();

			widgetListBox = new System.Windows.Forms.ListBox();
			
			endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			loadListBox = new System.Windows.Forms.ListBox();
			widgetsNumericUpDown = new System.Windows.Forms.NumericUpDown();
			// 
			// widgetListBox
			// 
			this.widgetListBox.BackColor = System.Drawing.SystemColors.Window;
			this.widgetListBox.Name = "widgetListBox";
			this.widgetListBox.Size = new System.Drawing.Size(100, 50);
			this.endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.endDateTimePicker.Location = new System.Drawing.Point(248, 32);
			this.endDateTimePicker.Name = "endDateTimePicker";
			this.endDateTimePicker.Size = new System.Drawing.Size(144, 20);
			// 
			// startDateTimePicker
			// 
			this.startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			this.startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.startDateTimePicker.Location = new System.Drawing.Point(56, 32);
			this.startDateTimePicker.Name = "startDateTimePicker";
			this.startDateTimePicker.Size = new System.Drawing.Size(144, 20);
			// 
			// loadListBox
			// 
			this.loadListBox.Name = "loadListBox";
			this.loadListBox.Size = new System.Drawing.Size(104, 50);
			// 
			// widgetsNumericUpDown
			// 
			this.widgetsNumericUpDown.Location = new System.Drawing.Point(88, 8);
			this.widgetsNumericUpDown.Maximum = new System.Decimal(new int[] {
																				 999,
																				 0,
																				 0,
																				 0});
			this.widgetsNumericUpDown.Name = "widgetsNumericUpDown";
			this.widgetsNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.widgetsNumericUpDown.Size = new System.Drawing.Size(80, 20);
			//query fragments
			sFrag1 = new StringQueryFragment("If we produced");
			sFrag2 = new StringQueryFragment("units of");
			sFrag3 = new StringQueryFragment("on");
			sFrag4 = new StringQueryFragment("between");
			sFrag5 = new StringQueryFragment("and");
			sFrag6 = new StringQueryFragment("please calculate the cumulative cost per");
			sFrag7 = new StringQueryFragment(".");
			// This fragment starts empty and is filled in widgetFrag_TextChanged, so the widget
			// name appears a second time at the end of the sentence.
			widgetStringFrag = new StringQueryFragment("");

			numWidgetsFrag = new NumericUpDownQueryFragment(widgetsNumericUpDown);
			widgetFrag = new ListBoxQueryFragment(widgetListBox);
			loadFrag = new ListBoxQueryFragment(loadListBox);
			startFrag = new DateTimePickerQueryFragment(startDateTimePicker);
			endFrag = new DateTimePickerQueryFragment(endDateTimePicker);
			widgetFrag.TextChanged +=new QueryFragmentTextChangedEventHandler(widgetFrag_TextChanged);
			//Put the query fragments into the query text box.
			this.theQueryTextBox.AddFragment(this.sFrag1);
			this.theQueryTextBox.AddFragment(this.numWidgetsFrag);
			this.theQueryTextBox.AddFragment(this.sFrag2);
			this.theQueryTextBox.AddFragment(this.widgetFrag);
			this.theQueryTextBox.AddFragment(this.sFrag3);
			this.theQueryTextBox.AddFragment(this.loadFrag);
			this.theQueryTextBox.AddFragment(this.sFrag4);
			this.theQueryTextBox.AddFragment(this.startFrag);
			this.theQueryTextBox.AddFragment(this.sFrag5);
			this.theQueryTextBox.AddFragment(this.endFrag);
			this.theQueryTextBox.AddFragment(this.sFrag6);
			this.theQueryTextBox.AddFragment(this.widgetStringFrag);
			this.theQueryTextBox.AddFragment(this.sFrag7);

			goodFrags = this.theQueryTextBox.Fragments;
			errorFrags = new FragmentList();
			errorFrag = new StringQueryFragment("Please define one or more loads and production units by using the Tools and Configuration menus.");
			errorFrags.Add(errorFrag);

			//Initialise listeners
			// Load the load data into the loadListBox
			loadView = new DataView(ProductionDataAccess.Data.Production);
			ProductionDataAccess.Data.Production.ProductionRowChanged +=new ProductionData.ProductionRowChangeEventHandler(this.Production_ProductionRowChanged);
			
			// Load the widgetListBox
			this.widgetListBox.DataSource = ProductionDataAccess.Data.Widget;
			ProductionDataAccess.Data.Widget.WidgetRowChanged +=new ProductionData.WidgetRowChangeEventHandler(this.Widget_WidgetRowChanged);
			// ValueMember "Name" makes SelectedValue the widget name, which GetInput and the row
			// filter both read.
			this.widgetListBox.ValueMember = "Name";
			this.widgetListBox.DisplayMember = "Name";

			// Load the loadListBox
			this.loadListBox.DataSource = loadView;
			this.loadListBox.ValueMember = "Load";
			this.loadListBox.DisplayMember = "Load";

			// set some UI sizing paramters
			this.widgetsNumericUpDown.Maximum = System.Int32.MaxValue;

			// The handler is attached only after the widget data source is bound, and it fires
			// when ResetInputForm selects index 0.
			widgetListBox.SelectedIndexChanged +=new EventHandler(widgetListBox_SelectedIndexChanged);

			//Set up the inputForm widgets to have sensible values.
			this.ResetInputForm();
		}
		#endregion constructors & destructors

		#region public_methods
		public override void FillInputForm(AnalysisInput ai)
		{
			WCInput eai = (WCInput) ai;

			this.widgetsNumericUpDown.Value = eai.NumWidgets;
			// The lists are bound to the production rows, so the unit and the load are chosen by
			// name; the unit first, because choosing it fills the load list.
			this.widgetListBox.SelectedValue = eai.WidgetType;
			if (eai.Load != null)
				this.loadListBox.SelectedValue = eai.Load.LoadId;
			this.startDateTimePicker.Value = eai.StartDate;
			this.endDateTimePicker.Value = eai.EndDate;
		}
		public override void ResetInputForm()
		{
			this.setTheQueryTextBoxContents();
			this.widgetsNumericUpDown.Value = 5;
			this.startDateTimePicker.Value = DateTime.Today;
			this.endDateTimePicker.Value = DateTime.Today.AddDays(1);
			if(this.widgetListBox.Items.Count > 0)
			{
				this.widgetListBox.SelectedIndex = 0;
			}
		}
		public override AnalysisInput GetInput()
		{
			DateTime startDate = this.startDateTimePicker.Value;
			DateTime endDate = this.endDateTimePicker.Value;
			string	widgetType = null;
			string	loadId = null;
			Load	load = null;
			try
			{
				// Both calls throw when nothing is selected, and that case is turned into a
				// message and a null return. Callers must handle the null.
				widgetType = this.widgetListBox.SelectedValue.ToString();
				loadId = this.loadListBox.SelectedValue.ToString();
			}catch(Exception)
			{
				MessageBox.Show(this.FindForm(), "Please select values for the type of widget and the plant." 
					+ System.Environment.NewLine 
					+ "If no widgets or plants have been defined, "
					+ "please define them by going to Configuration->Analysis on the menu.");
				return null;
			}
			// The list holds the load's name; the analysis takes the load built from its details.
			foreach (DataRow details in LoadProfilesData.Loads.LoadDetails.Rows)
			{
				if (details["Load_Name"].ToString() == loadId)
					load = LoadProfilesData.buildLoad(LoadProfilesData.Loads.LoadDetails.Rows.IndexOf(details));
			}
			int numWidgets = (int)this.widgetsNumericUpDown.Value;
			return new WCInput(startDate, endDate, load, numWidgets, widgetType);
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
			this.theQueryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.theQueryTextBox.LinkColor = System.Drawing.Color.Blue;
			this.theQueryTextBox.LinkFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline);
			this.theQueryTextBox.Location = new System.Drawing.Point(0, 0);
			this.theQueryTextBox.Name = "theQueryTextBox";
			this.theQueryTextBox.ReadOnly = true;
			this.theQueryTextBox.Size = new System.Drawing.Size(432, 88);
			this.theQueryTextBox.TabIndex = 44;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// WidgetCostControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "WidgetCostControl";
			this.Size = new System.Drawing.Size(432, 88);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion Methods
		
		#region private_methods		
		private void setTheQueryTextBoxContents() 
		{
		}

		#endregion private_methods
		#region event_methods
		/// <summary>
		/// All of the work in response to changing the widget selected happens here.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void widgetListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Nothing is selected while the list is rebound or empty: the filter stays as it is.
			if (widgetListBox.SelectedValue == null)
				return;
			// Binding is suspended while the filter changes, so the list box does not react to the
			// view in a half-updated state.
			loadListBox.BindingContext[loadView].SuspendBinding();
			// Single quotes are doubled because RowFilter reads the name as a quoted string
			// literal. For example, O'Neil becomes 'O''Neil'.
			string viewFilter ="Widget = '"+ widgetListBox.SelectedValue.ToString().Replace("'", "''") +"'";
			loadView.RowFilter =  viewFilter;
			loadListBox.BindingContext[loadView].ResumeBinding();
			// The first load is chosen only if the filter left any. Otherwise the selection is
			// empty and GetInput reports it.
			if(loadListBox.Items.Count > 0)
			{
				loadListBox.SelectedIndex = 0;
			}
		}

		private void widgetFrag_TextChanged(object sender, QueryFragmentTextChangedEventArgs e)
		{
			this.widgetStringFrag.Text = this.widgetFrag.Text;
		}

		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			e.Fragment.Popup(e.Location);
		}
	
		/// <summary>
		/// Contains work to do in response to a change in the widget list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Widget_WidgetRowChanged(object sender, ProductionData.WidgetRowChangeEvent e)
		{
			this.setTheQueryTextBoxContents();
		}
		/// <summary>
		/// Contains work to do in response to a change in the PD configuration.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Production_ProductionRowChanged(object sender, ProductionData.ProductionRowChangeEvent e)
		{
			//Redraw the device list
			this.loadListBox.DataSource = null; // do this so it forces an update
			this.loadListBox.DataSource = this.loadView;
			this.loadListBox.DisplayMember = "Load";
			this.loadListBox.ValueMember = "Load";
			this.widgetListBox.DataSource = null; // do this so it forces an update
			this.widgetListBox.DataSource = ProductionDataAccess.Data.Widget;
			this.widgetListBox.ValueMember = "Name";
			this.widgetListBox.DisplayMember = "Name";
			this.setTheQueryTextBoxContents();
		}
		#endregion event_methods
	}
}
