// Stand-in for the maker's configuration web service. It answers the SOAP calls GetConfig,
// GetConfigCompressed and IsConfigCurrent of the REF_ConfigurationService contract from a folder
// of DataSet XML files, one per config id, on the address and folder its settings name.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace lornelix.Stubs.ConfigurationService
{
	public static class Program
	{
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string ServiceNamespace = "http://www.vendor.example/Services/Configuration";

		public static void Main(string[] args)
		{
			string prefix = ConfigurationManager.AppSettings["Prefix"];
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ConfigFolder"]);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Console.WriteLine("Configuration service on {0}, serving {1}", prefix, Path.GetFullPath(folder));
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				try
				{
					Answer(context, folder);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
					context.Response.StatusCode = 400;
					context.Response.Close();
				}
			}
		}

		private static void Answer(HttpListenerContext context, string folder)
		{
			XmlDocument request = new XmlDocument();
			request.Load(context.Request.InputStream);
			XmlElement call = (XmlElement)request.GetElementsByTagName("Body", SoapNamespace)[0].FirstChild;
			string method = call.LocalName;

			StringBuilder text = new StringBuilder();
			XmlWriter writer = XmlWriter.Create(text);
			writer.WriteStartElement("soap", "Envelope", SoapNamespace);
			writer.WriteStartElement("Body", SoapNamespace);
			try
			{
				DataSet config = ReadConfig(folder, Parameter(call, "ConfigId"));
				writer.WriteStartElement(method + "Response", ServiceNamespace);
				writer.WriteStartElement(method + "Result", ServiceNamespace);
				if (method == "IsConfigCurrent")
				{
					writer.WriteString(XmlConvert.ToString(Hash(config) == Parameter(call, "MD5Hash")));
				}
				else if (method == "GetConfig" || method == "GetConfigCompressed")
				{
					config.WriteXmlSchema(writer);
					config.WriteXml(writer, XmlWriteMode.DiffGram);
				}
				else
				{
					throw new NotSupportedException("Unknown method " + method);
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
				context.Response.StatusCode = 200;
			}
			catch (Exception ex)
			{
				writer.WriteStartElement("soap", "Fault", SoapNamespace);
				writer.WriteElementString("faultcode", "soap:Server");
				writer.WriteElementString("faultstring", ex.Message);
				writer.WriteEndElement();
				context.Response.StatusCode = 500;
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.Close();

			byte[] body = new UTF8Encoding(false).GetBytes(text.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\""));
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		private static string Parameter(XmlElement call, string name)
		{
			XmlNodeList nodes = call.GetElementsByTagName(name, ServiceNamespace);
			return nodes.Count == 0 ? null : nodes[0].InnerText;
		}

		private static DataSet ReadConfig(string folder, string configId)
		{
			string file = Path.Combine(folder, configId + ".xml");
			if (!File.Exists(file))
				throw new FileNotFoundException("No config with the id " + configId);
			DataSet config = new DataSet();
			config.ReadXml(file);
			config.AcceptChanges();
			return config;
		}

		// The same hash that ConfigurationManager.IsConfigCurrent sends: MD5 of WriteXml, in Base64.
		private static string Hash(DataSet config)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				config.WriteXml(stream);
				stream.Position = 0;
				return Convert.ToBase64String(new MD5CryptoServiceProvider().ComputeHash(stream));
			}
		}
	}
}
