using System;
using System.Drawing;
using System.Windows.Forms;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for QueryLinkClickedEventArgs.
	/// </summary>
	public delegate void QueryLinkClickedEventHandler(object sender,QueryLinkClickedEventArgs e);

	/// <summary>
	/// Event data telling which query fragment was clicked and where.
	/// </summary>
	public class QueryLinkClickedEventArgs : EventArgs
	{
		protected ControlQueryFragment fragment;
		protected System.Drawing.Point location;

		public QueryLinkClickedEventArgs(ControlQueryFragment f, Point loc)
		{
			this.fragment = f;
			this.location = loc;
		}

		/// <summary>Fragment of the query that has been clicked</summary>
		public ControlQueryFragment Fragment
		{
			get {return fragment;}
		}

		/// <summary>Location where the event occurs</summary>
		public Point Location
		{
			get {return location;}
		}
	}
}
