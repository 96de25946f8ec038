using System.ComponentModel;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Component that appears in the settings window, allows controlling of analysis options.
	/// </summary>
	public class AnalysisSettingsControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null until InitializeComponent runs, so Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Base panel for the settings window; subclasses add their own controls and read and write
		/// AnalysisSettings.
		/// </summary>
		public AnalysisSettingsControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
