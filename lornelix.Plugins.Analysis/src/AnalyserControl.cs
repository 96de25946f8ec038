using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	public class AnalyserControl : System.Windows.Forms.UserControl
	{


		protected RegionMapping rm;

		public AnalyserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Set after InitializeComponent so that derived input forms can read region mappings
			// once construction is complete.
			rm = RegionMappingAccess.Data;
		}

		/// <summary>
		/// Gets the AnalysisInput containing the settings from the the user control.
		/// </summary>
		public virtual AnalysisInput GetInput()
		{
			// The base control gives no input; derived forms override this to return their own
			// settings.
			return null;
		}

		/// <summary>
		/// Clears all other settings other than date on a form, for form reset.
		/// </summary>
		public virtual void ResetInputForm()
		{

		}

		/// <summary>
		/// Fills the form with the settings of the given AnalysisInput.
		/// </summary>
		public virtual void FillInputForm(AnalysisInput ai)
		{
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "AnalyserControl";
			this.Size = new System.Drawing.Size(360, 192);

		}
		#endregion
	}
}
