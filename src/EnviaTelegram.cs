/*
 * Sends a text as a JSON POST to a webhook path taken from configuration. executePrivate fills a
 * services descriptor from application settings, using defaults when a setting is absent. It then
 * fetches the current session, loads the configuration for the session's Empresafilialcod and
 * takes the webhook id from it. servicoshttpweb performs the request. Its result is only
 * debug-logged and its messages are not inspected, so a failed send does not reach the caller.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class enviatelegram : GXProcedure {
		public enviatelegram( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		public enviatelegram( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The text is passed by ref, but executePrivate never changes AV9texto, so the caller gets
		/// the same text back.
		/// </summary>
		public void execute( ref string aP0_texto )
		{
			this.AV9texto = aP0_texto;
			initialize();
			executePrivate();
			aP0_texto=this.AV9texto;
		}

		public string executeUdp( )
		{
			execute(ref aP0_texto);
			return AV9texto ;
		}

		/// <summary>
		/// Queues the send on the thread pool with a separate instance and its own context.
		/// </summary>
		public void executeSubmit( ref string aP0_texto )
		{
			enviatelegram objenviatelegram;
			objenviatelegram = new enviatelegram();
			objenviatelegram.AV9texto = aP0_texto;
			objenviatelegram.context.SetSubmitInitialConfig(context);
			objenviatelegram.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objenviatelegram);
			aP0_texto=objenviatelegram.AV9texto;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((enviatelegram)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				 GXUtil.SaveToEventLog("WebDes", e);
				 throw e ;
			}
		}

		void executePrivate( )
		{
			// Each setting falls back to the literal given here; port 443 and protocol 1 are used
			// when TelegramPort and TelegramProtocol are not set.
			AV8servicessdt.gxTpr_Host = GxContext.Setting( "TelegramHost", "integram.org");
			// CToN turns the setting text into a number, which is then cast; a setting of 8443
			// gives port 8443.
			AV8servicessdt.gxTpr_Port = (int)(context.localUtil.CToN( GxContext.Setting( "TelegramPort", "443"), ",", "."));
			AV8servicessdt.gxTpr_Protocol = (short)(context.localUtil.CToN( GxContext.Setting( "TelegramProtocol", "1"), ",", "."));
			AV8servicessdt.gxTpr_Timeout = 20;
			// The text is written as a JSON string value, so quotes, backslashes and line breaks in it
			// arrive as written.
			AV8servicessdt.gxTpr_Body = StringUtil.Format( "{\"text\":%1}", JsonText( AV9texto), "", "", "", "", "", "", "", "");
			new getsessaoweb(context ).execute( out  AV15sdtSessao) ;
			new debug(context ).execute( AV8servicessdt.gxTpr_Body) ;
			new dpconfigweb(context ).execute( AV15sdtSessao.gxTpr_Empresafilialcod, out  AV10sdtConfig) ;
			AV13servicesproperties.gxTpr_Key = "content-type";
			AV13servicesproperties.gxTpr_Value = "application/json";
			// Tells the receiver that the body is JSON.
			AV8servicessdt.gxTpr_Headers.Add(AV13servicesproperties, 0);
			new debug(context ).execute( "id:"+StringUtil.Trim( AV10sdtConfig.gxTpr_Configtelegramid)) ;
			// The id is trimmed so that stored blanks do not end up in the path. servicoshttpweb
			// is given an empty URL, which leaves this base path to address the request.
			AV8servicessdt.gxTpr_Baseurl = "webhook/"+StringUtil.Trim( AV10sdtConfig.gxTpr_Configtelegramid);
			new servicoshttpweb(context ).execute( AV8servicessdt, "POST", "", out  AV11result, out  AV12messages) ;
			new debug(context ).execute( AV18Pgmname+".result:"+AV11result) ;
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
		/// Null-safe wrapper around JsonConvert.ToString for a JSON string value, quotes included.
		/// </summary>
		private static string JsonText( string value )
		{
			// A null text is sent as an empty JSON string rather than as null.
			return Newtonsoft.Json.JsonConvert.ToString( value ?? "");
		}

		public override void initialize( )
		{
			/* GeneXus formulas. */
			AV8servicessdt = new SdtservicesSdt(context);
			AV15sdtSessao = new SdtsdtSessao(context);
			AV10sdtConfig = new SdtsdtConfig(context);
			AV13servicesproperties = new SdtservicesProperties(context);
			AV12messages = new GXBaseCollection<SdtMessages_Message>( context, "Message", "GeneXus");
			AV11result = "";
			AV18Pgmname = "";
			/* GeneXus formulas. */
			AV18Pgmname = "EnviaTelegram";
			context.Gx_err = 0;
		}

		private string AV18Pgmname ;
		private string AV9texto ;
		private string AV11result ;
		private string aP0_texto ;
		private GXBaseCollection<SdtMessages_Message> AV12messages ;
		private SdtservicesSdt AV8servicessdt ;
		private SdtservicesProperties AV13servicesproperties ;
		private SdtsdtConfig AV10sdtConfig ;
		private SdtsdtSessao AV15sdtSessao ;
	}

}
