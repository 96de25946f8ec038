/*
 * Builds a borderless, white, centred form in code. The top line shows the product name and
 * version and is set once. Two smaller lines below it take status messages through the set-only
 * InformationText and DetailText properties. Those properties have no getters, so callers cannot
 * read back what is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.deSideV2
{
	/// <summary>
	/// Shown while the program starts and shuts down. Startup runs no message loop at those times,
	/// so each text change repaints its label at once.
	/// </summary>
	internal class SplashScreen : Form
	{
		private Label product_Label;
		private Label information_Label;
		private Label detail_Label;

		internal SplashScreen()
		{
			product_Label = new Label();
			information_Label = new Label();
			detail_Label = new Label();

			product_Label.Font = new Font("Tahoma", 20F, FontStyle.Bold);
			product_Label.Text = Application.ProductName + " " + Application.ProductVersion;
			product_Label.TextAlign = ContentAlignment.MiddleCenter;
			product_Label.SetBounds(10, 20, 380, 50);
			information_Label.Font = new Font("Tahoma", 9.75F);
			information_Label.TextAlign = ContentAlignment.MiddleCenter;
			information_Label.SetBounds(10, 100, 380, 25);
			detail_Label.Font = new Font("Tahoma", 8.25F);
			detail_Label.TextAlign = ContentAlignment.MiddleCenter;
			detail_Label.SetBounds(10, 130, 380, 25);

			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.BackColor = Color.White;
			this.ClientSize = new Size(400, 170);
			this.Text = Application.ProductName;
			this.Controls.AddRange(new Control[] { product_Label, information_Label, detail_Label });
		}

		internal string InformationText
		{
			set
			{
				information_Label.Text = value;
				// Refresh invalidates the label and then updates it, so the label is painted
				// before the setter returns. Setting Text alone would only queue a repaint.
				information_Label.Refresh();
			}
		}

		internal string DetailText
		{
			set
			{
				detail_Label.Text = value;
				detail_Label.Refresh();
			}
		}
	}
}
