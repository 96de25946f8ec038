/*
 * Fetches configuration DataSets from a SOAP configuration service, checks whether a local copy is
 * current, and reads, writes and removes appSettings entries in an XML config file. Both service
 * calls build a proxy, replace its default URL when the ConfigurationServiceUrl app setting is
 * present, and go through HttpEngine.CallWebService with the licence product, licence id and
 * application version. The setting methods share loadConfigDocument and getConfigFilePath, so a
 * path assigned to ConfigFilePath before a call decides which file is read and saved. Keys are
 * always quoted through toXPathLiteral before they go into an XPath query.
 */
using System;
using System.Configuration;
using System.Xml;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Web.Services.Protocols;
using lornelix.Net.Http;


namespace lornelix.Configuration
{
	public class ConfigurationManager
	{
		/// <summary>
		/// Error tracing happens only when this switch, configured by name, is at the Error level
		/// or above.
		/// </summary>
		public static TraceSwitch ErrorLoggingTraceSwitch = new TraceSwitch("ErrorLoggingTraceSwitch", "Errors due to Exception Handling");
		
		public ConfigurationManager()
		{

		}

		#region Configuration Read/Write
		[Obsolete]
		public static DataSet GetConfig(string ConfigId)
		{
			return GetConfig(ConfigId, true);
		}
		/// <summary>
		/// With handleExceptions false, a failed call is rethrown. With true, the user is prompted,
		/// and after OK in both dialogs the method calls itself again, so each new failure prompts
		/// again. Cancel leaves the result null.
		/// </summary>
		public static DataSet GetConfig(string ConfigId, bool handleExceptions)
		{
			DataSet ds = null;

			using (REF_ConfigurationService.ConfigurationService config = new lornelix.Configuration.REF_ConfigurationService.ConfigurationService())
			{
				string WebServiceUrl = ConfigurationSettings.AppSettings["ConfigurationServiceUrl"];
				if (WebServiceUrl != null)
					config.Url = WebServiceUrl;

				try
				{
					ds = (DataSet)(lornelix.Net.Http.HttpEngine.CallWebService(config, "GetConfigCompressed", ConfigId, lornelix.Licence.GRLicence.Product, lornelix.Licence.GRLicence.Id, Application.ProductVersion.ToString()));
				}
				catch (Exception)
				{
					if (handleExceptions)
					{
						string message = string.Format("The application was unable to contact the Configuration Service.\n  Please press Cancel to continue or OK to configure your proxy.", WebServiceUrl);
            if (MessageBox.Show(message, string.Format("Configuration Download Failed: File Type - {0}", ConfigId), MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
            {
							if ((HttpEngine.ShowSettingsDialog() == DialogResult.OK))
								ds = GetConfig(ConfigId, handleExceptions);
						}
					}
					else
					{
						throw;
					}
				}
				return ds;
			}
		}

		/// <summary>
		/// The DataSet's XML is hashed with MD5 and sent as Base64 for the service to compare. ds
		/// must not be null, because the hashing runs outside the try. Any failure of the service
		/// call is traced and reported as false, meaning not current.
		/// </summary>
		public static bool IsConfigCurrent(string ConfigId, DataSet ds)
		{
			bool isConfigCurrent = false;

			byte[] DSHash = null;
			string DSHashString = string.Empty;

			using (MemoryStream stream = new MemoryStream())
			{
				ds.WriteXml(stream);
				MD5CryptoServiceProvider sp = new MD5CryptoServiceProvider();
				// WriteXml leaves the stream at its end; without rewinding, the hash would cover
				// no bytes.
				stream.Position = 0;
				DSHash = sp.ComputeHash(stream);

			}
			DSHashString = Convert.ToBase64String(DSHash);

			using (REF_ConfigurationService.ConfigurationService config = new lornelix.Configuration.REF_ConfigurationService.ConfigurationService())
			{
				string WebServiceUrl = ConfigurationSettings.AppSettings["ConfigurationServiceUrl"];
				if (WebServiceUrl != null)
					config.Url = WebServiceUrl;

				try
				{
					isConfigCurrent = (bool)(lornelix.Net.Http.HttpEngine.CallWebService(config, "IsConfigCurrent", ConfigId, lornelix.Licence.GRLicence.Product, lornelix.Licence.GRLicence.Id, Application.ProductVersion.ToString(), DSHashString));
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.Message);
					Trace.WriteLineIf(ErrorLoggingTraceSwitch.TraceError, ex.Message, ex.GetType().ToString());
				}
				return isConfigCurrent;
			}
		}

		private static string _ConfigFilePath;
		/// <summary>
		/// Reads fall back to the application domain's config file while no path, or an empty one,
		/// has been set; assigning an empty string restores that default.
		/// </summary>
		public static string ConfigFilePath
		{
			get
			{
				return getConfigFilePath();
			}
			set
			{

				_ConfigFilePath = value;

			}
		}

		private static string _CommonPath;
		public static string CommonPath
		{
			get
			{
				// Computed once and cached: it climbs two directory levels above
				// CommonAppDataPath, appends Common, and creates that folder if it is missing.
				if (_CommonPath == null)
				{
					_CommonPath = Directory.GetParent(Application.CommonAppDataPath).ToString();
					_CommonPath = Directory.GetParent(_CommonPath).ToString();
					_CommonPath += "\\Common\\";

					if (!Directory.Exists(_CommonPath))
					{
						Directory.CreateDirectory(_CommonPath);
					}

				}
				return _CommonPath;
			}
		}
		#endregion

		#region App Settings
		/// <summary>
		/// Returns the value attribute of the matching add element, or null when the key is absent.
		/// A missing file surfaces as the wrapped exception from loadConfigDocument.
		/// </summary>
		public static string ReadSetting(string key)
		{
			XmlDocument doc = loadConfigDocument();

			// This selects the first appSettings element anywhere in the document, not only
			// directly under the root.
			XmlNode node = doc.SelectSingleNode("//appSettings");

			if (node == null)
				throw new System.InvalidOperationException("appSettings section not found in config file.");

			try
			{
				XmlElement elem;
				elem = (XmlElement)node.SelectSingleNode(string.Format("add[@key={0}]", toXPathLiteral(key)));
				if (elem != null)
				{
					return (elem.GetAttribute("value"));
				}

				else
					return null;

			}
			catch
			{
				throw;
			}
		}

		public static void WriteSetting(string key, string value)
		{
			XmlDocument doc;

			try
			{
				doc = loadConfigDocument();
			}
			catch
			{
				// Any load failure, whether the file is missing or unreadable, starts from this
				// skeleton, so the save below writes a file that holds only this key.
				doc = new XmlDocument();
				doc.LoadXml("<configuration><appSettings></appSettings></configuration>");
			}

			XmlNode node = doc.SelectSingleNode("//appSettings");

			// select the 'add' element that contains the key
			if (node == null)
				throw new System.InvalidOperationException("appSettings section not found in config file.");

			try
			{
				XmlElement elem;
				// An existing key has its value overwritten; otherwise a new add element is
				// appended, so keys stay unique.
				elem = (XmlElement)node.SelectSingleNode(string.Format("add[@key={0}]", toXPathLiteral(key)));
				if (elem != null)
				{
					elem.SetAttribute("value", value);
				}
				else
				{
					elem = doc.CreateElement("add");
					elem.SetAttribute("key", key);
					elem.SetAttribute("value", value);
					node.AppendChild(elem);

				}
				doc.Save(getConfigFilePath());

			}
			catch
			{
				throw;
			}
		}

		public static void RemoveSetting(string key)
		{

			XmlDocument doc = loadConfigDocument();
			XmlNode node = doc.SelectSingleNode("//appSettings");

			try
			{
				if (node == null)
					throw new System.InvalidOperationException("appSettings section not found in config file.");
				else
				{
					node.RemoveChild(node.SelectSingleNode(string.Format("add[@key={0}]", toXPathLiteral(key))));
					doc.Save(getConfigFilePath());
				}
			}
			catch (NullReferenceException e)
			{
				// The NullReferenceException is turned into a message that names the key.
				throw new Exception(string.Format("The key {0} does not exist.", key), e);
			}

		}
		#endregion

		#region Private Members
		private static XmlDocument loadConfigDocument()
		{
			XmlDocument doc = null;
			try
			{
				doc = new XmlDocument();
				// With no resolver, external resources referenced by the file are not fetched
				// while it is loaded.
				doc.XmlResolver = null;
				doc.Load(getConfigFilePath());
				return doc;
			}
			catch (System.IO.FileNotFoundException e)
			{
				throw new Exception("No configuration file found.", e);
			}
		}

		private static string getConfigFilePath()
		{
			if (_ConfigFilePath == null || _ConfigFilePath.Length == 0)
			{
				return AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
			}
			else
			{
				return _ConfigFilePath;
			}
		}

		/// <summary>
		/// Picks a quoting that XPath 1.0 can parse: it's becomes "it's", while a'b"c, which holds
		/// both quote marks, becomes concat('a',"'",'b"c').
		/// </summary>
		private static string toXPathLiteral(string value)
		{
			if (value == null)
				return "''";
			if (value.IndexOf('\'') < 0)
				return "'" + value + "'";
			if (value.IndexOf('"') < 0)
				return "\"" + value + "\"";
			return "concat('" + value.Replace("'", "',\"'\",'") + "')";
		}
		#endregion
	}
}
