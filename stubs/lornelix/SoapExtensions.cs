// Stand-in for the maker's lornelix.Web.SoapExtensions: the mark that the compressed web calls
// carry. The configuration service stand-in answers them uncompressed, so both ends agree.
using System;

namespace lornelix.Web.SoapExtensions
{
	[AttributeUsage(AttributeTargets.Method)]
	public class BZip2CompressionSoapExtensionAttribute : Attribute
	{
	}
}
