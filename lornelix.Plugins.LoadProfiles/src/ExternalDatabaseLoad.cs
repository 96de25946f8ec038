namespace lornelix.Plugins.LoadProfiles
{
    /// <summary>
    /// Has the same saveLoadProfile shape as SimpleLoad and CSVImportedLoad, but never reaches
    /// deSideDataAccess.
    /// </summary>
    public class ExternalDatabaseLoad
    {
        public ExternalDatabaseLoad()
        {

        }
        /// <summary>
        /// Saving of externally sourced loads; does nothing.
        /// </summary>
        /// <param name="lpi">The LoadProfileInput to save.</param>
        /// <returns>Always returns 0.</returns>
        public static int saveLoadProfile(LoadProfileInput lpi)
        {
            return 0;
        }
    }
}
