/*
 * Logger used whenever no valid logger type is configured; it behaves exactly as TextLogger.
 */
namespace lornelix.Utilities.Logging
{
    class DefaultLogger : TextLogger
    {
        public DefaultLogger() : base()
        {
        }
    }
}
