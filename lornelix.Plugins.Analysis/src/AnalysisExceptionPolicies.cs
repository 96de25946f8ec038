/*
 * Declares five string constants, Low through Fatal, each reading "Analysis" followed by its
 * level; the private constructor means no instance can be created.
 */
namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Summary description for AnalysisExceptionPolicies.
	/// </summary>
	public class AnalysisExceptionPolicies
	{
		public const string Low = "Analysis Low";
		public const string Medium = "Analysis Medium";
		public const string High = "Analysis High";
		public const string Critical = "Analysis Critical";
		public const string Fatal = "Analysis Fatal";	
	
		private AnalysisExceptionPolicies() {}
	}
}
