/*
 * Adapts a DateTimePicker to the ControlQueryFragment base. Any change to the picker's text, or
 * the closing of its drop-down calendar, is routed to the base's control_Updated. Each constructor
 * also subscribes controlFrag_TextChanged to the fragment's own TextChanged and detaches
 * popup_Deactivate from the base popup's Deactivate event.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for DateTimePickerQueryFragment.
	/// </summary>
	public class DateTimePickerQueryFragment : ControlQueryFragment 
	{
		public DateTimePickerQueryFragment()
			: base()
		{
			this.TextChanged+=new QueryFragmentTextChangedEventHandler(controlFrag_TextChanged);
			// Removes popup_Deactivate from the popup's Deactivate event, so deactivating the
			// popup no longer runs that handler for this fragment.
			popup.Deactivate -=new EventHandler(popup_Deactivate);
		}

		public DateTimePickerQueryFragment(IContainer container)
			: base(container)
		{
			this.TextChanged+=new QueryFragmentTextChangedEventHandler(controlFrag_TextChanged);
			popup.Deactivate -=new EventHandler(popup_Deactivate);
		}

		public DateTimePickerQueryFragment(DateTimePicker dtp)
			: base(dtp)
		{
			this.TextChanged+=new QueryFragmentTextChangedEventHandler(controlFrag_TextChanged);
			popup.Deactivate -=new EventHandler(popup_Deactivate);
			// Reading Handle forces the picker's native window to be created if it does not exist
			// yet; the value itself is not used.
			IntPtr hWnd = dtp.Handle;
		}

		protected override void SetControl(Control c)
		{
			// Unhooks the previous picker first, so a replaced control no longer raises updates
			// into this fragment.
			if(Control != null)
			{
				DateTimePicker oldDtp = (DateTimePicker)Control;
				oldDtp.TextChanged -= new EventHandler(dtp_TextChanged);
				oldDtp.CloseUp -= new EventHandler(dtp_CloseUp);
			}
			((DateTimePicker)c).Checked = false;
			((DateTimePicker)c).TextChanged+=new EventHandler(dtp_TextChanged);
			((DateTimePicker)c).CloseUp+=new EventHandler(dtp_CloseUp);
			// Runs after the new picker is unchecked and hooked, so the base always receives a
			// prepared control.
			base.SetControl (c);
		}

		private void dtp_TextChanged(object sender, EventArgs e)
		{
			control_Updated(sender, e);
		}

		private void dtp_CloseUp(object sender, EventArgs e)
		{
			control_Updated(sender, e);
		}
	}
}
