using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lornelix.Plugins.Display.Properties;

namespace lornelix.Plugins.Display
{
	/// <summary>
	/// Asks for a new price threshold. OK is refused while the name is empty or already taken by
	/// one of the given thresholds.
	/// </summary>
	public class NewPriceThreshold : Form
	{
		/// <summary>
		/// Kept by reference, so thresholds added to the caller's list later also count as taken
		/// names.
		/// </summary>
		private List<PriceThreshold> _ExistingThresholds;
		private PriceThresholdEditor priceThresholdEditor;
		private ErrorProvider errorProvider;
		private Button btnOK;
		private Button btnCancel;

		public NewPriceThreshold(List<PriceThreshold> existingThresholds)
		{
			_ExistingThresholds = existingThresholds;
			InitializeComponent();
			// Every new threshold starts from this name, value 0 and red. The user must rename it
			// if a threshold already has this name.
			priceThresholdEditor.PriceThreshold = new PriceThreshold("New Threshold", 0M, System.Drawing.Color.Red);
		}

		/// <summary>
		/// The threshold as entered, with a new ID.
		/// </summary>
		public PriceThreshold PriceThreshold
		{
			get { return priceThresholdEditor.PriceThreshold; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string name = priceThresholdEditor.PriceThreshold_Name;
			// The match is exact and case-sensitive, so "new threshold" is accepted beside "New
			// Threshold". An empty name gets the same duplicate-name message.
			if (name.Length == 0 || _ExistingThresholds.Exists(delegate(PriceThreshold a) { return a.Name == name; }))
			{
				errorProvider.SetError(priceThresholdEditor, Resources.ERROR_DUPLICATE_THRESHOLD_NAME);
				return;
			}
			// The form closes with OK only when this check passes; Cancel needs no handler because
			// its DialogResult closes the form.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.priceThresholdEditor = new PriceThresholdEditor();
			this.errorProvider = new ErrorProvider();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.priceThresholdEditor.Location = new System.Drawing.Point(3, 3);
			this.priceThresholdEditor.Name = "priceThresholdEditor";
			this.errorProvider.ContainerControl = this;
			this.btnOK.Location = new System.Drawing.Point(63, 95);
			this.btnOK.Size = new System.Drawing.Size(74, 24);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new System.Drawing.Point(143, 95);
			this.btnCancel.Size = new System.Drawing.Size(74, 24);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 125);
			this.Controls.Add(this.priceThresholdEditor);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "New Price Threshold";
			this.ResumeLayout(false);
		}
	} // End of Class
} // End of Namespace
