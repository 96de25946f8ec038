// Stand-in for the maker's error logging library (lornelix.ErrorLogging). ErrorLog writes each
// handled error to a local text file (ErrorLog.txt in the folder given to InitialiseWebLog, the
// program's folder until then); ExceptionDialog logs the error, shows its message with the
// details behind "More Details...", and with Behaviour.ExitApplication ends the program.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace lornelix.ErrorLogging
{
	public static class ErrorLog
	{
		private const string LogFileName = "ErrorLog.txt";
		private static long licenceId;
		private static string logFolder;

		public static void InitialiseWebLog(long licenceId, string logFolder)
		{
			ErrorLog.licenceId = licenceId;
			ErrorLog.logFolder = logFolder;
		}

		internal static string LogFile
		{
			get { return Path.Combine(logFolder ?? Application.StartupPath, LogFileName); }
		}

		internal static void Log(string title, Exception ex)
		{
			try
			{
				File.AppendAllText(LogFile, string.Format(CultureInfo.InvariantCulture, "{0:u} {1} (licence {2}){3}{4}{3}{3}", DateTime.Now, title, licenceId, Environment.NewLine, ex));
			}
			catch (Exception)
			{
				// A log that cannot be written must not hide the error being reported.
			}
		}
	}

	public static class ExceptionDialog
	{
		public enum Behaviour
		{
			Continue,
			ExitApplication
		}

		public static void HandleException(string title, Behaviour behaviour, Exception ex)
		{
			HandleException(title, behaviour, ex, ex.Message);
		}

		public static void HandleException(string title, Behaviour behaviour, Exception ex, string message)
		{
			ErrorLog.Log(title, ex);
			using (Form form = new Form())
			{
				Label text = new Label();
				TextBox details = new TextBox();
				Button ok = new Button();
				Button more = new Button();

				form.Text = title;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ClientSize = new Size(460, 150);
				text.Text = message;
				text.SetBounds(10, 10, 440, 95);
				details.Multiline = true;
				details.ReadOnly = true;
				details.ScrollBars = ScrollBars.Both;
				details.Text = ex.ToString() + Environment.NewLine + Environment.NewLine + "Logged to " + ErrorLog.LogFile;
				details.SetBounds(10, 150, 440, 180);
				more.Text = "More Details...";
				more.SetBounds(250, 115, 110, 25);
				more.Click += delegate { form.ClientSize = new Size(460, 340); };
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(370, 115, 80, 25);
				form.AcceptButton = ok;
				form.Controls.AddRange(new Control[] { text, details, more, ok });
				form.ShowDialog();
			}
			if (behaviour == Behaviour.ExitApplication)
			{
				Application.Exit();
			}
		}
	}
}
