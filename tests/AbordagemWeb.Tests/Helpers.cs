using System;
using System.Configuration;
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

		public static string Log( ) { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tests.log")); }
	}
}
