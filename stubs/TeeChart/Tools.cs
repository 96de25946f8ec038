// Stand-in for the charting library (no registry serves it): chart tools. A MarksTip shows the
// value of its series' point under the mouse (see TChart.OnMouseMove).
using System.Collections;
using System.Collections.Generic;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Tools
{
	public abstract class Tool
	{
		public bool Active { get; set; } = true;
	}

	public class MarksTip : Tool
	{
		public Series Series { get; set; }
		public MarksStyles Style { get; set; } = MarksStyles.Label;
		public int MouseDelay { get; set; } = 500;
		public int HideDelay { get; set; } = 5000;
	}

	public class ToolsCollection : IEnumerable
	{
		private readonly List<Tool> _List = new List<Tool>();

		public int Count
		{
			get { return _List.Count; }
		}

		public Tool this[int index]
		{
			get { return _List[index]; }
		}

		public Tool Add(Tool tool)
		{
			_List.Add(tool);
			return tool;
		}

		public void Remove(Tool tool)
		{
			_List.Remove(tool);
		}

		public IEnumerator GetEnumerator()
		{
			return _List.GetEnumerator();
		}
	}
}
