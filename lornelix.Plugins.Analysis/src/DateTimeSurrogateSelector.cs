using System;
using System.Runtime.Serialization;

namespace lornelix.Plugins.Analysis
{
	/// <summary>
	/// Lets a SoapFormatter read the DateTime fields of a saved query (.dsd) on Mono, whose
	/// SoapFormatter reads such a field as a whole value and then asks for it to be made again from
	/// no data. The value read is kept as it is.
	/// </summary>
	public class DateTimeSurrogateSelector : SurrogateSelector, ISerializationSurrogate
	{
		public DateTimeSurrogateSelector()
		{
			AddSurrogate(typeof(DateTime), new StreamingContext(StreamingContextStates.All), this);
		}

		public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
		{
			info.AddValue("ticks", ((DateTime)obj).Ticks);
		}

		public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
		{
			return obj;
		}
	}
}
