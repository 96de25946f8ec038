using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// An empty 300 by 300 form titled "CSVForm"; it has no controls and does not read or write
	/// load data.
	/// </summary>
	public class CSVForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

		public CSVForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// disposes embedded resources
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "CSVForm";
		}
		#endregion
	}
}
