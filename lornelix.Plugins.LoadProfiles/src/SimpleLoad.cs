namespace lornelix.Plugins.LoadProfiles
{
    public class SimpleLoad
    {
        public SimpleLoad()
        {
        }
        /// <summary>
        /// Saves the load profile to the database.
        /// </summary>
        /// <param name="lpi">The LoadProfileInput that needs to be saved.</param>
        /// <returns>Returns the result of the database write.</returns>
        public static int saveLoadProfile(LoadProfileInput lpi)
        {

            // The same call as CSVImportedLoad.saveLoadProfile. The writer's result is returned
            // unchanged.
            return deSideDataAccess.writeLoadProfile(lpi);
        }
    }
}
