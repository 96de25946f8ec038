using System;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// Edits the name, value and colour of one price threshold. PriceThreshold reads back a new
	/// threshold with the loaded ID and the values on screen; Changed follows each edit while
	/// ChangedEventEnabled is true.
	/// </summary>
	public class PriceThresholdEditor : UserControl
	{
		private string _ID = string.Empty;
		private bool _ChangedEventEnabled = true;
		private Label lblName;
		private TextBox txtName;
		private Label lblValue;
		private NumericUpDown numValue;
		private Label lblColour;
		private Button btnColour;

		public event EventHandler Changed;

		public PriceThresholdEditor()
		{
			InitializeComponent();
		}

		public bool ChangedEventEnabled
		{
			get { return _ChangedEventEnabled; }
			set { _ChangedEventEnabled = value; }
		}

		public PriceThreshold PriceThreshold
		{
			// Each read builds a new object, so edits to it do not flow back. The ID is the one
			// last loaded, or empty if none was.
			get { return new PriceThreshold(_ID, PriceThreshold_Name, PriceThreshold_Value, PriceThreshold_Colour); }
			set
			{
				// Loading raises Changed up to three times: for name and value only when they
				// differ, for colour always. Turn ChangedEventEnabled off to load silently.
				_ID = value.ID;
				PriceThreshold_Name = value.Name;
				// NumericUpDown throws for values outside -100000 to 100000. _ID and the name are
				// already replaced when that happens.
				PriceThreshold_Value = value.Value;
				PriceThreshold_Colour = value.Colour;
			}
		}

		public string PriceThreshold_Name
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}

		public decimal PriceThreshold_Value
		{
			get { return numValue.Value; }
			set { numValue.Value = value; }
		}

		public Color PriceThreshold_Colour
		{
			// The chosen colour is held only as the button's background.
			get { return btnColour.BackColor; }
			set
			{
				btnColour.BackColor = value;
				OnEdited();
			}
		}

		protected void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		private void OnEdited()
		{
			if (_ChangedEventEnabled)
				OnChanged(EventArgs.Empty);
		}

		private void Field_Changed(object sender, EventArgs e)
		{
			OnEdited();
		}

		private void btnColour_Click(object sender, EventArgs e)
		{
			// The dialog is disposed when the block ends, whether or not the user picks OK.
			using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = PriceThreshold_Colour;
				if (dlg.ShowDialog() == DialogResult.OK)
					PriceThreshold_Colour = dlg.Color;
			}
		}

		private void InitializeComponent()
		{
			this.lblName = new Label();
			this.txtName = new TextBox();
			this.lblValue = new Label();
			this.numValue = new NumericUpDown();
			this.lblColour = new Label();
			this.btnColour = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numValue)).BeginInit();
			this.SuspendLayout();
			this.lblName.Location = new Point(3, 6);
			this.lblName.Size = new Size(50, 20);
			this.lblName.Text = "Name:";
			this.txtName.Location = new Point(60, 3);
			this.txtName.Size = new Size(150, 20);
			this.txtName.Name = "txtName";
			this.txtName.TextChanged += new EventHandler(this.Field_Changed);
			this.lblValue.Location = new Point(3, 33);
			this.lblValue.Size = new Size(50, 20);
			this.lblValue.Text = "Value:";
			this.numValue.Location = new Point(60, 30);
			this.numValue.Size = new Size(150, 20);
			this.numValue.Name = "numValue";
			this.numValue.DecimalPlaces = 2;
			this.numValue.Minimum = -100000M;
			this.numValue.Maximum = 100000M;
			this.numValue.ValueChanged += new EventHandler(this.Field_Changed);
			this.lblColour.Location = new Point(3, 60);
			this.lblColour.Size = new Size(50, 20);
			this.lblColour.Text = "Colour:";
			this.btnColour.Location = new Point(60, 57);
			this.btnColour.Size = new Size(150, 23);
			this.btnColour.Name = "btnColour";
			this.btnColour.BackColor = Color.Black;
			this.btnColour.Click += new EventHandler(this.btnColour_Click);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.numValue);
			this.Controls.Add(this.lblColour);
			this.Controls.Add(this.btnColour);
			this.Name = "PriceThresholdEditor";
			this.Size = new Size(215, 87);
			((System.ComponentModel.ISupportInitialize)(this.numValue)).EndInit();
			this.ResumeLayout(false);
		}
	} // End of Class
} // End of Namespace
