/*
 * Builds a fixed-size message dialog entirely in code: a wrapping label that names the product
 * twice and a single OK button. The OK button is both the AcceptButton and a DialogResult button,
 * so Enter or a click closes the form when it is shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.deSideV2
{
	/// <summary>
	/// Tells the user that the data access configuration could not be loaded; startup goes on
	/// once it is closed.
	/// </summary>
	internal class ConfigurationErrorForm : Form
	{
		internal ConfigurationErrorForm()
		{
			Label message_Label = new Label();
			Button ok_Button = new Button();

			message_Label.Text = "The database configuration of " + Application.ProductName + " could not be loaded. " +
				"The program will start, but the parts that need a database may not work.\n\n" +
				"Check your Internet settings (Tools > Internet Settings) and your database settings (Tools > Options), then restart " + Application.ProductName + ".";
			// Label.AutoSize is false by default, so the long text wraps inside this 400 by 90
			// box, which leaves 10 pixels on each side of the 420-wide client area.
			message_Label.SetBounds(10, 10, 400, 90);
			ok_Button.Text = "OK";
			ok_Button.DialogResult = DialogResult.OK;
			// The button's right edge, 335 + 75 = 410, lines up with the label's right edge, and
			// its top at 110 sits just below the label's bottom at 100.
			ok_Button.SetBounds(335, 110, 75, 25);

			this.Text = "Configuration Error";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ClientSize = new Size(420, 145);
			this.AcceptButton = ok_Button;
			this.Controls.AddRange(new Control[] { message_Label, ok_Button });
		}
	}
}
