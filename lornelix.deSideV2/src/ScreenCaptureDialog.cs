using System;
using System.Windows.Forms;

namespace lornelix.deSideV2
{
	/// <summary>
	/// The screenshot dialog, given the window it is to capture.
	/// </summary>
	internal class ScreenCaptureDialog : Form
	{
		private Form window;

		internal Form Window
		{
			get { return window; }
			set { window = value; }
		}
	}
}
