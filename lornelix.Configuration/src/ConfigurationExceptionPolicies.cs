/*
 * Holds one string constant naming a configuration policy; its private constructor blocks
 * instances.
 */
namespace lornelix.Configuration
{
    public class ConfigurationExceptionPolicies
    {
        private ConfigurationExceptionPolicies() { }
        public const string Low = "Configuration Low";
    }
}
