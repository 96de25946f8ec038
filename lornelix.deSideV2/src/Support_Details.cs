using System;
using System.Drawing;
using System.Windows.Forms;

using lornelix.Licence;

namespace lornelix.deSideV2
{
	/// <summary>
	/// Help > Contact Support: how to reach support, and a button that opens a support e-mail
	/// already filled in with the program and licence details.
	/// </summary>
	internal class Support_Details : Form
	{
		internal Support_Details()
		{
			Label details_Label = new Label();
			Button email_Button = new Button();
			Button close_Button = new Button();

			details_Label.Text = "For help with " + Application.ProductName + " contact support by e-mail.\n\n" +
				"Please quote these details:\n" +
				"Registered to: " + GRLicence.RegisteredTo + "\n" +
				"Licence ID: " + GRLicence.Id + "\n" +
				"Program: " + Application.ProductName + " " + Application.ProductVersion;
			details_Label.SetBounds(10, 10, 360, 110);
			email_Button.Text = "E-mail Support";
			email_Button.SetBounds(175, 130, 110, 25);
			email_Button.Click += new EventHandler(email_Button_Click);
			close_Button.Text = "Close";
			close_Button.DialogResult = DialogResult.Cancel;
			close_Button.SetBounds(295, 130, 75, 25);

			this.Text = "Contact Support";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(380, 165);
			this.CancelButton = close_Button;
			this.Controls.AddRange(new Control[] { details_Label, email_Button, close_Button });
		}

		private void email_Button_Click(object sender, EventArgs e)
		{
			try
			{
				FeedbackManager.ExecuteCommand(FeedbackManager.GenerateSupportEmailCommand(null, Application.ProductName, false));
			}
			catch (Exception ex)
			{
				// Without a mail program there is nothing to open the mailto command with.
				MessageBox.Show(this, "No e-mail program could be started: " + ex.Message, this.Text);
			}
		}
	}
}
