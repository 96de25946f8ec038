using System;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for QueryFragmentTextChangedEventArgs.
	/// </summary>
	public delegate void QueryFragmentTextChangedEventHandler(object sender,QueryFragmentTextChangedEventArgs e);

	/// <summary>
	/// Contains the event data for a QueryFragment state change event.
	/// </summary>
	public class QueryFragmentTextChangedEventArgs : EventArgs
	{
		private QueryFragment fragment;

		public QueryFragmentTextChangedEventArgs(QueryFragment f)
		{
			// The fragment whose text changed. It is read through Fragment.
			this.fragment = f;
		}

		public QueryFragment Fragment
		{
			get{return this.fragment;}
		}
	}
}
