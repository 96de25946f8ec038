using System.Collections;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Typed list of the fragments that make up a QueryTextBox sentence, in reading order.
	/// </summary>
	public class FragmentList : CollectionBase
	{
		public int Add(QueryFragment f)
		{
			return List.Add(f);
		}

		public QueryFragment this[int i]
		{
			get { return (QueryFragment)List[i]; }
		}
	}
}
