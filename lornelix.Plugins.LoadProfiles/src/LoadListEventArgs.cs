namespace lornelix.Plugins.LoadProfiles
{
	/// <summary>
	/// Details class to pass loads through events.
	/// </summary>
	public class LoadListEventArgs 
	{
		public LoadListEventArgs()
		{
		}
		public dsLoadProfiles Load
		{	
			get
			{
				// Callers never get a profile from this property.
				return null;
			}
		}
	}
}
