/*
 * A query fragment that holds plain text and never acts as a link.
 */
using System.ComponentModel;

namespace lornelix.Plugins.Analysis
{
	public class StringQueryFragment : QueryFragment
	{
		#region constructors
		public StringQueryFragment() {}
		public StringQueryFragment(IContainer container) : base(container) {}
		public StringQueryFragment(string s)
		{
			this.Text = s;
		}
		#endregion

		#region properties
		/// <summary>
		/// Always false, whatever the text.
		/// </summary>
		public override bool Link { get { return false;} }
		#endregion
	}
}
