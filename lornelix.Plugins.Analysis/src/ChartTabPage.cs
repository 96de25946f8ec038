using System.Collections;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// A query tab of the older AnalyserSheet: its charts, its inputs and the selected input.
	/// </summary>
	public class ChartTabPage : TabPage
	{
		private ArrayList _alCharts = new ArrayList();
		private QueryList _qlQueryInputs;
		private AnalysisInput _aiSelectedInput;

		public ChartTabPage(string name, string analyserName) : this(name, new QueryList(analyserName))
		{
		}

		public ChartTabPage(string name, QueryList queries) : base(name)
		{
			_qlQueryInputs = queries;
		}

		public ArrayList alCharts
		{
			get { return _alCharts; }
			set { _alCharts = value; }
		}

		public QueryList qlQueryInputs
		{
			get { return _qlQueryInputs; }
		}

		public AnalysisInput aiSelectedInput
		{
			get { return _aiSelectedInput; }
			set { _aiSelectedInput = value; }
		}

		/// <summary>
		/// Number offered to the next input of this tab.
		/// </summary>
		public int iInputNumber
		{
			get { return _qlQueryInputs.Count + 1; }
		}

		public void RemoveInput(AnalysisInput ai)
		{
			_qlQueryInputs.Remove(ai);
			if (_aiSelectedInput == ai)
			{
				_aiSelectedInput = null;
			}
		}
	}
}
