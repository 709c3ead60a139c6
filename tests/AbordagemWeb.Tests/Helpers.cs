using System;
using System.Configuration;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using System.IO;
using GeneXus.Application;
using GeneXus.Programs;
using Npgsql;

namespace AbordagemWeb.Tests
{
	static class Helpers
	{
		static readonly Lazy<bool> loaded = new Lazy<bool>(() =>
		{
			using ( var c = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString) )
			{
				c.Open();
				new NpgsqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.sql")), c).ExecuteNonQuery();
			}
			return true;
		});

		/// <summary>A context whose session holds what the sign-in page stores; the test rows loaded.</summary>
		public static GxContext SignedIn( string empresa, string user = "vendedor", string password = "segredo" )
		{
			_ = loaded.Value;
			var context = new GxContext();
			context.GetSession().Set("acevses.01", new SdtsdtSessao { gxTpr_User = user, gxTpr_Userid = user, gxTpr_Password = password, gxTpr_Empresafilialcod = empresa }.ToJSonString(false));
			return context;
		}

		public static readonly string ErpFile = Path.GetTempFileName(), RelayFile = Path.GetTempFileName();

		static readonly Lazy<bool> standIns = new Lazy<bool>(() =>
		{
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/standins.py");
			foreach ( string args in new[] { $"erp 18091 {ErpFile} vendedor segredo", $"relay 18092 {RelayFile}" } )
			{
				Process p = Process.Start(new ProcessStartInfo("python3", script + " " + args) { UseShellExecute = false });
				AppDomain.CurrentDomain.DomainUnload += (s, e) => p.Kill();
			}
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
			for ( int i = 0; i < 50; i++, Thread.Sleep(100) )
				foreach ( string line in File.ReadAllLines(file) )
					if ( match(JObject.Parse(line)) ) return JObject.Parse(line);
			return null;
		}

		public static string Log( ) { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tests.log")); }
	}
}
