/*
 * Builds a mailto link that prefills a support error report and hands such a link to the shell.
 * GenerateSupportEmailCommand assembles a subject, a body of prompts, licence and environment
 * details and the exception message, then percent-encodes both parts. ExecuteCommand caps the
 * finished link's length and starts it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using lornelix.Licence;

namespace lornelix.deSideV2
{
	internal static class FeedbackManager
	{
		/// <summary>
		/// Line feed; it is percent-encoded with the rest of the body, so the line breaks survive
		/// inside a mailto body.
		/// </summary>
		private const string _newLine		= "\n"; 
		/// <summary>
		/// Caps the whole mailto string, including scheme, address and encoded subject. The body
		/// comes last and ends with the exception message, so that is the text cut first.
		/// </summary>
		private const int	 _maxUrlLength	= 1000;

		#region method GenerateSupportEmailCommand
		public static string GenerateSupportEmailCommand(Exception ex, string programName, bool unrecoverable)
		{
			string subject;
			if (unrecoverable)
				subject = "Error Report: Unrecoverable error in " + programName;
			else
				subject = "Error Report: Recoverable error in " + programName;
                        
			string message            = "";

			// The body is built in one concatenation. If any licence or environment value throws,
			// the body stays empty, but the subject is still sent.
			try
			{
				message = "This is an error report for " + programName +
					". Please fill out any details below that you feel may help us solve the problem and then click send." +
					_newLine + _newLine + "What went wrong: " + _newLine + _newLine + "I was doing this: " + _newLine + _newLine +
					"Contact details (if you want us to call you for support): " + _newLine + _newLine +
					"----------------------------------------------------" + _newLine +
					"Time: " + DateTime.Now.ToString() + _newLine +
					"Registered To: " + GRLicence.RegisteredTo + _newLine +
					"Licence ID: " + GRLicence.Id + _newLine +
					"Licence Name: " + GRLicence.LicenceName + _newLine +
					"Expiry Date: " + GRLicence.ExpiryDate + _newLine +
					"Product: " + GRLicence.Product + _newLine +
					"Program Name: " + GRLicence.ProgramName + _newLine +
					"Program Version: " + GRLicence.ProgramVersion + _newLine +
					"Program Location: " + Environment.CurrentDirectory + _newLine +
					"Operating System: " + Environment.OSVersion.ToString() + _newLine + 
					"System User: " + Environment.UserName + _newLine;
               
				if (ex != null)
					message += "----------------------------------------------------" + _newLine + ex.Message;
			}
			catch{}//it's all emails, if this fails do nothing

			// Escaping turns each line feed into %0A, so the body keeps its line breaks inside the
			// link.
			message = "mailto:support@vendor.example?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(message);

			return message;
		}
		#endregion

		#region method ExecuteCommand
		public static void ExecuteCommand(string command)
		{
			// Example: a cut at 1000 characters leaves "%2" at the end. The last '%' is at index
			// 998, above 997, so the link is trimmed to 998 characters. A whole "%20" ending there
			// has its '%' at 997 and is kept.
			if (command.Length > _maxUrlLength)
				command = command.Substring(0, _maxUrlLength);
			// A percent escape that the cut split is dropped whole.
			if (command.LastIndexOf('%') > command.Length - 3)
				command = command.Substring(0, command.LastIndexOf('%'));

			Process.Start(command);        
		}
		#endregion
	}
}
