/*
 * Performs one HTTP request described by a SdtservicesSdt and reports the response text and any
 * errors. executePrivate copies onto a GxHttpClient the connection settings, optional
 * authentication and proxy, headers, files, body text and variables, then executes the given
 * method and URL. A blank host stops the run before any request is sent. A status outside 200 to
 * 205, or a non-zero client error, adds an error message. Only 200 or 201 without a client error
 * fills the result, and both the result and the messages go back through out parameters.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Reorg;
using GeneXus.Preferences;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.Storage;
using GeneXus.XML;
using System.Data.SqlTypes;
namespace GeneXus.Programs {
	public class servicoshttpweb : GXProcedure {
		public servicoshttpweb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		public servicoshttpweb( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Messages start as a new collection on every call, and initialize creates a new
		/// GxHttpClient, so no headers or files carry over between calls.
		/// </summary>
		public void execute( SdtservicesSdt aP0_servicesSdt ,
			string aP1_Method ,
			string aP2_Url ,
			out string aP3_Result ,
			out GXBaseCollection<SdtMessages_Message> aP4_Messages )
		{
			this.AV18servicesSdt = aP0_servicesSdt;
			this.AV16Method = aP1_Method;
			this.AV19Url = aP2_Url;
			this.AV17Result = "" ;
			this.AV15Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
			initialize();
			executePrivate();
			aP3_Result=this.AV17Result;
			aP4_Messages=this.AV15Messages;
		}

		public GXBaseCollection<SdtMessages_Message> executeUdp( SdtservicesSdt aP0_servicesSdt ,
			string aP1_Method ,
			string aP2_Url ,
			out string aP3_Result )
		{
			// Returns the messages and hands the response text back through the out parameter.
			execute(aP0_servicesSdt, aP1_Method, aP2_Url, out aP3_Result, out aP4_Messages);
			return AV15Messages ;
		}

		public void executeSubmit( SdtservicesSdt aP0_servicesSdt ,
			string aP1_Method ,
			string aP2_Url ,
			out string aP3_Result ,
			out GXBaseCollection<SdtMessages_Message> aP4_Messages )
		{
			servicoshttpweb objservicoshttpweb;
			objservicoshttpweb = new servicoshttpweb();
			objservicoshttpweb.AV18servicesSdt = aP0_servicesSdt;
			objservicoshttpweb.AV16Method = aP1_Method;
			objservicoshttpweb.AV19Url = aP2_Url;
			objservicoshttpweb.AV17Result = "" ;
			objservicoshttpweb.AV15Messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus") ;
			objservicoshttpweb.context.SetSubmitInitialConfig(context);
			objservicoshttpweb.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objservicoshttpweb);
			aP3_Result=this.AV17Result;
			aP4_Messages=this.AV15Messages;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((servicoshttpweb)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				 GXUtil.SaveToEventLog("WebDes", e);
				 throw e ;
			}
		}

		void executePrivate( )
		{
			// Clearing keeps the collection to messages from this run only.
			AV15Messages.Clear();
			AV12HttpClient.Host = AV18servicesSdt.gxTpr_Host;
			AV12HttpClient.Port = (int)(AV18servicesSdt.gxTpr_Port);
			// Protocol is passed straight to Secure as an integer; the caller chooses its value.
			AV12HttpClient.Secure = (int)(AV18servicesSdt.gxTpr_Protocol);
			AV12HttpClient.BaseURL = AV18servicesSdt.gxTpr_Baseurl;
			AV12HttpClient.Timeout = (int)(AV18servicesSdt.gxTpr_Timeout);
			// Authentication is added only when the realm is non-blank after RTrim; a type, user
			// and password without a realm are ignored.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Authentication.gxTpr_Realm)) )
			{
				AV12HttpClient.AddAuthentication((int)(AV18servicesSdt.gxTpr_Authentication.gxTpr_Type), AV18servicesSdt.gxTpr_Authentication.gxTpr_Realm, AV18servicesSdt.gxTpr_Authentication.gxTpr_User, AV18servicesSdt.gxTpr_Authentication.gxTpr_Password);
			}
			// A proxy is set only when its host is non-blank, and proxy authentication is added
			// only when the proxy's own realm is non-blank.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Proxy.gxTpr_Host)) )
			{
				AV12HttpClient.ProxyServerHost = AV18servicesSdt.gxTpr_Proxy.gxTpr_Host;
				AV12HttpClient.ProxyServerPort = (int)(AV18servicesSdt.gxTpr_Proxy.gxTpr_Port);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Realm)) )
				{
					AV12HttpClient.AddProxyAuthentication((int)(AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Type), AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Realm, AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_User, AV18servicesSdt.gxTpr_Proxy.gxTpr_Authentication.gxTpr_Password);
				}
			}
			// These collections are indexed from 1 up to Count inclusive; headers are added in
			// collection order.
			AV25GXV1 = 1;
			while ( AV25GXV1 <= AV18servicesSdt.gxTpr_Headers.Count )
			{
				AV9servicesProperties = ((SdtservicesProperties)AV18servicesSdt.gxTpr_Headers.Item(AV25GXV1));
				AV12HttpClient.AddHeader(AV9servicesProperties.gxTpr_Key, AV9servicesProperties.gxTpr_Value);
				AV25GXV1 = (int)(AV25GXV1+1);
			}
			AV26GXV2 = 1;
			while ( AV26GXV2 <= AV18servicesSdt.gxTpr_Files.Count )
			{
				// Each entry is a file name, added with an empty second argument.
				AV11filename = ((string)AV18servicesSdt.gxTpr_Files.Item(AV26GXV2));
				AV12HttpClient.AddFile(AV11filename, "");
				AV26GXV2 = (int)(AV26GXV2+1);
			}
			// A body that is empty or made only of blanks is not added at all.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18servicesSdt.gxTpr_Body)) )
			{
				AV12HttpClient.AddString(AV18servicesSdt.gxTpr_Body);
			}
			// Variables are added after the body, as key and value pairs.
			AV27GXV3 = 1;
			while ( AV27GXV3 <= AV18servicesSdt.gxTpr_Variables.Count )
			{
				AV9servicesProperties = ((SdtservicesProperties)AV18servicesSdt.gxTpr_Variables.Item(AV27GXV3));
				AV12HttpClient.AddVariable(AV9servicesProperties.gxTpr_Key, AV9servicesProperties.gxTpr_Value);
				AV27GXV3 = (int)(AV27GXV3+1);
			}
			new debug(context ).execute( "executando:"+AV19Url) ;
			// With no host the request is never sent: a CSR-01 configuration-not-found message is
			// added, cleanup runs, and the method returns with an empty result.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12HttpClient.Host)) )
			{
				AV12HttpClient.Execute(AV16Method, AV19Url);
			}
			else
			{
				new messageadd(context ).execute( "CSR-01", "Configuração não encontrada!", 1, ref  AV15Messages) ;
				this.cleanup();
				if (true) return;
			}
			AV17Result = "";
			AV13httpClienteErr = AV12HttpClient.ErrCode;
			AV14httpClienterrDes = AV12HttpClient.ErrDescription;
			// Any status below 200 or above 205 stops here with one CSR-01 message. Its text
			// follows the pattern "%1 - %2. %3": the status, the client's error description, then
			// the reason line.
			if ( AV12HttpClient.StatusCode < 200 || AV12HttpClient.StatusCode > 205 )
			{
				// LTrimStr renders the status in up to three digits with leading blanks removed,
				// so 404 stays 404.
				AV10Description = StringUtil.Format( "%1 - %2. %3", StringUtil.LTrimStr( (decimal)(AV12HttpClient.StatusCode), 3, 0), AV12HttpClient.ErrDescription, AV12HttpClient.ReasonLine, "", "", "", "", "", "");
				new messageadd(context ).execute( "CSR-01", AV10Description, 1, ref  AV15Messages) ;
				this.cleanup();
				if (true) return;
			}
			// Only 200 and 201 keep the response text, and only when the client reported no error;
			// 202 to 205 pass the check above but leave the result empty.
			if ( ( AV12HttpClient.StatusCode == 200 ) || ( AV12HttpClient.StatusCode == 201 ) )
			{
				if ( AV13httpClienteErr == 0 )
				{
					AV17Result = AV12HttpClient.ToString();
					new debug(context ).execute( "Tamanho da string:"+StringUtil.Str( (decimal)(StringUtil.Len( AV17Result)), 10, 0)) ;
				}
			}
			// A client error is still reported as CSR-02 after a 200 or 201, and in that case the
			// result stays empty.
			if ( AV12HttpClient.ErrCode != 0 )
			{
				new messageadd(context ).execute( "CSR-02", AV12HttpClient.ErrDescription, 1, ref  AV15Messages) ;
			}
			new debug(context ).execute( "Result:"+AV17Result) ;
			// cleanup runs on each of the three exit paths of executePrivate.
			this.cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Creates the HTTP client for this run; it must exist before executePrivate sets its
		/// properties.
		/// </summary>
		public override void initialize( )
		{
			/* GeneXus formulas. */
			AV12HttpClient = new GxHttpClient( context);
			AV8sdtconfig = new SdtsdtConfig(context);
			AV9servicesProperties = new SdtservicesProperties(context);
			AV11filename = "";
			AV14httpClienterrDes = "";
			AV10Description = "";
			context.Gx_err = 0;
		}

		/// <summary>
		/// Loop counters for the header, file and variable collections.
		/// </summary>
		private int AV25GXV1 ;
		private int AV26GXV2 ;
		private int AV27GXV3 ;
		/// <summary>
		/// Client error code captured after the request; it must be zero for a 200 or 201 body to
		/// be kept.
		/// </summary>
		private int AV13httpClienteErr ;
		private double AV28Httpclienterr ;
		private String AV10Description ;
		private String AV17Result ;
		private String AV14httpClienterrDes ;
		private String AV16Method ;
		private String AV19Url ;
		private String AV11filename ;
		private String aP3_Result ;
		private GXBaseCollection<SdtMessages_Message> aP4_Messages ;
		private GxHttpClient AV12HttpClient ;
		private GXBaseCollection<SdtMessages_Message> AV15Messages ;
		private SdtsdtConfig AV8sdtconfig ;
		private SdtservicesProperties AV9servicesProperties ;
		private SdtservicesSdt AV18servicesSdt ;
	}

}
