// Stand-in for the maker's lornelix.Net.Http: keeps the proxy settings (proxy address and
// timeout) as one string, shows a plain settings dialog, and invokes a web-service method of a
// generated SOAP proxy over HTTP with those settings.
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Web.Services.Protocols;

namespace lornelix.Net.Http
{
	/// <summary>
	/// Keeps a proxy address and a timeout in static fields that every caller shares. LoadSettings
	/// and GetSettings turn them to and from one "proxy|timeout" string. The dialog changes them
	/// only on OK, and CallWebService applies them to a SOAP proxy before invoking a method by
	/// name.
	/// </summary>
	public static class HttpEngine
	{
		private static string proxyAddress = string.Empty;
		private static int timeout = 30000;

		public static void LoadSettings(string settings)
		{
			proxyAddress = string.Empty;
			timeout = 30000;
			if (string.IsNullOrEmpty(settings))
				return;
			string[] parts = settings.Split('|');
			proxyAddress = parts[0];
			if (parts.Length > 1)
				timeout = int.Parse(parts[1]);
		}

		public static string GetSettings()
		{
			return proxyAddress + "|" + timeout;
		}

		public static DialogResult ShowSettingsDialog()
		{
			return ShowSettingsDialog(null);
		}

		public static DialogResult ShowSettingsDialog(IWin32Window owner)
		{
			using (Form form = new Form())
			{
				Label proxyLabel = new Label();
				TextBox proxyBox = new TextBox();
				Label timeoutLabel = new Label();
				NumericUpDown timeoutBox = new NumericUpDown();
				Button ok = new Button();
				Button cancel = new Button();

				form.Text = "Internet Settings";
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.ClientSize = new System.Drawing.Size(360, 110);
				proxyLabel.Text = "Proxy (empty for none):";
				proxyLabel.SetBounds(10, 12, 140, 20);
				proxyBox.Text = proxyAddress;
				proxyBox.SetBounds(150, 10, 200, 20);
				timeoutLabel.Text = "Timeout (ms):";
				timeoutLabel.SetBounds(10, 42, 140, 20);
				timeoutBox.Maximum = 600000;
				timeoutBox.Value = timeout;
				timeoutBox.SetBounds(150, 40, 100, 20);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(190, 75, 75, 25);
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(275, 75, 75, 25);
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				form.Controls.AddRange(new Control[] { proxyLabel, proxyBox, timeoutLabel, timeoutBox, ok, cancel });

				DialogResult result = form.ShowDialog(owner);
				if (result == DialogResult.OK)
				{
					proxyAddress = proxyBox.Text.Trim();
					timeout = (int)timeoutBox.Value;
				}
				return result;
			}
		}

		public static object CallWebService(SoapHttpClientProtocol service, string methodName, params object[] args)
		{
			service.Timeout = timeout;
			if (proxyAddress.Length > 0)
				service.Proxy = new WebProxy(proxyAddress);
			try
			{
				return service.GetType().GetMethod(methodName).Invoke(service, args);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
}
