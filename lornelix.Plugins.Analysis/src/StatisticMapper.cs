/*
 * Builds a sorted table, once, when the type is first used. It maps each statistic type to an
 * EnumMap of its wording and exposes that table to callers.
 */
using System.Collections;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for StatisticMapper.
	/// </summary>
	public class StatisticMapper
	{
		private static SortedList enumMapList;
		static StatisticMapper()
		{
			// The capacity of 12 is only the starting size, and five entries are added. A
			// SortedList orders enum keys by their underlying values, and Add throws on a
			// duplicate key.
			enumMapList = new SortedList(12);
			enumMapList.Add(StatisticType.TOTAL, new EnumMap(StatisticType.TOTAL, "total", "totals", "total"));
			enumMapList.Add(StatisticType.AVERAGE, new EnumMap(StatisticType.AVERAGE, "average", "averages", "average"));
			enumMapList.Add(StatisticType.MIN, new EnumMap(StatisticType.MIN, "minimum", "minimums", "minimum"));
			enumMapList.Add(StatisticType.MAX, new EnumMap(StatisticType.MAX, "maximum", "maximums", "maximum"));
			enumMapList.Add(StatisticType.STD_DEV, new EnumMap(StatisticType.STD_DEV, "standard deviation", "standard deviations", "standard deviation"));

		}
		/// <summary>
		/// This returns the shared instance itself, so any change a caller makes is seen by every
		/// user.
		/// </summary>
		public static SortedList EnumMapList{get{return enumMapList;}}
	}
}
