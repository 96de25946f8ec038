namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Raised by LoadProfileManager and LoadProfilesData when the list of loads changes.
	/// </summary>
	public delegate void LoadListChangedEventHandler(LoadListEventArgs e);
}
