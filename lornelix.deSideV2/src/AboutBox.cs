using System;
using System.Drawing;
using System.Windows.Forms;

using lornelix.Licence;

namespace lornelix.deSideV2
{
	/// <summary>
	/// Help > About: the program, its version and the licence it runs under.
	/// </summary>
	internal class AboutBox : Form
	{
		/// <summary>
		/// The constructor is private, so the box is shown only through ShowAboutBox, which
		/// disposes it once the modal dialog closes.
		/// </summary>
		private AboutBox()
		{
			Label about_Label = new Label();
			Button ok_Button = new Button();

			// Read from the application attributes and GRLicence each time the box opens. The
			// expiry date uses the current culture's short date format.
			about_Label.Text = Application.ProductName + "\nVersion " + Application.ProductVersion + "\n" + Application.CompanyName + "\n\n" +
				"Licensed to: " + GRLicence.RegisteredTo + "\n" +
				"Licence: " + GRLicence.LicenceName + " (" + GRLicence.Id + ")\n" +
				"Expires: " + GRLicence.ExpiryDate.ToShortDateString();
			about_Label.SetBounds(10, 10, 320, 120);
			ok_Button.Text = "OK";
			ok_Button.DialogResult = DialogResult.OK;
			ok_Button.SetBounds(255, 140, 75, 25);

			this.Text = "About " + Application.ProductName;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(340, 175);
			this.AcceptButton = ok_Button;
			this.Controls.AddRange(new Control[] { about_Label, ok_Button });
		}

		internal static void ShowAboutBox()
		{
			using (AboutBox aboutBox = new AboutBox())
			{
				aboutBox.ShowDialog();
			}
		}
	}
}
