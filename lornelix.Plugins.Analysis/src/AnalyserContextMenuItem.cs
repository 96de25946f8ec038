/*
 * A Windows Forms menu item that carries an AnalysisInput alongside the text, click handler or
 * submenu items the base class receives.
 */
using System;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	public class AnalyserContextMenuItem : MenuItem
	{
		AnalysisInput _aiInput;

		#region constructors
		public AnalyserContextMenuItem(string text, AnalysisInput input) : base(text)
		{
			_aiInput = input;
		}
		public AnalyserContextMenuItem(string text, EventHandler onClick, AnalysisInput input) : base(text, onClick)
		{
			_aiInput = input;
		}
		public AnalyserContextMenuItem(string text, MenuItem[] items, AnalysisInput input) : base(text, items)
		{
			_aiInput = input;
		}
		#endregion
		#region properties
		/// <summary>
		/// The setter replaces the input given at construction, and a null value is stored as is.
		/// </summary>
		public AnalysisInput aiInput
		{
			get { return _aiInput; }
			set { _aiInput = value; }
		}
		#endregion
	}
}
