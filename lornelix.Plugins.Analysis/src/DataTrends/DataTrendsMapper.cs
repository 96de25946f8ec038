/*
 * Holds a single process-wide SortedList, filled once in the static constructor. It maps each of
 * twelve DataTrendsType values to an EnumMap built from that same value and three display strings.
 * The entries cover price, demand and available generation, each at 30-minute and 5-minute
 * intervals, in both actual and pre-dispatch forms. EnumMapList hands out that shared list itself.
 */
using System.Collections;
using System.Collections.Generic;

namespace lornelix.Plugins.Analysis.DataTrends
{
    /// <summary>
    /// Provides mappings between data types and handling mechanisms.
    /// </summary>
    public class DataTrendsMapper
    {
        /// <summary>
        /// Keyed by DataTrendsType; SortedList orders by key comparison, so enumeration follows the
        /// enum's underlying values, not the order the entries are added below.
        /// </summary>
        private static SortedList enumMapList;

        static DataTrendsMapper()
        {
            // A capacity of 12 matches the twelve Add calls, so the list never grows during setup.
            // SortedList.Add throws on a duplicate key, so adding a type twice would make the
            // static constructor fail, and every later use of DataTrendsMapper would then throw
            // TypeInitializationException.
            enumMapList = new SortedList(12);
            // Each EnumMap repeats its key as the first argument. Its three strings are identical
            // except the second, which is plural for the price types, e.g. "30 minute prices".
            enumMapList.Add(
                DataTrendsType.PRICE,
                new EnumMap(
                    DataTrendsType.PRICE,
                    "30 minute price",
                    "30 minute prices",
                    "30 minute price"
                )
            );
            enumMapList.Add(
                DataTrendsType.DEMAND,
                new EnumMap(
                    DataTrendsType.DEMAND,
                    "30 minute demand",
                    "30 minute demand",
                    "30 minute demand"
                )
            );
            enumMapList.Add(
                DataTrendsType.SUPPLY,
                new EnumMap(
                    DataTrendsType.SUPPLY,
                    "30 minute available generation",
                    "30 minute available generation", 
                    "30 minute available generation"
                )
            );
            // Pre-dispatch counterparts of the three 30-minute entries above, with the same string
            // pattern.
            enumMapList.Add(
                DataTrendsType.PD_PRICE,
                new EnumMap(
                    DataTrendsType.PD_PRICE,
                    "30 minute pre-dispatch price",
                    "30 minute pre-dispatch prices", 
                    "30 minute pre-dispatch price"
                )
            );
            enumMapList.Add(
                DataTrendsType.PD_DEMAND,
                new EnumMap(
                    DataTrendsType.PD_DEMAND,
                    "30 minute pre-dispatch demand",
                    "30 minute pre-dispatch demand", 
                    "30 minute pre-dispatch demand"
                )
            );
            enumMapList.Add(
                DataTrendsType.PD_SUPPLY,
                new EnumMap(
                    DataTrendsType.PD_SUPPLY,
                    "30 minute pre-dispatch available generation",
                    "30 minute pre-dispatch available generation", 
                    "30 minute pre-dispatch available generation"
                )
            );
            // The same six-entry layout repeats for 5-minute data: actual values first, then
            // pre-dispatch from PD_PRICE_5MIN on.
            enumMapList.Add(
                DataTrendsType.PRICE_5MIN,
                new EnumMap(
                    DataTrendsType.PRICE_5MIN,
                    "5 minute price",
                    "5 minute prices",
                    "5 minute price"
                )
            );

            enumMapList.Add(
                DataTrendsType.DEMAND_5MIN,
                new EnumMap(
                    DataTrendsType.DEMAND_5MIN,
                    "5 minute demand",
                    "5 minute demand",
                    "5 minute demand"
                )
            );
            enumMapList.Add(
                DataTrendsType.SUPPLY_5MIN,
                new EnumMap(
                    DataTrendsType.SUPPLY_5MIN,
                    "5 minute available generation",
                    "5 minute available generation", 
                    "5 minute available generation"
                )
            );
            enumMapList.Add(
                DataTrendsType.PD_PRICE_5MIN,
                new EnumMap(
                    DataTrendsType.PD_PRICE_5MIN,
                    "5 minute pre-dispatch price",
                    "5 minute pre-dispatch prices",
                    "5 minute pre-dispatch price"
                )
            );
            enumMapList.Add(
                DataTrendsType.PD_DEMAND_5MIN,
                new EnumMap(
                    DataTrendsType.PD_DEMAND_5MIN,
                    "5 minute pre-dispatch demand",
                    "5 minute pre-dispatch demand", 
                    "5 minute pre-dispatch demand"
                )
            );
            enumMapList.Add(
                DataTrendsType.PD_SUPPLY_5MIN,
                new EnumMap(
                    DataTrendsType.PD_SUPPLY_5MIN,
                    "5 minute pre-dispatch available generation",
                    "5 minute pre-dispatch available generation",
                    "5 minute pre-dispatch available generation"
                )
            );

        }
    
        /// <summary>
        /// Gets a list mapping data types to data handling methods and their properties.
        /// </summary>
        public static SortedList EnumMapList
        {
            // Returns the shared instance, not a copy, so an entry one caller adds or removes is
            // seen by all others. The static constructor has always run before this getter
            // executes.
            get 
            {
                return DataTrendsMapper.enumMapList;
            }
        }

    }
}
