using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// A link fragment whose text follows an editor control (a list, date picker or number box).
	/// The control lives on a borderless popup form, shown at the clicked point and hidden again
	/// when the form loses focus or a choice has been made.
	/// </summary>
	public class ControlQueryFragment : QueryFragment
	{
		private Control control;
		protected Form popup;

		public ControlQueryFragment()
		{
			CreatePopup();
		}

		public ControlQueryFragment(IContainer container) : base(container)
		{
			CreatePopup();
		}

		public ControlQueryFragment(Control c)
		{
			CreatePopup();
			SetControl(c);
		}

		private void CreatePopup()
		{
			popup = new Form();
			popup.FormBorderStyle = FormBorderStyle.None;
			popup.ShowInTaskbar = false;
			popup.StartPosition = FormStartPosition.Manual;
			popup.Deactivate += new EventHandler(popup_Deactivate);
		}

		public override bool Link
		{
			get { return true; }
		}

		public Control Control
		{
			get { return control; }
		}

		/// <summary>
		/// Puts the control on the popup (which also gives it the binding context its data source
		/// needs) and takes its text.
		/// </summary>
		protected virtual void SetControl(Control c)
		{
			if (control != null)
			{
				popup.Controls.Remove(control);
			}
			control = c;
			control.Location = new Point(0, 0);
			popup.Controls.Add(control);
			Text = control.Text;
			// A list bound before its DisplayMember is named shows the item's display text only
			// from then on; a date picker given a new Value need not raise TextChanged.
			if (control is ListControl)
			{
				((ListControl)control).DisplayMemberChanged += new EventHandler(control_Updated);
			}
			if (control is DateTimePicker)
			{
				((DateTimePicker)control).ValueChanged += new EventHandler(control_Updated);
			}
		}

		/// <summary>
		/// Shows the control at the given screen point.
		/// </summary>
		public void Popup(Point location)
		{
			popup.ClientSize = control.Size;
			popup.Location = location;
			popup.Show();
			popup.Activate();
			control.Focus();
		}

		protected void popup_Deactivate(object sender, EventArgs e)
		{
			popup.Hide();
		}

		/// <summary>
		/// A choice has been made: the popup closes.
		/// </summary>
		protected void controlFrag_TextChanged(object sender, QueryFragmentTextChangedEventArgs e)
		{
			popup.Hide();
		}

		protected void control_Updated(object sender, EventArgs e)
		{
			Text = control.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				popup.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
