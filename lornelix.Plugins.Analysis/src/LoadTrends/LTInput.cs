using System;

using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis.LoadTrends
{
	/// <summary>
	/// AnalysisInput subclass used for the LoadTrends analysis
	/// </summary>
	/// <remarks>
	/// Is serializable so that inputs and the results of an analysis
	/// can be saved along with the startDate and endDate.
	/// Serialization is only while the app is open at the moment.
	/// </remarks>
	[Serializable]
	public class LTInput : AnalysisInput
	{
		/// <summary>
		/// Serialization also needs Load and the enum values to be serializable.
		/// </summary>
		protected Load load;
		protected AnalysisPeriodType period;
		protected StatisticType statisticType;

		/// <summary>
		/// The dates go to the base. All three fields can still be changed through the setters
		/// afterwards.
		/// </summary>
		public LTInput(DateTime startDate, DateTime endDate, Load load, AnalysisPeriodType period, StatisticType statisticType)
			: base (startDate, endDate)
		{
			this.load = load;
			this.period = period;
			this.statisticType = statisticType;
		}

		#region Properties
		public Load Load
		{
			get	{ return load; }
			set { load = value; }
		}
		public AnalysisPeriodType Period
		{
			get	{ return period; }
			set	{ period = value; }
		}
		public StatisticType Statistic
		{
			get	{ return statisticType; }
			set { statisticType = value; }
		}
		#endregion Properties
	}
}
