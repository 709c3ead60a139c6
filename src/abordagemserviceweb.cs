/*
 * Sends one SdtsdtAbordagem record to a remote web service and reports through isError whether the
 * record was stored. executePrivate first reads the session user and password. It then loads the
 * configuration for the session's branch code, builds the XML body and fills a services object
 * with host, port, protocol, base URL, timeout and headers. It posts that object through
 * servicoshttpweb, and the response text decides the outcome. execute, executeUdp and
 * executeSubmit all run initialize before executePrivate, and abordagemserviceweb_services exposes
 * execute as a JSON POST endpoint.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using System;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace GeneXus.Programs {
	public class abordagemserviceweb : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context and loads the data stores, and IsMain true makes
		/// cleanup close that context's connections.
		/// </summary>
		public abordagemserviceweb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false keeps cleanup from closing the caller's
		/// connections.
		/// </summary>
		public abordagemserviceweb( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Stores the input and resets isError, then runs initialize and executePrivate
		/// synchronously and copies the final flag to the out parameter.
		/// </summary>
		public void execute( SdtsdtAbordagem aP0_sdtAbordagem ,
							 out bool aP1_isError )
		{
			this.AV22sdtAbordagem = aP0_sdtAbordagem;
			this.AV23isError = false ;
			initialize();
			executePrivate();
			aP1_isError=this.AV23isError;
		}

		public bool executeUdp( SdtsdtAbordagem aP0_sdtAbordagem )
		{
			execute(aP0_sdtAbordagem, out aP1_isError);
			return AV23isError ;
		}

		/// <summary>
		/// Runs a fresh instance on a thread-pool worker, with a context that takes the caller's
		/// submit configuration. The out value is read from this instance's field right after
		/// queuing, so it does not wait for the queued run.
		/// </summary>
		public void executeSubmit( SdtsdtAbordagem aP0_sdtAbordagem ,
								   out bool aP1_isError )
		{
			abordagemserviceweb objabordagemserviceweb;
			objabordagemserviceweb = new abordagemserviceweb();
			objabordagemserviceweb.AV22sdtAbordagem = aP0_sdtAbordagem;
			objabordagemserviceweb.AV23isError = false ;
			objabordagemserviceweb.context.SetSubmitInitialConfig(context);
			objabordagemserviceweb.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objabordagemserviceweb);
			aP1_isError=this.AV23isError;
		}

		/// <summary>
		/// Exceptions from the background run are written to the event log under "WebDes" and then
		/// rethrown on the worker thread.
		/// </summary>
		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((abordagemserviceweb)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("WebDes", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* GeneXus formulas. */
			GXt_SdtsdtSessao1 = AV17sdtsessao;
			// getsessaoweb supplies the session. User and password are only checked for presence
			// after RTrim, so a value made only of spaces counts as missing.
			new getsessaoweb(context ).execute( out  GXt_SdtsdtSessao1) ;
			AV17sdtsessao = GXt_SdtsdtSessao1;
			AV20User = AV17sdtsessao.gxTpr_User;
			AV13Password = AV17sdtsessao.gxTpr_Password;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV20User)) )
			{
				// Each missing credential ends the run with isError true before any configuration
				// load or network call.
				GX_msglist.addItem("Informe o usuário.");
				AV23isError = true;
				cleanup();
				return;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13Password)) )
			{
				GX_msglist.addItem("Informe a senha.");
				AV23isError = true;
				cleanup();
				return;
			}
			GXt_SdtsdtConfig2 = AV15sdtconfig;
			// The configuration is chosen by the session's Empresafilialcod, and the timeout and
			// base URL used later come from it.
			new dpconfigweb(context ).execute( AV17sdtsessao.gxTpr_Empresafilialcod, out  GXt_SdtsdtConfig2) ;
			AV15sdtconfig = GXt_SdtsdtConfig2;
			GXt_char3 = AV8body;
			// bodyabordagemweb builds the request body from the session and the record, and its
			// [host] placeholder is filled in below.
			new bodyabordagemweb(context ).execute( AV17sdtsessao, AV22sdtAbordagem, out  GXt_char3) ;
			AV8body = GXt_char3;
			// The picture has 18 positions padded with leading spaces. Port 8080 becomes "8080"
			// after LTrim and Trim, and port 0 still gives "0" because the last position is a 9.
			AV9cport = StringUtil.LTrim( context.localUtil.Format( (decimal)(AV15sdtconfig.gxTpr_Configport), "ZZZZZZZZZZZZZZZZZ9"));
			AV9cport = StringUtil.Trim( AV9cport);
			AV10ipport = AV15sdtconfig.gxTpr_Confighost+":"+AV9cport;
			AV8body = StringUtil.StringReplace( AV8body, "[host]", AV10ipport);
			new debug(context ).execute( "Host:"+AV15sdtconfig.gxTpr_Confighost) ;
			new debug(context ).execute( "Baseurl:"+AV15sdtconfig.gxTpr_Configbaseu) ;
			new debug(context ).execute( "Port:"+context.localUtil.Format( (decimal)(AV15sdtconfig.gxTpr_Configport), "ZZZZZZZZZZZZZZZZZ9")) ;
			// Only the protocol comes from the mobile configuration. Host, port, base URL and
			// timeout come from the branch configuration.
			GXt_SdtsdtConfiguracaoMobile4 = AV16sdtconfiguracaomobile;
			new dpconfiguracaomobile(context ).execute( out  GXt_SdtsdtConfiguracaoMobile4) ;
			AV16sdtconfiguracaomobile = GXt_SdtsdtConfiguracaoMobile4;
			AV18servicessdt.gxTpr_Host = StringUtil.Trim( AV15sdtconfig.gxTpr_Confighost);
			AV18servicessdt.gxTpr_Port = (int)(AV15sdtconfig.gxTpr_Configport);
			AV18servicessdt.gxTpr_Protocol = AV16sdtconfiguracaomobile.gxTpr_Server.gxTpr_Protocol;
			AV18servicessdt.gxTpr_Baseurl = StringUtil.Trim( AV15sdtconfig.gxTpr_Configbaseu);
			AV18servicessdt.gxTpr_Timeout = AV15sdtconfig.gxTpr_Configtimeout;
			new debug(context ).execute( "====abordagem-sdt:"+StringUtil.StringReplace( AV18servicessdt.ToJSonString(false, true), "}", "}"+StringUtil.NewLine( ))) ;
			new debug(context ).execute(  "===========body====================") ;
			new debug(context ).execute( AV8body) ;
			new debug(context ).execute(  "===================================") ;
			// Headers are cleared first so nothing set earlier carries over. headeradd takes the
			// collection by ref, hence each copy into a temporary and the copy back.
			AV18servicessdt.gxTpr_Headers.Clear();
			GXt_objcol_SdtservicesProperties5 = AV18servicessdt.gxTpr_Headers;
			new headeradd(context ).execute(  "Content-Type",  "text/xml;charset=UTF-8", ref  GXt_objcol_SdtservicesProperties5) ;
			AV18servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties5;
			GXt_objcol_SdtservicesProperties6 = AV18servicessdt.gxTpr_Headers;
			new headeradd(context ).execute(  "Accept-Encoding",  "gzip,deflate", ref  GXt_objcol_SdtservicesProperties6) ;
			AV18servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties6;
			GXt_objcol_SdtservicesProperties7 = AV18servicessdt.gxTpr_Headers;
			new headeradd(context ).execute(  "soapAction",  "/INSEREABORDS", ref  GXt_objcol_SdtservicesProperties7) ;
			AV18servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties7;
			GXt_objcol_SdtservicesProperties8 = AV18servicessdt.gxTpr_Headers;
			// The User-agent value is a fixed prefix followed by the client's app version name.
			new headeradd(context ).execute(  "User-agent",  "Acev"+new GeneXus.Core.genexus.client.SdtClientInformation(context).gxTpr_Appversionname, ref  GXt_objcol_SdtservicesProperties8) ;
			AV18servicessdt.gxTpr_Headers = GXt_objcol_SdtservicesProperties8;
			AV18servicessdt.gxTpr_Body = AV8body;
			new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Type = 0;
			new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Executando webservice, porta:"+AV9cport;
			new debug(context ).execute(  "===============================") ;
			new debug(context ).execute( AV18servicessdt.ToJSonString(false, true)) ;
			new debug(context ).execute(  "===============================") ;
			// The trimmed base URL is joined to the fixed endpoint name without a separator, so
			// any "/" must already end the configured base URL.
			AV19url = AV18servicessdt.gxTpr_Baseurl+"WSDLMZ002.apw";
			new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Web Services:"+AV19url;
			new debug(context ).execute( "url:"+AV19url) ;
			new debug(context ).execute( StringUtil.Format( "Executando webservice, %1:%2%3%4", AV18servicessdt.gxTpr_Host, AV9cport, AV18servicessdt.gxTpr_Baseurl, AV19url, "", "", "", "", "")) ;
			// Posts the body. The response text lands in AV14result, and the errors reported by
			// the call land in AV12Messages2.
			new servicoshttpweb(context ).execute( AV18servicessdt,  "POST", AV19url, out  AV14result, out  AV12Messages2) ;
			new debug(context ).execute( "erro:"+AV12Messages2.ToJSonString(false)) ;
			new debug(context ).execute( "apos:"+AV14result) ;
			// Call errors go to errosbc and set isError, but the run goes on to inspect the
			// response, and no later branch clears the flag.
			if ( AV12Messages2.Count > 0 )
			{
				new errosbc(context ).execute( AV12Messages2) ;
				AV23isError = true;
			}
			// Seeing the unknown-command text ends the run as an error, with a message added to the
			// list.
			if ( StringUtil.StringSearch( AV14result, "Web Services : UNKNOW COMMAND", 1) > 0 )
			{
				AV23isError = true;
				new messageadd(context ).execute(  "ws",  "Web Services : UNKNOW COMMAND",  1, ref  AV11Messages) ;
				new GeneXus.Core.genexus.common.ui.SdtProgress(context).gxTpr_Description = "Web Services : UNKNOW COMMAND";
				cleanup();
				return;
			}
			// Success is recognised only when this exact result element with the value true
			// appears in the response. Any other response, including an empty one, takes the error
			// branch.
			if ( StringUtil.StringSearch( AV14result, "<INSEREABORDSRESULT>true</INSEREABORDSRESULT>", 1) > 0 )
			{
				GX_msglist.addItem("Abordagem Gravada com sucesso.");
				GXt_char3 = AV24texto;
				// formatatexto builds the text from the same session and record, and that text is
				// then passed by ref to enviatelegram's executeSubmit.
				new formatatexto(context ).execute( AV17sdtsessao, AV22sdtAbordagem, out  GXt_char3) ;
				AV24texto = GXt_char3;
				new enviatelegram(context ).executeSubmit( ref  AV24texto) ;
			}
			else
			{
				AV23isError = true;
				GX_msglist.addItem("Erro de acesso ao webservice.");
				new messageadd(context ).execute(  "ws",  "Erro de acesso ao webservice.",  1, ref  AV11Messages) ;
			}
			// AV11Messages starts empty from initialize and is passed only to the messageadd calls
			// in the error branches. So this branch follows a failed response, hides the progress
			// indicator and ends with isError true.
			if ( AV11Messages.Count > 0 )
			{
				AV21cmessages = AV11Messages.ToJSonString(false);
				new GeneXus.Core.genexus.common.ui.SdtProgress(context).hide();
				AV23isError = true;
				cleanup();
				return;
			}
			cleanup();
		}

		/// <summary>
		/// Closes connections only when this instance owns its context (IsMain), while
		/// exitApplication runs in both cases.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Must run before executePrivate, because it allocates the objects and collections that
		/// executePrivate reads or fills. It also resets the strings so a reused instance starts
		/// from empty values.
		/// </summary>
		public override void initialize( )
		{
			AV17sdtsessao = new SdtsdtSessao(context);
			GXt_SdtsdtSessao1 = new SdtsdtSessao(context);
			AV20User = "";
			AV13Password = "";
			AV15sdtconfig = new SdtsdtConfig(context);
			GXt_SdtsdtConfig2 = new SdtsdtConfig(context);
			AV8body = "";
			AV9cport = "";
			AV10ipport = "";
			AV16sdtconfiguracaomobile = new SdtsdtConfiguracaoMobile(context);
			GXt_SdtsdtConfiguracaoMobile4 = new SdtsdtConfiguracaoMobile(context);
			AV18servicessdt = new SdtservicesSdt(context);
			GXt_objcol_SdtservicesProperties5 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "AcevAppU8");
			GXt_objcol_SdtservicesProperties6 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "AcevAppU8");
			GXt_objcol_SdtservicesProperties7 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "AcevAppU8");
			GXt_objcol_SdtservicesProperties8 = new GXBaseCollection<SdtservicesProperties>( context, "servicesProperties", "AcevAppU8");
			AV19url = "";
			AV14result = "";
			AV12Messages2 = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
			AV24texto = "";
			AV11Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
			GXt_char3 = "";
			AV21cmessages = "";
			context.Gx_err = 0;
		}

		private String AV20User ;
		private String AV13Password ;
		private String AV9cport ;
		private String GXt_char3 ;
		private bool AV23isError ;
		private String AV8body ;
		private String AV14result ;
		private String AV21cmessages ;
		private String AV10ipport ;
		private String AV19url ;
		private String AV24texto ;
		private bool aP1_isError ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV12Messages2 ;
		private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV11Messages ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties5 ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties6 ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties7 ;
		private GXBaseCollection<SdtservicesProperties> GXt_objcol_SdtservicesProperties8 ;
		private SdtsdtConfig AV15sdtconfig ;
		private SdtsdtConfig GXt_SdtsdtConfig2 ;
		private SdtsdtConfiguracaoMobile AV16sdtconfiguracaomobile ;
		private SdtsdtConfiguracaoMobile GXt_SdtsdtConfiguracaoMobile4 ;
		private SdtsdtSessao AV17sdtsessao ;
		private SdtsdtSessao GXt_SdtsdtSessao1 ;
		private SdtservicesSdt AV18servicessdt ;
		private SdtsdtAbordagem AV22sdtAbordagem ;
	}

	/// <summary>
	/// Exposes the procedure as a REST endpoint that accepts a wrapped JSON POST at the service
	/// root and returns isError.
	/// </summary>
	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.abordagemserviceweb_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class abordagemserviceweb_services : GxRestService
	{
		[OperationContract]
		[System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate ="/")]
		public void execute( SdtsdtAbordagem_RESTInterface sdtAbordagem ,
							 out bool isError )
		{
			isError = false;
			try
			{
				// When ProcessHeaders rejects the request, the method returns with isError still
				// false.
				if ( ! ProcessHeaders("abordagemserviceweb") )
				{
					return  ;
				}
				// The procedure shares the service's context, and RunAsMain decides whether its
				// cleanup closes the connections.
				abordagemserviceweb impl = new abordagemserviceweb(context) ;
				impl.IsMain = RunAsMain;
				SdtsdtAbordagem gxsdtAbordagem = sdtAbordagem.sdt;
				impl.execute( gxsdtAbordagem, out isError) ;
				impl.cleanup( ) ;
			}
			catch (Exception e)
			{
				// Exceptions are turned into an error response by WebException, and Cleanup in
				// finally runs on every path, including the early return.
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
		}

	}

}
