using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// The tab page of one query; the query's sheet fills it and is its Controls[0].
	/// </summary>
	public class tabp_AnalyserSheet : TabPage
	{
		private usrc_AnalyserSheet _usrcAnalyserSheet;

		public tabp_AnalyserSheet(usrc_AnalyserSheet sheet)
		{
			_usrcAnalyserSheet = sheet;
			sheet.Dock = DockStyle.Fill;
			this.Controls.Add(sheet);
		}

		public usrc_AnalyserSheet usrcAnalyserSheet
		{
			get { return _usrcAnalyserSheet; }
		}
	}
}
