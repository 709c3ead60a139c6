// Stand-in for the GeneXus runtime: the HTTP client of the generated procedures, over
// System.Net. The request goes to Host:Port (https when Secure is 1); the URL given to Execute
// resolves against BaseURL as a relative URI does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Http.Client
{
	public class GxHttpClient
	{
		readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
		readonly List<KeyValuePair<string, string>> variables = new List<KeyValuePair<string, string>>();
		readonly List<string> files = new List<string>();
		readonly StringBuilder body = new StringBuilder();
		ICredentials credentials, proxyCredentials;
		string response = "";

		public GxHttpClient( IGxContext context ) { }
		public string Host { get; set; } = "";
		public int Port { get; set; } = 80;
		public int Secure { get; set; }
		public string BaseURL { get; set; } = "";
		/// <summary>Seconds; 0 keeps the default of System.Net.</summary>
		public int Timeout { get; set; }
		public string ProxyServerHost { get; set; } = "";
		public int ProxyServerPort { get; set; }
		public short StatusCode { get; private set; }
		public string ReasonLine { get; private set; } = "";
		public short ErrCode { get; private set; }
		public string ErrDescription { get; private set; } = "";

		public void AddHeader( string name, string value ) { headers.Add(new KeyValuePair<string, string>(name, value)); }
		public void AddVariable( string name, string value ) { variables.Add(new KeyValuePair<string, string>(name, value)); }
		/// <summary>
		/// The name argument is ignored here and the part is named after the file, whereas in
		/// GeneXus it names the form field.
		/// </summary>
		public void AddFile( string fileName, string name ) { files.Add(fileName); }
		public void AddString( string text ) { body.Append(text); }
		public void AddAuthentication( int type, string realm, string user, string password ) { credentials = Credentials(type, realm, user, password); }
		public void AddProxyAuthentication( int type, string realm, string user, string password ) { proxyCredentials = Credentials(type, realm, user, password); }

		/// <summary>Type 0 basic, 1 digest, 2 NTLM, 3 Kerberos.</summary>
		ICredentials Credentials( int type, string realm, string user, string password )
		{
			string[] schemes = { "Basic", "Digest", "NTLM", "Kerberos" };
			CredentialCache cache = new CredentialCache();
			cache.Add(new Uri((Secure == 1 ? "https://" : "http://") + Host + ":" + Port), schemes[type], new NetworkCredential(user, password, realm));
			return cache;
		}

		public void Execute( string method, string url )
		{
			StatusCode = 0; ErrCode = 0; ErrDescription = ""; ReasonLine = ""; response = "";
			try
			{
				Uri root = new Uri((Secure == 1 ? "https://" : "http://") + Host.Trim() + ":" + Port + "/");
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(root, BaseURL ?? ""), url ?? ""));
				request.Method = method;
				request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
				if ( Timeout > 0 ) request.Timeout = Timeout * 1000;
				if ( credentials != null ) request.Credentials = credentials;
				if ( !string.IsNullOrWhiteSpace(ProxyServerHost) )
					request.Proxy = new WebProxy(ProxyServerHost, ProxyServerPort) { Credentials = proxyCredentials };
				foreach ( var h in headers )
				{
					if ( h.Key.Equals("content-type", StringComparison.OrdinalIgnoreCase) ) request.ContentType = h.Value;
					else if ( h.Key.Equals("user-agent", StringComparison.OrdinalIgnoreCase) ) request.UserAgent = h.Value;
					else if ( h.Key.Equals("accept-encoding", StringComparison.OrdinalIgnoreCase) ) continue;
					else request.Headers[h.Key] = h.Value;
				}
				byte[] content = Content(request);
				if ( content.Length > 0 || method != "GET" )
				{
					request.ContentLength = content.Length;
					using ( Stream s = request.GetRequestStream() ) s.Write(content, 0, content.Length);
				}
				Read((HttpWebResponse)request.GetResponse());
			}
			catch ( WebException e ) when ( e.Response is HttpWebResponse r )
			{
				Read(r);
			}
			catch ( Exception e )
			{
				ErrCode = 1;
				ErrDescription = e.Message;
			}
			headers.Clear(); variables.Clear(); files.Clear(); body.Clear();
		}

		/// <summary>The string body; else the variables as a form, as multipart when files go too.</summary>
		byte[] Content( HttpWebRequest request )
		{
			if ( body.Length > 0 || (variables.Count == 0 && files.Count == 0) ) return Encoding.UTF8.GetBytes(body.ToString());
			StringBuilder form = new StringBuilder();
			if ( files.Count == 0 )
			{
				foreach ( var v in variables ) form.Append(form.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(v.Key) + "=" + Uri.EscapeDataString(v.Value));
				if ( request.ContentType == null ) request.ContentType = "application/x-www-form-urlencoded";
				return Encoding.UTF8.GetBytes(form.ToString());
			}
			string boundary = Guid.NewGuid().ToString("N");
			request.ContentType = "multipart/form-data; boundary=" + boundary;
			MemoryStream m = new MemoryStream();
			void Text( string t ) { byte[] b = Encoding.UTF8.GetBytes(t); m.Write(b, 0, b.Length); }
			foreach ( var v in variables ) Text("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + v.Key + "\"\r\n\r\n" + v.Value + "\r\n");
			foreach ( string f in files )
			{
				Text("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + Path.GetFileName(f) + "\"; filename=\"" + Path.GetFileName(f) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
				byte[] b = File.ReadAllBytes(f); m.Write(b, 0, b.Length);
				Text("\r\n");
			}
			Text("--" + boundary + "--\r\n");
			return m.ToArray();
		}

		void Read( HttpWebResponse r )
		{
			using ( r )
			using ( StreamReader reader = new StreamReader(r.GetResponseStream(), Encoding.UTF8) )
			{
				StatusCode = (short)r.StatusCode;
				ReasonLine = r.StatusDescription;
				response = reader.ReadToEnd();
			}
		}

		public override string ToString( ) { return response; }
	}
}
