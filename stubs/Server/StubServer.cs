// Stand-in of the app's three outside servers, reached through http_proxy: the news SOAP
// service (nnewsListFLR, info, pub), the video search API and the push server. Answers from a
// JSON data file; anything else answers 404.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json;

namespace ValreLix.Server
{
	public class Article
	{
		public string site;
		public string titre;
		public string logo;
		public string contenu;
		public string lien_site;
		public string date;
		public string resume;
		public bool une;
	}

	public class Sponsor
	{
		public string chemin_image;
		public string chemin_image_tablette;
		public string lien;
	}

	public class Video
	{
		public string video_id;
		public string creation_date;
		public string title;
		public string image_high;
	}

	public class StubData
	{
		public List<Article> articles = new List<Article>();
		public string contact;
		public Sponsor sponsor;
		public List<Video> videos = new List<Video>();
	}

	public class StubServer
	{
		const string NewsHost = "soap.newsportal.example";
		const string NewsPath = "/IphoneToutsur/IphoneToutsurhtmlFLR.php";
		const string NewsNamespace = "http://soap.vendor.example/IphoneToutsur/IphoneToutsur";
		const string VideoHost = "www.ultimedia.com";
		const string VideoPath = "/api/search/search/";
		const string PushHost = "soap.money-portal.example";
		const string PushPath = "/iPhonePush/join.php";
		const string SoapEnvelope = "http://schemas.xmlsoap.org/soap/envelope/";

		readonly StubData data;
		readonly ConcurrentDictionary<string, string> pushChoices = new ConcurrentDictionary<string, string>();
		HttpListener listener;

		public StubServer(string dataFile)
		{
			data = JsonConvert.DeserializeObject<StubData>(File.ReadAllText(dataFile, Encoding.UTF8)) ?? new StubData();
			if (data.articles == null)
				data.articles = new List<Article>();
			if (data.videos == null)
				data.videos = new List<Video>();
		}

		public IDictionary<string, string> PushChoices
		{
			get { return pushChoices; }
		}

		public void Start(int port)
		{
			listener = new HttpListener();
			// A wildcard host: proxied requests carry the outside host in their Host header.
			listener.Prefixes.Add("http://*:" + port + "/");
			listener.Start();
			Thread thread = new Thread(Listen);
			thread.IsBackground = true;
			thread.Start(listener);
		}

		public void Stop()
		{
			HttpListener l = listener;
			listener = null;
			if (l != null)
				l.Close();
		}

		void Listen(object state)
		{
			HttpListener l = (HttpListener)state;
			while (l.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = l.GetContext();
				}
				catch (Exception)
				{
					break;
				}
				ThreadPool.QueueUserWorkItem(_ => Handle(context));
			}
		}

		void Handle(HttpListenerContext context)
		{
			try
			{
				HttpListenerRequest request = context.Request;
				string host = request.Url.Host.ToLowerInvariant();
				string path = request.Url.AbsolutePath;
				if (host == NewsHost && path.TrimEnd('/') == NewsPath && request.HttpMethod == "POST")
					AnswerSoap(context);
				else if (host == VideoHost && path.StartsWith(VideoPath) && request.HttpMethod == "GET")
					AnswerVideos(context, path);
				else if (host == PushHost && path == PushPath && request.HttpMethod == "GET")
					AnswerPush(context);
				else
					Send(context, 404, "text/plain; charset=utf-8", "not found");
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("server: " + e.Message);
				try
				{
					Send(context, 500, "text/plain; charset=utf-8", e.Message);
				}
				catch (Exception)
				{
				}
			}
		}

		static void Send(HttpListenerContext context, int status, string contentType, string body)
		{
			byte[] bytes = new UTF8Encoding(false).GetBytes(body);
			HttpListenerResponse response = context.Response;
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.OutputStream.Close();
		}

		#region News service (SOAP 1.1, document/literal, wrapped)
		void AnswerSoap(HttpListenerContext context)
		{
			XmlDocument doc = new XmlDocument();
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				doc.LoadXml(reader.ReadToEnd());
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("soap", SoapEnvelope);
			XmlElement call = doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns) as XmlElement;
			string method = call == null ? "" : call.LocalName;

