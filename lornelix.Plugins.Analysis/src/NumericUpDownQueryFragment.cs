/*
 * Keeps the fragment's Text equal to the text of its NumericUpDown. SetControl moves the
 * TextChanged subscription from the previous control to the new one, so only the current control
 * updates the fragment.
 */
using System;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	public class NumericUpDownQueryFragment : ControlQueryFragment
	{
		public NumericUpDownQueryFragment() : base()
		{ }

		public NumericUpDownQueryFragment(System.ComponentModel.IContainer container) : base(container)
		{ }

		public NumericUpDownQueryFragment(NumericUpDown c) : base(c) {}

		protected override void SetControl(Control c)
		{
			// Unhooks the old control first so that it stops updating this fragment.
			if(this.Control != null)
			{
				NumericUpDown nud = (NumericUpDown)this.Control;
				nud.TextChanged -= new EventHandler(nud_TextChanged);
			}

			((NumericUpDown)c).TextChanged +=new EventHandler(nud_TextChanged);

			base.SetControl(c);
		}

		private void nud_TextChanged(object sender, EventArgs e)
		{
			this.Text = this.Control.Text;
		}
	}
}
