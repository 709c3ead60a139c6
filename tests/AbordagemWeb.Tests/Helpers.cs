/*
 * Sets up what the tests share: it loads the SQL rows in data.sql once, starts the ERP and relay
 * Python processes once, reads the JSON lines those processes write, and drives an IHttpHandler
 * with a hand-built request, response and ASP.NET session. SignedIn triggers the data load, so any
 * test that reads the database gets the rows without a separate step. Tests that send anything
 * must call StandIns first. ErpFile and RelayFile tie each process to the file that Record later
 * polls.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json.Linq;
using System.IO;
using GeneXus.Application;
using GeneXus.Programs;
using Npgsql;

namespace AbordagemWeb.Tests
{
	static class Helpers
	{
		/// <summary>
		/// Lazy runs the script once per AppDomain, even when test classes run in parallel; if the
		/// script throws, Lazy caches the exception and every later access rethrows it.
		/// </summary>
		static readonly Lazy<bool> loaded = new Lazy<bool>(() =>
		{
			using ( var c = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString) )
			{
				c.Open();
				// The whole file goes to the server as one command text, so a single
				// ExecuteNonQuery runs all of its statements.
				new NpgsqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql")), c).ExecuteNonQuery();
			}
			return true;
		});

		/// <summary>A context whose session holds what the sign-in page stores; the test rows loaded.</summary>
		public static GxContext SignedIn( string empresa, string user = "vendedor", string password = "segredo" )
		{
			// Touching the value forces the data load before any context is returned, so
			// procedures that query the database see the test rows.
			_ = loaded.Value;
			var context = new GxContext();
			// Writes the same serialized session, under the same key, as the sign-in page does;
			// Userid is given the same value as User.
			context.GetSession().Set("acevses.01", new SdtsdtSessao { gxTpr_User = user, gxTpr_Userid = user, gxTpr_Password = password, gxTpr_Empresafilialcod = empresa }.ToJSonString(false));
			return context;
		}

		/// <summary>
		/// Each file is created empty when the type initializes, and the processes started below
		/// write their records into them as JSON lines.
		/// </summary>
		public static readonly string ErpFile = Path.GetTempFileName(), RelayFile = Path.GetTempFileName();

		static readonly Lazy<bool> standIns = new Lazy<bool>(() =>
		{
			// The path climbs five directories up from the build output to reach the repository's
			// stubs folder.
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/standins.py");
			// The ERP process accepts only the user and password given here, which match
			// SignedIn's defaults; a test passing another password is refused.
			foreach ( string args in new[] { $"erp 18091 {ErpFile} vendedor segredo", $"relay 18092 {RelayFile}" } )
			{
				Process p = Process.Start(new ProcessStartInfo("python3", script + " " + args) { UseShellExecute = false });
				// Kills each process when the test AppDomain unloads, so they do not outlive the
				// run.
				AppDomain.CurrentDomain.DomainUnload += (s, e) => p.Kill();
			}
			// Polls each port up to 101 times, 100 ms apart, for about 10 s in all; at i == 100
			// the filter is false, so the SocketException escapes and Lazy caches it.
			foreach ( int port in new[] { 18091, 18092 } )
				for ( int i = 0; ; i++ )
					try { using ( new TcpClient("127.0.0.1", port) ) break; }
					catch ( SocketException ) when ( i < 100 ) { Thread.Sleep(100); }
			return true;
		});

		/// <summary>Starts the ERP and relay stand-ins once for the test run.</summary>
		public static void StandIns( ) { _ = standIns.Value; }

		/// <summary>The JSON lines of a stand-in's file, waiting a while for one that matches.</summary>
		public static JObject Record( string file, Func<JObject, bool> match )
		{
			// Rereads the whole file on each of up to 50 passes, sleeping 100 ms after each, for
			// about 5 s. This returns the first matching line, or null when none appears in time.
			for ( int i = 0; i < 50; i++, Thread.Sleep(100) )
				foreach ( string line in File.ReadAllLines(file) )
					if ( match(JObject.Parse(line)) ) return JObject.Parse(line);
			return null;
		}

		/// <summary>Runs one request through a handler, with the given session; a body makes it a POST.</summary>
		public static string Request( IHttpHandler handler, HttpSessionStateContainer session, string query, string body, out HttpResponse response, string contentType = "application/x-www-form-urlencoded" )
		{
			// HttpRequest has no public setter for its method or its body, so private fields are
			// set through reflection.
			const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
			var writer = new StringWriter();
			// The query is given both inside the URL and as the query string argument; "x.aspx" is
			// only a name.
			var request = new HttpRequest("x.aspx", "http://localhost/x.aspx?" + query, query);
			if ( body != null )
			{
				typeof(HttpRequest).GetField("http_method", Private).SetValue(request, "POST");
				request.ContentType = contentType;
				request.ContentEncoding = Encoding.UTF8;
				// The stream covers all of the UTF-8 bytes of the body, is read-only, and exposes
				// its buffer.
				typeof(HttpRequest).GetField("input_stream", Private).SetValue(request, new MemoryStream(Encoding.UTF8.GetBytes(body), 0, Encoding.UTF8.GetByteCount(body), false, true));
			}
			// The response writes into the StringWriter, and that text becomes the return value.
			var http = new HttpContext(request, response = new HttpResponse(writer));
			// Attaches the caller's session container, so whatever the handler stores can be read
			// back from it afterwards.
			SessionStateUtility.AddHttpSessionStateToContext(http, session);
			handler.ProcessRequest(http);
			return writer.ToString();
		}

		/// <summary>An ASP.NET session; signed in to company T1 unless user is null.</summary>
		public static HttpSessionStateContainer Session( string user = "vendedor", string password = "segredo" )
		{
			var items = new SessionStateItemCollection();
			// Copies the serialized sign-in value from a GxContext into the ASP.NET items. With a
			// null user the session stays empty, which models a caller that is not signed in.
			if ( user != null ) items["acevses.01"] = SignedIn("T1", user, password).GetSession().Get("acevses.01");
			return new HttpSessionStateContainer("s", items, new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
		}

		/// <summary>
		/// Reads tests.log from the output directory, where the procedures under test write their
		/// log lines.
		/// </summary>
		public static string Log( ) { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tests.log")); }
	}
}
