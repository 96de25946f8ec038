using System.Collections;

namespace lornelix.Plugins.Analysis.ProductionPlanning
{
	/// <summary>
	/// Labels for the predispatch runs a production plan can assume, keyed by ProductionPlanningType.
	/// </summary>
	public class ProductionPlanningMapper
	{
		private static SortedList enumMapList;

		static ProductionPlanningMapper()
		{
			enumMapList = new SortedList(44);
			enumMapList.Add(ProductionPlanningType.PD_PRICE, new EnumMap(ProductionPlanningType.PD_PRICE, "standard", "standard", "standard"));
			// PDS1_PRICE to PDS43_PRICE follow PD_PRICE in the enum, so value i is sensitivity case i.
			for (int i = 1; i <= 43; i++)
			{
				ProductionPlanningType type = (ProductionPlanningType) i;
				enumMapList.Add(type, new EnumMap(type, "sensitivity case " + i, "sensitivity case " + i, "sensitivity case " + i));
			}
		}

		public static SortedList EnumMapList{get{return enumMapList;}}
	}
}
