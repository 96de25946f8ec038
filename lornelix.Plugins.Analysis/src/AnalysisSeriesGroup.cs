/*
 * Typed, serializable list of AnalysisSeries with an optional title and footer. Items live in
 * CollectionBase's inner List, and each typed member forwards to it.
 */
using System;
using System.Collections;

namespace lornelix.Plugins.Analysis
{
	[Serializable]
	public class AnalysisSeriesGroup : CollectionBase
	{
		/// <summary>
		/// Title and footer can be set only through the constructors, and both stay String.Empty
		/// when not given.
		/// </summary>
		private String title = String.Empty;
		private String footer = String.Empty;
		private ArrayList series = new ArrayList();
		public AnalysisSeriesGroup()
		{
		}
		public AnalysisSeriesGroup(String title)
		{
			this.title = title;
		}

		public AnalysisSeriesGroup(String title, String footer)
		{
			this.title = title;
			this.footer = footer;
		}

		public int Add(AnalysisSeries a)
		{
			return List.Add(a);
		}
		
		/// <summary>
		/// Every element is cast to AnalysisSeries. A wrong type throws InvalidCastException, and
		/// any elements added before it stay in the group.
		/// </summary>
		public void AddRange(ICollection c)
		{
			foreach (AnalysisSeries a in c)
			{
				List.Add(a);
			}
		}
		
		public void Insert(int i, AnalysisSeries a)
		{
			List.Insert(i, a);
		}
		
		public void Remove(AnalysisSeries a)
		{
			List.Remove(a);
		}

		public Boolean Contains(AnalysisSeries a)
		{
			return List.Contains(a);
		}

		public int IndexOf(AnalysisSeries a)
		{
			return List.IndexOf(a);
		}
		
		public void CopyTo(AnalysisSeries[] a, int i)
		{
			List.CopyTo(a, i);
		}

		/// <summary>
		/// The getter casts the stored object back to AnalysisSeries.
		/// </summary>
		public AnalysisSeries this[int i]
		{
			get
			{
				return (AnalysisSeries) List[i];
			}
			set
			{
				List[i] = value;
			}
		}

		public String Title
		{
			get { return title; }
		}
		public String Footer
		{
			get { return footer; }
		}
	}
}
