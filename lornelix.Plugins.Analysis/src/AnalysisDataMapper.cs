/*
 * Builds a fixed, shared lookup from each AnalysisDataType value to an EnumMap that carries three
 * display strings for that data type. A static constructor fills the table once, before
 * EnumMapList is first read, and every caller then reads the same list.
 */
#region references
using System.Collections;
#endregion

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for AnalysisDataMapper.
	/// </summary>
	public class AnalysisDataMapper
	{
		#region Member variables
		/// <summary>
		/// Keyed by AnalysisDataType, so the SortedList orders entries by the enum's underlying
		/// value, which is declaration order here.
		/// </summary>
		private static SortedList enumMapList;
		#endregion

		#region Constructors
		static AnalysisDataMapper()
		{
			enumMapList = new SortedList(6);

			// SortedList.Add throws ArgumentException on a repeated key, so each enum value can be
			// added once only.
			enumMapList.Add( AnalysisDataType.PRICE,
				new EnumMap(AnalysisDataType.PRICE, "30 minute price", "30 minute prices", "30 minute price"));

			enumMapList.Add(AnalysisDataType.DEMAND, 
				new EnumMap(AnalysisDataType.DEMAND, "30 minute demand", "30 minute demand", "30 minute demand"));

			enumMapList.Add(AnalysisDataType.SUPPLY, 
				new EnumMap(AnalysisDataType.SUPPLY, "30 minute available generation", "30 minute available generation", "30 minute available generation"));

			enumMapList.Add(AnalysisDataType.PD_PRICE, 
				new EnumMap(AnalysisDataType.PD_PRICE, "30 minute pre-dispatch price", "30 minute pre-dispatch prices", "30 minute pre-dispatch price"));

			enumMapList.Add(AnalysisDataType.PD_DEMAND, 
				new EnumMap(AnalysisDataType.PD_DEMAND, "30 minute pre-dispatch demand", "30 minute pre-dispatch demand", "30 minute pre-dispatch demand"));

			enumMapList.Add(AnalysisDataType.PD_SUPPLY, 
				new EnumMap(AnalysisDataType.PD_SUPPLY, "30 minute pre-dispatch available generation", "30 minute pre-dispatch available generation", "30 minute pre-dispatch available generation"));
		}
		#endregion
		#region Properties
		/// <summary>
		/// Returns the shared list itself rather than a copy, so a change made through it is seen
		/// by every other reader.
		/// </summary>
		public static SortedList EnumMapList
		{
			get { return enumMapList; }
		}
		#endregion
	}
}
