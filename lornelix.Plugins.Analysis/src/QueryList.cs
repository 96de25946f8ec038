/*
 * Typed, serializable list of AnalysisInput objects, tagged with a free-text query type. Items
 * live in CollectionBase's inner List, and each typed member forwards to it.
 */
using System;
using System.Collections;

namespace lornelix.Plugins.Analysis
{
	[Serializable]
	public class QueryList : CollectionBase
	{	
		// property that stores what type of queries this QL contains
		string queryType = string.Empty;
		/// <summary>
		/// Empty until items are added; the query type defaults to string.Empty when the
		/// parameterless constructor is used.
		/// </summary>
		public QueryList(string queryType) : base()
		{
			this.queryType = queryType;
		}

		public QueryList() : base()
		{
		}

		/// <summary>
		/// Can be changed at any time; it is not checked against the inputs the list holds.
		/// </summary>
		public string QueryType
		{
			get 
			{
				return queryType;
			}
			set
			{
				queryType = value;
			}
		}

		public int Add(AnalysisInput ai)
		{
			return List.Add(ai);
		}
		
		public void Insert(int i, AnalysisInput ai)
		{
			List.Insert(i, ai);
		}
		
		public void Remove(AnalysisInput ai)
		{
			List.Remove(ai);
		}

		public bool Contains(AnalysisInput ai)
		{
			return List.Contains(ai);
		}

		public int IndexOf(AnalysisInput ai)
		{
			return List.IndexOf(ai);
		}
		
		public void CopyTo(AnalysisInput[] ai, int i)
		{
			List.CopyTo(ai, i);
		}

		/// <summary>
		/// The getter casts the stored object back to AnalysisInput.
		/// </summary>
		public AnalysisInput this[int i]
		{
			get
			{
				return (AnalysisInput) List[i];
			}
			set
			{
				List[i] = value;
			}
		}
	}
}
