using System;
using System.Collections;
using System.Runtime.Serialization;
using lornelix.Plugins.LoadProfiles;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Lets a SoapFormatter build only the types that a saved query (.dsd) holds: the query lists,
	/// the analysers' inputs and their enums, the list inside a CollectionBase and the loads that
	/// inputs name. Any other type in the file stops the load with a SerializationException.
	/// </summary>
	public class QueryFileBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type type = typeof(AnalysisInput).Assembly.GetType(typeName);
			if (type != null && (typeof(AnalysisInput).IsAssignableFrom(type) || type == typeof(AnalysisInputList) || type == typeof(QueryList) || type.IsEnum))
			{
				return type;
			}
			foreach (Type held in new Type[] { typeof(ArrayList), typeof(Load), typeof(LoadProfileInput), typeof(LoadDetailsInput), typeof(LoadDetailsInput.TypeOfLoads) })
			{
				if (held.FullName == typeName)
				{
					return held;
				}
			}
			throw new SerializationException("A query file does not hold the type " + typeName + ".");
		}
	}
}
