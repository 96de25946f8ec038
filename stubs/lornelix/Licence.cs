// Stand-in for the maker's licence library (lornelix.Licence). There is no licence here: GRLicence
// holds no licence details and LicenceRunner always refuses, so the program's start ends at the
// licence. Nothing passes it.
using System;
using System.Windows.Forms;

namespace lornelix.Licence
{
	public static class GRLicence
	{
		public static string Product { get { return string.Empty; } }
		public static long Id { get { return 0; } }
		public static string RegisteredTo { get { return string.Empty; } }
		public static string LicenceName { get { return string.Empty; } }
		public static DateTime ExpiryDate { get { return DateTime.MinValue; } }
		public static string ProgramName { get { return Application.ProductName; } }
		public static string ProgramVersion { get { return Application.ProductVersion; } }
	}
}

namespace lornelix.Licence.Winforms
{
	public sealed class LicenceRunner : IDisposable
	{
		public LicenceRunner(Form owner)
		{
			throw new InvalidOperationException("No valid licence was found for this program.");
		}

		public void Dispose()
		{
		}
	}
}
