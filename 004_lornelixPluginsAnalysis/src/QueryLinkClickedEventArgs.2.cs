namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for QueryLinkClickedEventArgs.
	/// </summary>
	public delegate void QueryLinkClickedEventHandler(object sender,QueryLinkClickedEventArgs e);
}
