/*
 * Carries the start and end of an analysis period, a query string and a display name, and is
 * serializable so subclasses can be stored. Its string form is just the name.
 */
using System;

namespace lornelix.Plugins.Analysis {
	[Serializable]
	public class AnalysisInput
	{
		protected DateTime startDate;
		protected DateTime endDate;
		protected string query;
		protected string _sName = String.Empty;

		public AnalysisInput(DateTime startDate, DateTime endDate, bool validInput) : this(startDate, endDate, String.Empty) { }

		/// <summary>
		/// Both shorter constructors leave Query as the empty string.
		/// </summary>
		public AnalysisInput(DateTime startDate, DateTime endDate): this(startDate, endDate, String.Empty) {}

		public AnalysisInput(DateTime startDate, DateTime endDate, string query)
		{
			this.startDate = startDate;
			this.endDate = endDate;
			this.query = query;
		}

		public DateTime StartDate {
			get { return startDate; }
			set { startDate = value; }
		}

		public DateTime EndDate {
			get { return endDate; }
			set { endDate = value; }
		}

		public string Query {
			get { return query; }
			set { query = value; }
		}

		public string sName {
			get { return _sName; }
			set { _sName = value; }
		}

		/// <summary>
		/// An unnamed input prints as the empty string.
		/// </summary>
		public override string ToString() {
			return sName;
		}
	}
}
