// Stand-in for the GeneXus runtime: the context that procedures and pages share (data stores,
// web session, message list, formatting) and the procedure base class.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Web;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using Npgsql;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		LocalUtil localUtil { get; }
		msglist GX_msglist { get; }
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext context );
		IGxDataStore GetDataStore( string name );
		IGxSession GetSession( );
		void CloseConnections( );
	}

	public partial class GxContext : IGxContext
	{
		IGxSession session;
		GxDataStore dataStore;
		public GxContext( )
		{
			HttpContext = System.Web.HttpContext.Current;
			httpAjaxContext = new GxAjaxContext(this);
		}
		public short Gx_err { get; set; }
		public LocalUtil localUtil { get; } = new LocalUtil();
		public msglist GX_msglist { get; } = new msglist();
		public HttpContext HttpContext { get; set; }
		public void SetDefaultTheme( string theme ) { }
		public void SetSubmitInitialConfig( IGxContext context )
		{
			session = context.GetSession();
		}
		public IGxDataStore GetDataStore( string name )
		{
			// Every name gives the same single store here, while the GeneXus context looks the
			// name up among the data stores it has loaded.
			return dataStore ?? (dataStore = new GxDataStore());
		}
		/// <summary>The ASP.NET session when the request has one, else one kept by this context.</summary>
		public IGxSession GetSession( )
		{
			if ( session == null )
				session = (HttpContext != null && HttpContext.Session != null) ? (IGxSession)new GxWebSession(HttpContext.Session) : new GxSession();
			return session;
		}
		public void CloseConnections( )
		{
			if ( dataStore != null ) dataStore.Close();
		}
		/// <summary>The config file's settings, read once: ASP.NET may replace the config system later.</summary>
		static readonly System.Collections.Specialized.NameValueCollection settings = new System.Collections.Specialized.NameValueCollection(ConfigurationManager.AppSettings);
		public static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["Default"]?.ConnectionString;
		public static string Setting( string name, string def )
		{
			return settings[name] ?? def;
		}
	}

	public interface IGxSession
	{
		void Set( string key, string value );
		string Get( string key );
	}

	public class GxSession : IGxSession
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string>();
		public void Set( string key, string value ) { lock ( values ) values[key] = value; }
		public string Get( string key ) { lock ( values ) return values.TryGetValue(key, out string v) ? v : ""; }
	}

	public class GxWebSession : IGxSession
	{
		readonly System.Web.SessionState.HttpSessionState session;
		public GxWebSession( System.Web.SessionState.HttpSessionState session ) { this.session = session; }
		public void Set( string key, string value ) { session[key] = value; }
		public string Get( string key ) { return (session[key] as string) ?? ""; }
	}

	public interface IGxDataStore
	{
		NpgsqlConnection Connection { get; }
	}

	/// <summary>The Default data store: one PostgreSQL connection, opened on first use, from the
	/// connection string named Default in the config file.</summary>
	public class GxDataStore : IGxDataStore
	{
		NpgsqlConnection connection;
		public NpgsqlConnection Connection
		{
			get
			{
				if ( connection == null )
				{
					connection = new NpgsqlConnection(GxContext.ConnectionString);
					connection.Open();
				}
				return connection;
			}
		}
		public void Close( )
		{
			if ( connection != null ) connection.Dispose();
			connection = null;
		}
	}
}

namespace GeneXus.Procedure
{
	using GeneXus.Application;

	public class GXProcedure
	{
		public IGxContext context;
		public bool IsMain;
		public msglist GX_msglist => context.GX_msglist;
		public virtual void initialize( ) { }
		public virtual void cleanup( ) { }
		protected void exitApplication( ) { }
		protected WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			return state => { Thread.CurrentThread.CurrentCulture = culture; callback(state); };
		}
	}
}

namespace GeneXus.Utils
{
	using GeneXus.Application;

	public static class DataStoreUtil
	{
		/// <summary>
		/// An empty body in this stub, where the GeneXus runtime loads the configured data stores
		/// into the context.
		/// </summary>
		public static void LoadDataStores( IGxContext context ) { }
	}

	public static partial class GXUtil
	{
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	/// <summary>The list of messages a request shows to the user.</summary>
	public class msglist : List<string>
	{
		public int DisplayMode;
		public void addItem( string text ) { Add(text); }
		/// <summary>
		/// The type and attribute are dropped in this stub, unlike GeneXus, whose message list
		/// keeps each message's type (such as error or warning) and the attribute it points at.
		/// </summary>
		public void addItem( string text, int type, string att ) { Add(text); }
	}
}
