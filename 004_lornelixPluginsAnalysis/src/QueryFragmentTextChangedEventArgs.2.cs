namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for QueryFragmentTextChangedEventArgs.
	/// </summary>
	public delegate void QueryFragmentTextChangedEventHandler(object sender,QueryFragmentTextChangedEventArgs e);
}
