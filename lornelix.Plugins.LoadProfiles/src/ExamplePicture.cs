using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Shows a picture of an example CSV file for the wizard chooser. The picture itself is missing
	/// art: a blank placeholder stands in for it.
	/// </summary>
	public class ExamplePicture : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;

		public ExamplePicture()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = new Bitmap(400, 300);
			this.pictureBox1.Name = "pictureBox1";
			// 
			// ExamplePicture
			// 
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.pictureBox1);
			this.Name = "ExamplePicture";
			this.Text = "Example CSV File";
			this.ResumeLayout(false);
		}
	}
}
