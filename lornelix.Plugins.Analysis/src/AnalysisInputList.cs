/*
 * Wraps CollectionBase so that AnalysisInput items can be added, inserted, removed, searched and
 * copied through typed methods that pass straight to the inner List. The list also holds an
 * analyser type name, which can be set in the constructor or through the property.
 */
using System;
using System.Collections;

namespace lornelix.Plugins.Analysis
{
	[Serializable()]
	public class AnalysisInputList : CollectionBase
	{
		/// <summary>
		/// Starts as empty so that a list built with the parameterless constructor still has a
		/// non-null type name.
		/// </summary>
		private string _sAnalyserType = string.Empty;

		public AnalysisInputList(string analyserType)
		{
			this._sAnalyserType = analyserType;
		}

		public AnalysisInputList()
		{
		}

		public string sAnalyserType
		{
			get{return this._sAnalyserType;}
			set{this._sAnalyserType = value;}
		}
		public AnalysisInput this[int i]
		{
			get{return (AnalysisInput)List[i];}
			set{List[i]=value;}
		}

		public int Add(AnalysisInput ai)
			{ return(List.Add(ai));}

		public void Insert(int i, AnalysisInput ai)
			{List.Insert(i,ai);}

		public void Remove(AnalysisInput ai)
			{List.Remove(ai);}

		public bool Contains(AnalysisInput ai)
			{return List.Contains(ai);}

		public int IndexOf(AnalysisInput ai)
			{return List.IndexOf(ai);}

		public void CopyTo(AnalysisInput[] ai, int i)
			{List.CopyTo(ai, i);}
	}
}
