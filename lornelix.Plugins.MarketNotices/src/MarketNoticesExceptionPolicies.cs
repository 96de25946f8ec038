/*
 * Holds one string constant on a class that code outside it cannot instantiate.
 */
namespace lornelix.Plugins.MarketNotices
{
    public class MarketNoticesExceptionPolicies
    {
        public const string Low = "MarketNotices Low";

        /// <summary>
        /// Private, so the constant is only reached through the class name.
        /// </summary>
        private MarketNoticesExceptionPolicies()
        {
        }
    }
}
