/*
 * Builds a fixed, shared lookup from each AnalysisPeriodType value to an EnumMap holding three
 * display strings, such as "day", "days" and "daily". A static constructor fills it once before
 * EnumMapList is first read.
 */
#region references
using System.Collections;
#endregion

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for AnalysisPeriodMapper.
	/// </summary>
	public class AnalysisPeriodMapper
	{
		#region Member variables
		private static SortedList enumMapList;
		#endregion

		#region Constructors
		static AnalysisPeriodMapper()
		{
			enumMapList = new SortedList(5);

			// Keys are enum values, so iteration runs RAW, HALFHOUR, DAY, WEEK, MONTH, YEAR;
			// adding a key twice throws ArgumentException.
			enumMapList.Add( AnalysisPeriodType.RAW,
				new EnumMap(AnalysisPeriodType.RAW, "raw", "raw", "raw"));

			enumMapList.Add(AnalysisPeriodType.HALFHOUR, 
				new EnumMap(AnalysisPeriodType.HALFHOUR, "half hour", "half hours", "half hourly"));

			enumMapList.Add(AnalysisPeriodType.DAY, 
				new EnumMap(AnalysisPeriodType.DAY, "day", "days", "daily"));

			enumMapList.Add(AnalysisPeriodType.WEEK, 
				new EnumMap(AnalysisPeriodType.WEEK, "week", "weeks", "weekly"));

			enumMapList.Add(AnalysisPeriodType.MONTH, 
				new EnumMap(AnalysisPeriodType.MONTH, "month", "months", "monthly"));

			enumMapList.Add(AnalysisPeriodType.YEAR, 
				new EnumMap(AnalysisPeriodType.YEAR, "year", "years", "yearly"));
		}
		#endregion
		#region Properties
		/// <summary>
		/// Hands out the single shared list, not a copy.
		/// </summary>
		public static SortedList EnumMapList
		{
			get { return enumMapList; }
		}
		#endregion
	}
}