			switch (method)
			{
				case "nnewsListFLR":
					string sites = Child(call, "site");
					int nbarticle;
					int.TryParse(Child(call, "nbarticle"), out nbarticle);
					SendSoap(context, "newsListResponse", "newsListReturn", NewsList(sites, nbarticle).Select(a => new string[] {
						"site", a.site, "titre", a.titre, "logo", a.logo, "contenu", a.contenu,
						"lien_site", a.lien_site, "date", a.date, "resume", a.resume }));
					break;
				case "info":
					SendSoap(context, "infoResponse", "infoReturn", new[] { new string[] { "info", data.contact ?? "" } });
					break;
				case "pub":
					Sponsor s = data.sponsor;
					SendSoap(context, "pubResponse", "pubReturn", s == null ? new string[0][] : new[] { new string[] {
						"chemin_image", s.chemin_image, "chemin_image_tablette", s.chemin_image_tablette, "lien", s.lien } });
					break;
				default:
					SendFault(context, "unknown method '" + method + "'");
					break;
			}
		}

		// The text of the request parameter's child element (e.g. nnewsListRequestFLR/site).
		static string Child(XmlElement call, string name)
		{
			foreach (XmlNode parameter in call.ChildNodes)
				foreach (XmlNode field in parameter.ChildNodes)
					if (field.LocalName == name)
						return field.InnerText;
			return "";
		}

		// For each requested code in turn: its first nbarticle articles, newest first; "alune"
		// gives the whole headline set whatever nbarticle.
		public List<Article> NewsList(string sites, int nbarticle)
		{
			List<Article> result = new List<Article>();
			foreach (string code in (sites ?? "").Split(','))
			{
				string site = code.Trim();
				if (site == "alune")
					result.AddRange(Newest(data.articles.Where(a => a.une)));
				else if (site.Length > 0)
					result.AddRange(Newest(data.articles.Where(a => a.site == site)).Take(Math.Max(nbarticle, 0)));
			}
			return result;
		}

		static IEnumerable<Article> Newest(IEnumerable<Article> articles)
		{
			return articles.OrderByDescending(a => ParseDate(a.date, "dd/MM/yyyy"));
		}

		static DateTime ParseDate(string text, string format)
		{
			DateTime date;
			DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
			return date;
		}

		// Each item is a list of name, value pairs.
		static void SendSoap(HttpListenerContext context, string response, string array, IEnumerable<string[]> items)
		{
			SendXml(context, 200, w =>
			{
				w.WriteStartElement("tns", response, NewsNamespace);
				w.WriteElementString("code_erreur", "0");
				w.WriteElementString("description_erreur", "");
				w.WriteStartElement(array);
				foreach (string[] item in items)
				{
					w.WriteStartElement("item");
					for (int i = 0; i + 1 < item.Length; i += 2)
						w.WriteElementString(item[i], item[i + 1] ?? "");
					w.WriteEndElement();
				}
				w.WriteEndElement();
				w.WriteEndElement();
			});
		}

		static void SendFault(HttpListenerContext context, string message)
		{
			SendXml(context, 500, w =>
			{
				w.WriteStartElement("soap", "Fault", SoapEnvelope);
				w.WriteElementString("faultcode", "soap:Client");
				w.WriteElementString("faultstring", message);
				w.WriteElementString("detail", "");
				w.WriteEndElement();
			});
		}

		static void SendXml(HttpListenerContext context, int status, Action<XmlWriter> body)
		{
			StringBuilder text = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true };
			using (XmlWriter w = XmlWriter.Create(text, settings))
			{
				w.WriteStartElement("soap", "Envelope", SoapEnvelope);
				w.WriteStartElement("soap", "Body", SoapEnvelope);
				body(w);
				w.WriteEndElement();
				w.WriteEndElement();
			}
			Send(context, status, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + text);
		}
		#endregion

		#region Video search API
		// .../owner_id/{owner}/mdtk/{key}/perpage/{n}[/page/{p}]; an empty or missing page is page 1.
		void AnswerVideos(HttpListenerContext context, string path)
		{
			string[] parts = path.Substring(VideoPath.Length).Split('/');
			int perpage = 10;
			int page = 1;
			for (int i = 0; i + 1 < parts.Length; i++)
			{
				if (parts[i] == "perpage")
					int.TryParse(parts[i + 1], out perpage);
				else if (parts[i] == "page" && parts[i + 1].Length > 0)
					int.TryParse(parts[i + 1], out page);
			}
			List<Video> results = data.videos
				.OrderByDescending(v => ParseDate(v.creation_date, "dd-MM-yyyy HH:mm:ss"))
				.Skip(Math.Max(page - 1, 0) * Math.Max(perpage, 0))
				.Take(Math.Max(perpage, 0))
				.ToList();
			Send(context, 200, "application/json; charset=utf-8", JsonConvert.SerializeObject(new { results = results }));
		}
		#endregion

		#region Push server
		void AnswerPush(HttpListenerContext context)
		{
			string token = context.Request.QueryString["token"] ?? "";
			string push = context.Request.QueryString["push"];
			pushChoices[token] = push;
			Console.WriteLine("push: token " + token + " alerts " + (push == "1" ? "on" : "off"));
			Send(context, 200, "text/plain; charset=utf-8", "OK");
		}
		#endregion
	}
}
