namespace lornelix.Plugins.Analysis.EnergyCostTime
{
	partial class ECTControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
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
			this.theQueryTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.theQueryTextBox.LinkColor = System.Drawing.Color.Blue;
			this.theQueryTextBox.LinkFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.theQueryTextBox.Location = new System.Drawing.Point(0, 0);
			this.theQueryTextBox.Name = "theQueryTextBox";
			this.theQueryTextBox.ReadOnly = true;
			this.theQueryTextBox.Size = new System.Drawing.Size(544, 104);
			this.theQueryTextBox.TabIndex = 0;
			this.theQueryTextBox.Text = "";
			this.theQueryTextBox.QueryLinkClicked += new lornelix.Plugins.Analysis.QueryLinkClickedEventHandler(this.theQueryTextBox_QueryLinkClicked);
			// 
			// ECTControl
			// 
			this.Controls.Add(this.theQueryTextBox);
			this.Name = "ECTControl";
			this.Size = new System.Drawing.Size(544, 104);
			((System.ComponentModel.ISupportInitialize)(this.rm)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region InitializeComponent Custom

		private void InitializeFrags()
		{
			sFrag1 = new StringQueryFragment("Show me what");											// Fragment #1
			sFrag2 = new StringQueryFragment("I would have paid for energy on");						// Fragment #2
			sFrag3 = new StringQueryFragment("between");												// Fragment #3
			sFrag4 = new StringQueryFragment("and");													// Fragment #4
			sFrag5 = new StringQueryFragment("if I had been able to curtail load for");					// Fragment #5
			sFrag6 = new StringQueryFragment("hours each");												// Fragment #6
			sFrag7 = new StringQueryFragment("Compare actual load profile against a flat load of");		// Fragment #7
			sFrag8 = new StringQueryFragment("MW.");													// Fragment #8

			loadFrag = new ListBoxQueryFragment(loadListBox);											// Fragment #9
			startFrag = new DateTimePickerQueryFragment(startDateTimePicker);							// Fragment #10
			endFrag = new DateTimePickerQueryFragment(endDateTimePicker);								// Fragment #11
			curtailFrag = new NumericUpDownQueryFragment(curtailNumericUpDown);							// Fragment #12
			periodFrag = new ListBoxQueryFragment(periodListBox);										// Fragment #13
			flatLoadFrag = new NumericUpDownQueryFragment(flatLoadNumericUpDown);						// Fragment #14
			
			theQueryTextBox.AddFragment(sFrag1);
			theQueryTextBox.AddFragment(sFrag2);
			theQueryTextBox.AddFragment(loadFrag);
			theQueryTextBox.AddFragment(sFrag3);
			theQueryTextBox.AddFragment(startFrag);
			theQueryTextBox.AddFragment(sFrag4);
			theQueryTextBox.AddFragment(endFrag);
			theQueryTextBox.AddFragment(sFrag5);
			theQueryTextBox.AddFragment(curtailFrag);
			theQueryTextBox.AddFragment(sFrag6);
			theQueryTextBox.AddFragment(periodFrag);
			theQueryTextBox.AddFragment(sFrag7);
			theQueryTextBox.AddFragment(flatLoadFrag);
			theQueryTextBox.AddFragment(sFrag8);
	
			goodFrags = theQueryTextBox.Fragments;

			//Add the fragment which is displayed if no Loads have been Defined
			errorFrags = new FragmentList();
			errorFrag = new StringQueryFragment("Please define one or more loads using the Tools menu.");
			errorFrags.Add(errorFrag);
		}
		#endregion


		#region Variable declarations

		#region Controls
		private System.Windows.Forms.DateTimePicker endDateTimePicker;			// "end" DateTimePicker control
		private System.Windows.Forms.DateTimePicker startDateTimePicker;		// "start" DateTimePicker control
		private System.Windows.Forms.ListBox loadListBox;						// Load name listbox
		private System.Windows.Forms.NumericUpDown curtailNumericUpDown;		// Amount of load to curtail control
		private System.Windows.Forms.ListBox periodListBox;						// Period-type listbox
		private System.Windows.Forms.NumericUpDown flatLoadNumericUpDown;		// Load profile flat level control
		#endregion

		#region Query Fragments
		private StringQueryFragment sFrag1;				// Fragment #1
		private StringQueryFragment sFrag2;				// Fragment #2
		private StringQueryFragment sFrag3;				// Fragment #3
		private StringQueryFragment sFrag4;				// Fragment #4
		private StringQueryFragment sFrag5;				// Fragment #5
		private StringQueryFragment sFrag6;				// Fragment #6
		private StringQueryFragment sFrag7;				// Fragment #7
		private StringQueryFragment sFrag8;				// Fragment #8

		private ListBoxQueryFragment loadFrag;			// Fragment #9
		private DateTimePickerQueryFragment startFrag;	// Fragment #10
		private DateTimePickerQueryFragment endFrag;		// Fragment #11
		private NumericUpDownQueryFragment curtailFrag;	// Fragment #12
		private QueryTextBox theQueryTextBox;			// The QueryTextBox on which we draw our fragments
		private ListBoxQueryFragment periodFrag;			// Fragment #13
		private NumericUpDownQueryFragment flatLoadFrag;	// Fragment #14

		// A list of the fragments, so we can replace the contents of the QueryTextBox easily
		private FragmentList goodFrags;

		// A list of fragments to show when all is not correctly configured
		private FragmentList errorFrags;
		private StringQueryFragment errorFrag;
		#endregion
		#endregion
	}
}
