/*
 * Adapts a ListBox to the ControlQueryFragment base. A change of selection copies the list's text
 * into the fragment and raises the fragment's TextChanged, which the constructors wire to
 * controlFrag_TextChanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for ListBoxQueryFragment.
	/// </summary>
	public class ListBoxQueryFragment : ControlQueryFragment
	{
		public ListBoxQueryFragment()
			: base()
		{
			this.TextChanged+=new QueryFragmentTextChangedEventHandler(controlFrag_TextChanged);
		}

		public ListBoxQueryFragment(IContainer container)
			: base(container)
		{
			this.TextChanged+=new QueryFragmentTextChangedEventHandler(controlFrag_TextChanged);
		}

		public ListBoxQueryFragment(ListBox c)
			: base(c)
		{
			this.TextChanged+=new QueryFragmentTextChangedEventHandler(controlFrag_TextChanged);
		}

		/// <summary>
		/// Moves the SelectedIndexChanged subscription from any old list to the new one before the
		/// base stores the control, so only the current list drives the fragment.
		/// </summary>
		protected override void SetControl(Control c)
		{
			if(Control != null)
			{
				ListBox oldListBox = (ListBox) Control;
				oldListBox.SelectedIndexChanged-= new EventHandler(list_SelectedIndexChanged);
			}
			((ListBox)c).SelectedIndexChanged+=new EventHandler(list_SelectedIndexChanged);
			base.SetControl (c);
		}

		private void list_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Text is set before the event is raised, so handlers read the new selection.
			Text = Control.Text;
			OnTextChanged(new QueryFragmentTextChangedEventArgs(this));
		}
	}
}
