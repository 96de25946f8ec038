using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Application.ProductName and ProductVersion come from these attributes.
[assembly: AssemblyTitle("deSide")]
[assembly: AssemblyDescription("deSide, the host of the deSide plugins")]
[assembly: AssemblyCompany("lornelix")]
[assembly: AssemblyProduct("deSide")]
[assembly: AssemblyCopyright("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
[assembly: InternalsVisibleTo("lornelix.Tests")]
