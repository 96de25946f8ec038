using System;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.deSideV2
{
	/// <summary>
	/// Takes a picture of a window as it stands on the screen.
	/// </summary>
	internal class ScreenCapture
	{
		/// <summary>
		/// The window's bounds are copied from the screen, so whatever covers the window is in the
		/// picture too.
		/// </summary>
		internal Image CaptureWindow(IntPtr handle)
		{
			Rectangle bounds = Control.FromHandle(handle).Bounds;
			Bitmap image = new Bitmap(bounds.Width, bounds.Height);
			using (Graphics graphics = Graphics.FromImage(image))
			{
				graphics.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
			}
			return image;
		}
	}
}
