/*
 * Serializable analysis input that passes the start and end dates to the base class and adds a
 * region, a data trends type, a period and a statistic, each of which can be read and replaced
 * afterwards through its property.
 */
using System;

namespace lornelix.Plugins.Analysis.DataTrends
{
	/// <summary>
	/// Serializable input for data trends analysis
	/// </summary>
	[Serializable]
	public class DTInput : AnalysisInput
	{
		protected DataTrendsType dataType;
		protected string region;
		protected AnalysisPeriodType period;
		protected StatisticType statisticType;

		/// <summary>
		/// Uses the two-argument base constructor, so no validity flag is passed here, unlike the
		/// energy cost input.
		/// </summary>
		public DTInput(DateTime startDate, DateTime endDate, string region, DataTrendsType dataType, AnalysisPeriodType period, StatisticType statisticType) : base(startDate,endDate)
		{
			this.region = region;
			this.dataType = dataType;
			this.period = period;
			this.statisticType = statisticType;
		}

		public DataTrendsType DataType
		{
			get
			{
				return dataType;
			}

			set
			{
				dataType = value;
			}
		}

		public string Region
		{
			get
			{
				return region;
			}

			set
			{
				region = value;
			}
		}

		public AnalysisPeriodType Period
		{
			get
			{
				return period;
			}

			set
			{
				period = value;
			}
		}

		public StatisticType Statistic
		{
			get
			{
				return statisticType;
			}
			set
			{
				statisticType = value;
			}
		}

	}
}
