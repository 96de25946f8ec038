/*
 * Edits one axis with two radio buttons and two number boxes. Value_Changed handles the Automatic
 * radio and both number boxes, so it sees every user edit. The public setters raise _Loading
 * around their writes, so Value_Changed still keeps the number boxes enabled only for Static but
 * does not forward Changed for values set in code.
 */
using System;
using System.Windows.Forms;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// Edits one axis: Automatic, or Static between a Min and a Max. Changed is raised on each edit
	/// by the user, not when the values are set in code.
	/// </summary>
	public class AxisSettingsEditor : UserControl
	{
		/// <summary>
		/// True only while a property setter writes to the controls.
		/// </summary>
		private bool _Loading;
		private RadioButton rdoAutomatic;
		private RadioButton rdoStatic;
		private Label lblMin;
		private Label lblMax;
		private NumericUpDown numMin;
		private NumericUpDown numMax;

		public event EventHandler Changed;

		public AxisSettingsEditor()
		{
			InitializeComponent();
		}

		public ChartAxisMode AxisMode
		{
			get { return rdoStatic.Checked ? ChartAxisMode.Static : ChartAxisMode.Automatic; }
			set
			{
				_Loading = true;
				rdoStatic.Checked = (value == ChartAxisMode.Static);
				rdoAutomatic.Checked = (value != ChartAxisMode.Static);
				// Set directly because no change event may fire when the radios already hold these
				// states.
				numMin.Enabled = numMax.Enabled = rdoStatic.Checked;
				_Loading = false;
			}
		}

		public decimal MinAxisValue
		{
			get { return numMin.Value; }
			set
			{
				_Loading = true;
				// NumericUpDown rejects values outside -100000 to 100000 with an exception.
				numMin.Value = value;
				_Loading = false;
			}
		}

		public decimal MaxAxisValue
		{
			get { return numMax.Value; }
			set
			{
				_Loading = true;
				numMax.Value = value;
				_Loading = false;
			}
		}

		/// <summary>
		/// A new AxisSettings on each read, so the caller may keep it.
		/// </summary>
		public AxisSettings AxisSettings
		{
			get { return new AxisSettings(MinAxisValue, MaxAxisValue, AxisMode); }
			set
			{
				MinAxisValue = value.Min;
				MaxAxisValue = value.Max;
				AxisMode = value.Mode;
			}
		}

		protected void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		private void Value_Changed(object sender, EventArgs e)
		{
			// This runs before the _Loading check, so the number boxes follow the Static radio
			// during code writes as well.
			numMin.Enabled = numMax.Enabled = rdoStatic.Checked;
			if (!_Loading)
				OnChanged(EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.rdoAutomatic = new RadioButton();
			this.rdoStatic = new RadioButton();
			this.lblMin = new Label();
			this.lblMax = new Label();
			this.numMin = new NumericUpDown();
			this.numMax = new NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
			this.SuspendLayout();
			this.rdoAutomatic.Location = new System.Drawing.Point(3, 3);
			this.rdoAutomatic.Size = new System.Drawing.Size(130, 20);
			this.rdoAutomatic.Text = "Automatic";
			this.rdoAutomatic.Checked = true;
			this.rdoAutomatic.CheckedChanged += new EventHandler(this.Value_Changed);
			this.rdoStatic.Location = new System.Drawing.Point(3, 26);
			this.rdoStatic.Size = new System.Drawing.Size(130, 20);
			this.rdoStatic.Text = "Static";
			this.lblMin.Location = new System.Drawing.Point(3, 52);
			this.lblMin.Size = new System.Drawing.Size(35, 20);
			this.lblMin.Text = "Min:";
			this.numMin.Location = new System.Drawing.Point(40, 50);
			this.numMin.Size = new System.Drawing.Size(95, 20);
			this.numMin.Minimum = -100000M;
			this.numMin.Maximum = 100000M;
			this.numMin.Enabled = false;
			this.numMin.ValueChanged += new EventHandler(this.Value_Changed);
			this.lblMax.Location = new System.Drawing.Point(3, 77);
			this.lblMax.Size = new System.Drawing.Size(35, 20);
			this.lblMax.Text = "Max:";
			this.numMax.Location = new System.Drawing.Point(40, 75);
			this.numMax.Size = new System.Drawing.Size(95, 20);
			this.numMax.Minimum = -100000M;
			this.numMax.Maximum = 100000M;
			this.numMax.Enabled = false;
			this.numMax.ValueChanged += new EventHandler(this.Value_Changed);
			this.Controls.Add(this.rdoAutomatic);
			this.Controls.Add(this.rdoStatic);
			this.Controls.Add(this.lblMin);
			this.Controls.Add(this.numMin);
			this.Controls.Add(this.lblMax);
			this.Controls.Add(this.numMax);
			this.Name = "AxisSettingsEditor";
			this.Size = new System.Drawing.Size(141, 101);
			((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
			this.ResumeLayout(false);
		}
	} // End of Class
} // End of Namespace
