/*
 * Fixed-size dialog whose scrolling panel shows one help user control at a time, swapped in
 * through LoadHelpControl.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	public class frm_HelpPage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlHelp;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_HelpPage));
			this.pnlHelp = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlHelp
			// 
			this.pnlHelp.AutoScroll = true;
			this.pnlHelp.Location = new System.Drawing.Point(-2, -1);
			this.pnlHelp.Name = "pnlHelp";
			this.pnlHelp.Size = new System.Drawing.Size(850, 792);
			this.pnlHelp.TabIndex = 0;
			// 
			// frm_HelpPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(848, 792);
			this.Controls.Add(this.pnlHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frm_HelpPage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "frm_HelpPage";
			this.ResumeLayout(false);

		}
	

	
		public frm_HelpPage()
		{
			InitializeComponent();

			// Replaces the title set in InitializeComponent.
			this.Text = "deSide Analysis Help";
		}

		public void LoadHelpControl(System.Windows.Forms.UserControl helpMessage)
		{
		
			// A null control leaves the current help content in place; otherwise the old control
			// is cleared first so only the new one shows.
			if (helpMessage!=null)
			{
				pnlHelp.Controls.Clear();
				pnlHelp.Controls.Add(helpMessage);
			}
		}
	}

		
}
