/*
 * Builds a sentence-style query form for a price duration curve that asks for a data type,
 * optional lower and upper bounds, a region, a start and end time, and a band grouping. Text and
 * control fragments are appended in reading order to theQueryTextBox. Selection changes in the
 * data type, bound and grouping list boxes rerun setFormVisibilities, which shows the $ or MW unit
 * beside each value or hides it. GetInput packs the controls into a PDInput, using NaN for an
 * unspecified bound and encoding the grouping mode through BandSize and NumBands. FillInputForm
 * reverses that encoding.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using lornelix.Data;
using lornelix.Plugins;

namespace lornelix.Plugins.Analysis.PriceDuration
{
	/// <summary>
	/// An analyser that will produce the price duration curve over an
	/// interval.
	/// </summary>
	public class PriceDurationControl : AnalyserControl
	{		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Defines a query input form for Price Duration.
		/// </summary>
			private StringQueryFragment sFrag1;
			private StringQueryFragment sFrag2;
			private StringQueryFragment sFrag3;

			/// <summary>
			/// These are the words and units around lowFrag; the setLowerBound methods show or hide
			/// them together, so the bound reads as either a price or an energy value.
			/// </summary>
			private StringQueryFragment lowOfFrag;
			private StringQueryFragment lowDollarFrag;
			private StringQueryFragment lowMWFrag;
			private StringQueryFragment sFrag4;

			private StringQueryFragment sFrag5;

			/// <summary>
			/// Same role for highFrag, driven by the setUpperBound methods.
			/// </summary>
			private StringQueryFragment highOfFrag;
			private StringQueryFragment highDollarFrag;
			private StringQueryFragment highMWFrag;
			private StringQueryFragment sFrag6;

			private StringQueryFragment sFrag7;

			private StringQueryFragment sFrag8;
			private StringQueryFragment sFrag9;
			private StringQueryFragment sFrag10;

			/// <summary>
			/// Units for groupFrag; the setGroup methods show one of them in dynamic mode and hide
			/// both in fixed mode.
			/// </summary>
			private StringQueryFragment groupDollarFrag;
			private StringQueryFragment groupMWFrag;
			private StringQueryFragment sFrag11;

			private ListBoxQueryFragment dtypeFrag;
			private ListBoxQueryFragment lowChoiceFrag;
			private ListBoxQueryFragment highChoiceFrag;
			private ListBoxQueryFragment regionFrag;
			private ListBoxQueryFragment groupChoiceFrag;
			private DateTimePickerQueryFragment startFrag;
			private DateTimePickerQueryFragment endFrag;
			private NumericUpDownQueryFragment lowFrag;
			private NumericUpDownQueryFragment highFrag;

			private QueryTextBox theQueryTextBox;
			/// <summary>
			/// Holds a band count in fixed mode and a band width in dynamic mode, depending on
			/// groupListBox.
			/// </summary>
			private NumericUpDownQueryFragment groupFrag;
			private System.Windows.Forms.ListBox groupListBox;
			private System.Windows.Forms.NumericUpDown lowNumericUpDown;
			private System.Windows.Forms.NumericUpDown highNumericUpDown;
			private System.Windows.Forms.NumericUpDown groupNumericUpDown;
			private System.Windows.Forms.ListBox regionListBox;
			private System.Windows.Forms.ListBox upperListBox;
			private System.Windows.Forms.ListBox lowerListBox;
			private System.Windows.Forms.DateTimePicker endDateTimePicker;
			private System.Windows.Forms.DateTimePicker startDateTimePicker;
			private System.Windows.Forms.ListBox dtypeListBox;
		

		public PriceDurationControl()
		{
			// Runs first because it creates theQueryTextBox, which the AddFragment calls below
			// need.
			InitializeComponent();

			groupListBox = new System.Windows.Forms.ListBox();
			regionListBox = new System.Windows.Forms.ListBox();
			upperListBox = new System.Windows.Forms.ListBox();
			lowerListBox = new System.Windows.Forms.ListBox();
			endDateTimePicker = new System.Windows.Forms.DateTimePicker();
			startDateTimePicker = new System.Windows.Forms.DateTimePicker();
			dtypeListBox = new System.Windows.Forms.ListBox();
			lowNumericUpDown = new System.Windows.Forms.NumericUpDown();
			highNumericUpDown = new System.Windows.Forms.NumericUpDown();
			groupNumericUpDown = new System.Windows.Forms.NumericUpDown();

			lowerListBox.Size = new System.Drawing.Size(120, 60);
			// Index 0 means no bound and index 1 means a bound taken from lowNumericUpDown.
			// LowerBound and setFormVisibilities test these indices, so the item order matters.
			lowerListBox.Items.AddRange(new object[] {
														 "lowest possible",
														 "specified"});
			lowerListBox.SelectedIndexChanged += new EventHandler(lowerListBox_SelectedIndexChanged);

			upperListBox.Size = new System.Drawing.Size(120, 60);
			upperListBox.Items.AddRange(new object[] {
														 "highest possible",
														 "specified"});
			upperListBox.SelectedIndexChanged += new EventHandler(upperListBox_SelectedIndexChanged);

			groupListBox.Size = new System.Drawing.Size(80, 60);
			// Index 0 gives a fixed number of bands and index 1 gives bands of a fixed width.
			// BandSize, NumBands and setFormVisibilities read these indices.
			groupListBox.Items.AddRange(new object[] {
														 "fixed set",
														 "dynamic"});
			groupListBox.SelectedIndexChanged += new EventHandler(groupListBox_SelectedIndexChanged);

			dtypeListBox.Size = new System.Drawing.Size(200, 100);
			dtypeListBox.SelectedIndexChanged +=new EventHandler(dtypeListBox_SelectedIndexChanged);
			
			endDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			endDateTimePicker.Location = new System.Drawing.Point(368, 32);
			endDateTimePicker.Name = "endDateTimePicker";
			endDateTimePicker.Size = new System.Drawing.Size(144, 20);

			startDateTimePicker.CustomFormat = "dd MMM yyyy hh:mm tt";
			startDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			startDateTimePicker.Location = new System.Drawing.Point(192, 32);
			startDateTimePicker.Name = "startDateTimePicker";
			startDateTimePicker.Size = new System.Drawing.Size(144, 20);

			lowNumericUpDown.DecimalPlaces = 0;
			lowNumericUpDown.Increment = new decimal(1);

			// Bounds are whole numbers from -5000 to 10000. FillInputForm casts a stored bound
			// into this control, and a NumericUpDown rejects a value outside its range with an
			// exception.
			lowNumericUpDown.Minimum = new decimal(-5000);
			lowNumericUpDown.Maximum = new decimal(10000);
			lowNumericUpDown.Name = "lowNumericUpDown";
			lowNumericUpDown.Size = new System.Drawing.Size(50, 20);
			lowNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			
			highNumericUpDown.DecimalPlaces = 0;
			highNumericUpDown.Increment = new decimal(1);
			highNumericUpDown.Minimum = new decimal(-5000);
			highNumericUpDown.Maximum = new decimal(10000);
			highNumericUpDown.Name = "lowNumericUpDown";
			highNumericUpDown.Size = new System.Drawing.Size(50, 20);
			highNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;									

			groupNumericUpDown.DecimalPlaces = 0;
			groupNumericUpDown.Increment = new decimal(1);
			// A minimum of 1 keeps NumBands at 1 or more in fixed mode, so a NumBands of 0 can
			// only come from dynamic mode, which FillInputForm relies on.
			groupNumericUpDown.Minimum = new decimal(1);
			groupNumericUpDown.Maximum = new decimal(1000);
			groupNumericUpDown.Name = "lowNumericUpDown";
			groupNumericUpDown.Size = new System.Drawing.Size(50, 20);
			groupNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			
			
			sFrag1 = new StringQueryFragment("Show me the number of hours that the");
			sFrag2 = new StringQueryFragment("has fallen within the");
			sFrag3 = new StringQueryFragment("lower bound");
			lowOfFrag = new StringQueryFragment("of");
			lowDollarFrag = new StringQueryFragment("$");
			lowMWFrag = new StringQueryFragment("MW");
			sFrag4 = new StringQueryFragment("and");

			sFrag5 = new StringQueryFragment("upper bound");
			highOfFrag = new StringQueryFragment("of");
			highDollarFrag = new StringQueryFragment("$");
			highMWFrag = new StringQueryFragment("MW");
			sFrag6 = new StringQueryFragment("in");

			sFrag7 = new StringQueryFragment("between");
			sFrag8 = new StringQueryFragment("and");
			sFrag9 = new StringQueryFragment(". Group the data into a");
			sFrag10 = new StringQueryFragment("of");
			groupDollarFrag = new StringQueryFragment("$");
			groupMWFrag = new StringQueryFragment("MW");
			sFrag11 = new StringQueryFragment("bands.");			


			dtypeFrag = new ListBoxQueryFragment(dtypeListBox);
			regionFrag = new ListBoxQueryFragment(regionListBox);
			lowChoiceFrag = new ListBoxQueryFragment(lowerListBox);
			highChoiceFrag = new ListBoxQueryFragment(upperListBox);
			groupChoiceFrag = new ListBoxQueryFragment(groupListBox);

			startFrag = new DateTimePickerQueryFragment(startDateTimePicker);
			endFrag = new DateTimePickerQueryFragment(endDateTimePicker);
			lowFrag = new NumericUpDownQueryFragment(lowNumericUpDown);
			highFrag = new NumericUpDownQueryFragment(highNumericUpDown);
			groupFrag = new NumericUpDownQueryFragment(groupNumericUpDown);

			// The order of these calls is the sentence order. $ sits before each number and MW
			// after it, so either unit reads naturally once the other is hidden.
			theQueryTextBox.AddFragment(sFrag1);
			theQueryTextBox.AddFragment(dtypeFrag);
			theQueryTextBox.AddFragment(sFrag2);
			theQueryTextBox.AddFragment(lowChoiceFrag);
			theQueryTextBox.AddFragment(sFrag3);
			theQueryTextBox.AddFragment(lowOfFrag);
			theQueryTextBox.AddFragment(lowDollarFrag);
			theQueryTextBox.AddFragment(lowFrag);
			theQueryTextBox.AddFragment(lowMWFrag);
			theQueryTextBox.AddFragment(sFrag4);
			theQueryTextBox.AddFragment(highChoiceFrag);
			theQueryTextBox.AddFragment(sFrag5);
			theQueryTextBox.AddFragment(highOfFrag);
			theQueryTextBox.AddFragment(highDollarFrag);
			theQueryTextBox.AddFragment(highFrag);
			theQueryTextBox.AddFragment(highMWFrag);
			theQueryTextBox.AddFragment(sFrag6);
			theQueryTextBox.AddFragment(regionFrag);
			theQueryTextBox.AddFragment(sFrag7);
			theQueryTextBox.AddFragment(startFrag);
			theQueryTextBox.AddFragment(sFrag8);
			theQueryTextBox.AddFragment(endFrag);
			theQueryTextBox.AddFragment(sFrag9);
			theQueryTextBox.AddFragment(groupChoiceFrag);
			theQueryTextBox.AddFragment(sFrag10);
			theQueryTextBox.AddFragment(groupDollarFrag);
			theQueryTextBox.AddFragment(groupFrag);
			theQueryTextBox.AddFragment(groupMWFrag);
			theQueryTextBox.AddFragment(sFrag11);

			// SelectedValue becomes each item's Value, which GetInput and setFormVisibilities cast
			// to AnalysisDataType.
			dtypeListBox.DataSource = AnalysisDataMapper.EnumMapList.Values;
			dtypeListBox.ValueMember = "Value";
			dtypeListBox.DisplayMember = "Singular";

			regionListBox.DataSource = rm.Region;
			regionListBox.DisplayMember = "DisplayName";
			regionListBox.ValueMember = "Name";
			
			// Called last so every list box already has items when indices are set.
			ResetInputForm();
		}


		public override AnalysisInput GetInput()
		{
			// Make sure the datetimes are in chronological order

			DateTime start = startDateTimePicker.Value;
			DateTime end = endDateTimePicker.Value;

			DateTime temp;
			// Swaps reversed times: a start of 18:00 and an end of 06:00 on the same day become
			// 06:00 to 18:00.
			if (start > end)
			{
				temp = start;
				start = end;
				end = temp;
			}

			// This is the region's Name (the ValueMember), not its display text.
			string region = regionListBox.SelectedValue.ToString();
			AnalysisDataType dtype =(AnalysisDataType)dtypeListBox.SelectedValue;

			// LowerBound and UpperBound give NaN for an open bound. BandSize and NumBands give
			// exactly one meaningful value, depending on the grouping mode.
			return new PDInput(start,
				end,
				region,
				dtype,
				LowerBound(),
				UpperBound(),
				BandSize(),
				NumBands());
		}

		public override void FillInputForm(AnalysisInput ai)
		{
			// The cast throws InvalidCastException if ai is any other input type.
			PDInput ipdi
				= (PDInput)ai;

			// Set before the bound and group list boxes, whose index changes rerun
			// setFormVisibilities, so the $ or MW choice is made against the restored data type.
			dtypeListBox.SelectedValue = ipdi.DataType;

			// NaN maps back to "lowest possible" with the number reset to 0; otherwise "specified"
			// is selected with the stored bound, so 25.0 gives index 1 and a value of 25.
			lowerListBox.SelectedIndex = (double.IsNaN(ipdi.LowerBound)?0:1);
			lowNumericUpDown.Value = (double.IsNaN(ipdi.LowerBound)?0:(decimal)ipdi.LowerBound);
			
			// Mirrors the lower bound: NaN selects "highest possible".
			upperListBox.SelectedIndex = (double.IsNaN(ipdi.UpperBound)?0:1);
			highNumericUpDown.Value = (double.IsNaN(ipdi.UpperBound)?0:(decimal)ipdi.UpperBound);

			regionListBox.SelectedValue = ipdi.Region;
			startDateTimePicker.Value = ipdi.StartDate;
			endDateTimePicker.Value = ipdi.EndDate;

			// A NumBands of 0 is the sign for dynamic grouping, because NumBands() returns 0 in
			// that mode; the box then takes the band width (10 when none was given).
			if (ipdi.NumBands == 0)
			{
				groupListBox.SelectedIndex = 1;
			    groupNumericUpDown.Value = (double.IsNaN(ipdi.BandSize)?10:(decimal)ipdi.BandSize);
			}
			else
			{
				groupListBox.SelectedIndex =0;
			    groupNumericUpDown.Value = ipdi.NumBands;
			}		          	  
		}

		public override void ResetInputForm()
		{
			// Selecting index 0 here needs at least one item in the data type and region lists.
			dtypeListBox.SelectedIndex = 0;
			lowerListBox.SelectedIndex = 1;
			lowNumericUpDown.Value = 0;
			upperListBox.SelectedIndex = 1;
			highNumericUpDown.Value = 10000;
			regionListBox.SelectedIndex = 0;

			// Today is midnight of the current day, so the default range runs from that midnight
			// to the next.
			DateTime now = System.DateTime.Today;
			startDateTimePicker.Value = now;
			endDateTimePicker.Value = now.AddDays(1);

			groupListBox.SelectedIndex = 0;
			groupNumericUpDown.Value = 10; // default

			lowNumericUpDown.Value = 0; //defaults
			highNumericUpDown.Value = 100; //defaults

			// Called directly so the unit fragments match the reset selections even where no
			// change event is raised.
			setFormVisibilities();
		}

		private double LowerBound()
		{
			// Index 0 ("lowest possible") returns NaN as the open-bound marker; index 1 returns
			// the box value, so 25 gives 25.0.
			if (lowerListBox.SelectedIndex == 0)
			{
				// lowest possible
				return double.NaN;
			}
			else
			{
				// specified

				return (double)lowNumericUpDown.Value;
			}

		}

		private double UpperBound()
		{
			// Index 0 ("highest possible") returns NaN; otherwise it returns the box value as a
			// double.
			if (upperListBox.SelectedIndex == 0)
			{
				// highest possible

				return double.NaN;
			}
			else
			{
				// specified

				return (double)highNumericUpDown.Value;
			}

		}

		private double BandSize()
		{
			// Fixed mode returns NaN because the box then holds a count. Dynamic mode returns the
			// box value as the band width, so 50 gives bands 50 wide.
			if (groupListBox.SelectedIndex == 0)
			{
				// fixed bands

				return double.NaN;
			}
			else
			{
				// dynamic bands

				return (double)groupNumericUpDown.Value;
			}

		}

		private int NumBands()
		{
			// This is the counterpart of BandSize. Fixed mode returns the box value as the band
			// count, and dynamic mode returns 0, which FillInputForm reads as the dynamic marker.
			if (groupListBox.SelectedIndex == 0)
			{
				// fixed bands

				return (int)groupNumericUpDown.Value;
			}
			else
			{
				// dynamic bands

				return 0;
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

		/// <summary>
		/// Each selection handler reruns setFormVisibilities, since any of these choices can change
		/// which unit is shown.
		/// </summary>
		private void dtypeListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			setFormVisibilities();
		}
		private void lowerListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			setFormVisibilities();
		}
		private void upperListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			setFormVisibilities();
		}
		/// <summary>
		/// Refreshes the unit fragments for the lower bound, upper bound and grouping in turn, from
		/// the current list selections. A data type outside the energy and price cases leaves that
		/// part's visibility as it was.
		/// </summary>
		private void setFormVisibilities()
		{
			// lowChoiceFrag
			if (lowerListBox.SelectedIndex == 1)
			{
				//specified
				AnalysisDataType dtype = (AnalysisDataType)dtypeListBox.SelectedValue;
				switch (dtype)
				{
					// Demand and supply values, predispatch ones included, are shown in MW; the
					// price cases below use $.
					case AnalysisDataType.DEMAND:	
					case AnalysisDataType.SUPPLY:	
					case AnalysisDataType.PD_DEMAND:
					case AnalysisDataType.PD_SUPPLY:
						setLowerBoundToEnergy();
						break;

					case AnalysisDataType.PRICE:
					case AnalysisDataType.PD_PRICE:
						setLowerBoundToPrice();
						break;

					default:
						break;
				}
			}
			else
			{
				// lowest possible
				setLowerBoundInvisible();
			}
			// highChoiceFrag
			if (upperListBox.SelectedIndex == 1)
			{
				//specified
				AnalysisDataType dtype = (AnalysisDataType) dtypeListBox.SelectedValue;
				switch (dtype)
				{
					case AnalysisDataType.DEMAND:	
					case AnalysisDataType.SUPPLY:	
					case AnalysisDataType.PD_DEMAND:
					case AnalysisDataType.PD_SUPPLY:
						setUpperBoundToEnergy();
						break;

					case AnalysisDataType.PRICE:
					case AnalysisDataType.PD_PRICE:
						setUpperBoundToPrice();
						break;

					default:
						break;
				}
			}
			else
			{
				// highest possible
				setUpperBoundInvisible();
			}

			//groupChoiceFrag
			if (groupListBox.SelectedIndex == 1)
			{
				//dynamic
				AnalysisDataType dtype = (AnalysisDataType) dtypeListBox.SelectedValue;
				// In dynamic mode the number is a width and takes a unit. groupFrag itself is
				// never hidden, because in fixed mode it still shows the band count, only without
				// a unit.
				switch (dtype)
				{
					case AnalysisDataType.DEMAND:	
					case AnalysisDataType.SUPPLY:	
					case AnalysisDataType.PD_DEMAND:
					case AnalysisDataType.PD_SUPPLY:
						setGroupToEnergy();
						break;

					case AnalysisDataType.PRICE:
					case AnalysisDataType.PD_PRICE:
						setGroupToPrice();
						break;

					default:
						break;
				}
			}
			else
			{
				// fixed set
				setGroupInvisible();
			}

		}

		/// <summary>
		/// Shows "of $" before the number and hides MW.
		/// </summary>
		private void setLowerBoundToPrice()
		{
			lowOfFrag.Visible = true;
			lowDollarFrag.Visible = true;
			lowMWFrag.Visible = false;
			lowFrag.Visible = true;
		}

		private void setLowerBoundToEnergy()
		{
			lowOfFrag.Visible = true;
			lowDollarFrag.Visible = false;
			lowMWFrag.Visible = true;
			lowFrag.Visible = true;
		}

		/// <summary>
		/// Hides the number along with its words, since an open bound has no value to show.
		/// </summary>
		private void setLowerBoundInvisible()
		{
			lowOfFrag.Visible = false;
			lowDollarFrag.Visible = false;
			lowMWFrag.Visible = false;
			lowFrag.Visible = false;
		}

		private void setUpperBoundToPrice()
		{
			highOfFrag.Visible = true;
			highDollarFrag.Visible = true;
			highMWFrag.Visible = false;
			highFrag.Visible = true;
		}

		private void setUpperBoundToEnergy()
		{
			highOfFrag.Visible = true;
			highDollarFrag.Visible = false;
			highMWFrag.Visible = true;
			highFrag.Visible = true;
		}

		private void setUpperBoundInvisible()
		{
			highOfFrag.Visible = false;
			highDollarFrag.Visible = false;
			highMWFrag.Visible = false;
			highFrag.Visible = false;
		}

		private void groupListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			setFormVisibilities();
		}

		private void setGroupToPrice()
		{
			groupDollarFrag.Visible = true;
			groupMWFrag.Visible = false;
		}

		private void setGroupToEnergy()
		{
			groupDollarFrag.Visible = false;
			groupMWFrag.Visible = true;
		}
		/// <summary>
		/// Fixed mode hides only the units; the count in groupFrag stays visible.
		/// </summary>
		private void setGroupInvisible()
		{
			groupDollarFrag.Visible = false;
			groupMWFrag.Visible = false;
		}
		private void theQueryTextBox_QueryLinkClicked(object sender, QueryLinkClickedEventArgs e)
		{
			// Lets the clicked fragment show its own control at the point of the click.
			e.Fragment.Popup(e.Location);
		}
	}
}
