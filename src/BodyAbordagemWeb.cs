/*
 * Builds the SOAP envelope for an INSEREABORDS call that carries a single ABORD record, and
 * returns it as text. The REST class at the end runs it over POST. execute stores the session and
 * abordagem, resets the body and runs executePrivate. executePrivate sets the record's date-time,
 * writes a fixed template with bracketed placeholders, and replaces each placeholder with session
 * or record data. Free text is escaped through XmlText. The finished body is debug-logged with the
 * password element masked, and cleanup runs last. The REST class unwraps its interface objects and
 * runs the procedure on the service's own context.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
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
	/// <summary>
	/// All procedure state sits in the AV fields, so one instance holds the input and output of one
	/// call; executeSubmit builds a separate instance so that the queued run does not share these
	/// fields with the caller.
	/// </summary>
	public class bodyabordagemweb : GXProcedure {
		/// <summary>
		/// Standalone form: creates its own context and loads the data stores; IsMain set to true
		/// makes cleanup close that context's connections.
		/// </summary>
		public bodyabordagemweb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Nested form: reuses the caller's context; IsMain set to false leaves those connections
		/// open for the caller when cleanup runs.
		/// </summary>
		public bodyabordagemweb( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtsdtSessao aP0_sdtSessao ,
			SdtsdtAbordagem aP1_sdtAbordagem ,
			out string aP2_body )
		{
			this.AV10sdtSessao = aP0_sdtSessao;
			this.AV8sdtAbordagem = aP1_sdtAbordagem;
			// executePrivate only appends to AV9body, so without this reset a reused instance
			// would put the previous envelope in front of the new one.
			this.AV9body = "" ;
			initialize();
			executePrivate();
			aP2_body=this.AV9body;
		}

		/// <summary>
		/// Returns the envelope as a value instead of through an out parameter.
		/// </summary>
		public string executeUdp( SdtsdtSessao aP0_sdtSessao ,
			SdtsdtAbordagem aP1_sdtAbordagem )
		{
			execute(aP0_sdtSessao, aP1_sdtAbordagem, out aP2_body);
			return AV9body ;
		}

		/// <summary>
		/// Runs the procedure on a thread-pool thread. A new instance receives the inputs, a
		/// context set up for submitted runs from this one, and its own initialize call before it
		/// is queued with the current culture.
		/// </summary>
		public void executeSubmit( SdtsdtSessao aP0_sdtSessao ,
			SdtsdtAbordagem aP1_sdtAbordagem ,
			out string aP2_body )
		{
			bodyabordagemweb objbodyabordagemweb;
			objbodyabordagemweb = new bodyabordagemweb();
			objbodyabordagemweb.AV10sdtSessao = aP0_sdtSessao;
			objbodyabordagemweb.AV8sdtAbordagem = aP1_sdtAbordagem;
			objbodyabordagemweb.AV9body = "" ;
			objbodyabordagemweb.context.SetSubmitInitialConfig(context);
			objbodyabordagemweb.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objbodyabordagemweb);
			aP2_body=this.AV9body;
		}

		/// <summary>
		/// Thread-pool callback: logs any failure to the event log under the WebDes source, then
		/// throws it again.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((bodyabordagemweb)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				 GXUtil.SaveToEventLog("WebDes", e);
				 throw e ;
			}
		}

		void executePrivate( )
		{
			// Logs the incoming record as JSON before anything is changed, so the date-time field
			// appears as it was received.
			new debug(context ).execute( AV8sdtAbordagem.ToJSonString(false, true)) ;
			// Rebuilds Abordagemdatahora from the date part of Abordagemdata and the hour and
			// minute of Abordagemhora, with seconds forced to 0; a hora of 14:30:45 becomes
			// 14:30:00. This must run before [data] is filled, because that step formats this
			// field.
			AV8sdtAbordagem.gxTpr_Abordagemdatahora = context.localUtil.YMDHMSToT( (short)(DateTimeUtil.Year( AV8sdtAbordagem.gxTpr_Abordagemdata)), (short)(DateTimeUtil.Month( AV8sdtAbordagem.gxTpr_Abordagemdata)), (short)(DateTimeUtil.Day( AV8sdtAbordagem.gxTpr_Abordagemdata)), (short)(DateTimeUtil.Hour( AV8sdtAbordagem.gxTpr_Abordagemhora)), (short)(DateTimeUtil.Minute( AV8sdtAbordagem.gxTpr_Abordagemhora)), (short)(0));
			// The template has one element per line, with placeholders in square brackets;
			// StringReplace below substitutes every occurrence of each placeholder.
			AV9body = AV9body + "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ns=\"[host]/\">" + StringUtil.NewLine();
			AV9body = AV9body + "<soapenv:Header/>" + StringUtil.NewLine();
			AV9body = AV9body + "<soapenv:Body>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:INSEREABORDS>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:_CUSERID>[user]</ns:_CUSERID>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:_CSENHA>[pass]</ns:_CSENHA>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:_DADOS>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:REGISTROS>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:ABORD>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:CODCLI>[contatoscod]</ns:CODCLI>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:CONTATOPRODUTIVO>[contatoprod]</ns:CONTATOPRODUTIVO>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:DATACONTATO>[data]</ns:DATACONTATO>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:DIASPROXIMAVISITA>[dias]</ns:DIASPROXIMAVISITA>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:HISTORICOABORDAGEM>[hist]</ns:HISTORICOABORDAGEM>" + StringUtil.NewLine();
			// LOCALDAABORDAGEM is always sent empty and NEGOCIACAOENVOLVEUSAD always as N; neither
			// has a placeholder.
			AV9body = AV9body + "<ns:LOCALDAABORDAGEM></ns:LOCALDAABORDAGEM>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:LOJA>[loja]</ns:LOJA>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:MESVENCIMENTOSEGURO>[messeg]</ns:MESVENCIMENTOSEGURO>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:NEGOCIACAOENVOLVEUSAD>N</ns:NEGOCIACAOENVOLVEUSAD>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:NOMEDASEGURADORA>[nomeseg]</ns:NOMEDASEGURADORA>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:OBJETIVOPROXIMAVISITA>[obj]</ns:OBJETIVOPROXIMAVISITA>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:OFERECEUCONSORCIO>[ofcon]</ns:OFERECEUCONSORCIO>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:OFERECEUSEGURO>[ofseg]</ns:OFERECEUSEGURO>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:PESSOACONTATO>[contato]</ns:PESSOACONTATO>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:QUANTIDADEPNEUSVENDIDA>[qtde]</ns:QUANTIDADEPNEUSVENDIDA>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:STATUSDAABORDAGEM>[status]</ns:STATUSDAABORDAGEM>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:TIPODEABORDAGEM>[tipo]</ns:TIPODEABORDAGEM>" + StringUtil.NewLine();
			AV9body = AV9body + "<ns:USUARIO>[usuario]</ns:USUARIO>" + StringUtil.NewLine();
			AV9body = AV9body + "</ns:ABORD>" + StringUtil.NewLine();
			AV9body = AV9body + "</ns:REGISTROS>" + StringUtil.NewLine();
			AV9body = AV9body + "</ns:_DADOS>" + StringUtil.NewLine();
			AV9body = AV9body + "</ns:INSEREABORDS>" + StringUtil.NewLine();
			AV9body = AV9body + "</soapenv:Body>" + StringUtil.NewLine();
			AV9body = AV9body + "</soapenv:Envelope>" + StringUtil.NewLine();
			// XmlText escapes <, >, &, quotes and apostrophes so user text cannot break the XML, and
			// [ so that it cannot be taken for a placeholder by a later step.
			// Null becomes an empty element.
			AV9body = StringUtil.StringReplace( AV9body, "[user]", XmlText( AV10sdtSessao.gxTpr_Userid));
			AV9body = StringUtil.StringReplace( AV9body, "[pass]", XmlText( AV10sdtSessao.gxTpr_Password));
			AV9body = StringUtil.StringReplace( AV9body, "[contatoscod]", XmlText( AV8sdtAbordagem.gxTpr_Contatoscod));
			// Flags become fixed strings, 1/0 here and S/N for the two offer fields, so they go in
			// without XmlText.
			AV9body = StringUtil.StringReplace( AV9body, "[contatoprod]", AV8sdtAbordagem.gxTpr_Abordagemcontprodutivo ? "1" : "0");
			// Uses the date-time built at the start with the picture 99/99/99 99:99, which has
			// two-digit year positions and drops the seconds.
			AV9body = StringUtil.StringReplace( AV9body, "[data]", context.localUtil.Format( AV8sdtAbordagem.gxTpr_Abordagemdatahora, "99/99/99 99:99"));
			// Str pads the value to five positions and Trim removes the padding, so a Dias of 7 is
			// written as 7.
			AV9body = StringUtil.StringReplace( AV9body, "[dias]", StringUtil.Trim( StringUtil.Str( (decimal)(AV8sdtAbordagem.gxTpr_Dias), 5, 0)));
			// History, objective, status and type are trimmed before escaping, so their
			// surrounding blanks never reach the XML. The other text fields go in untrimmed.
			AV9body = StringUtil.StringReplace( AV9body, "[hist]", XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagem)));
			AV9body = StringUtil.StringReplace( AV9body, "[loja]", XmlText( AV8sdtAbordagem.gxTpr_Loja));
			AV9body = StringUtil.StringReplace( AV9body, "[messeg]", XmlText( AV8sdtAbordagem.gxTpr_Abordagemmesseguro));
			AV9body = StringUtil.StringReplace( AV9body, "[nomeseg]", XmlText( AV8sdtAbordagem.gxTpr_Abordagemnomeseg));
			AV9body = StringUtil.StringReplace( AV9body, "[obj]", XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagemobjproxvis)));
			AV9body = StringUtil.StringReplace( AV9body, "[ofcon]", AV8sdtAbordagem.gxTpr_Abordagemofeconsorcio ? "S" : "N");
			AV9body = StringUtil.StringReplace( AV9body, "[ofseg]", AV8sdtAbordagem.gxTpr_Abordagemofeseguro ? "S" : "N");
			AV9body = StringUtil.StringReplace( AV9body, "[contato]", XmlText( AV8sdtAbordagem.gxTpr_Abordagempessoa));
			// The ZZ9 picture suppresses leading zeros and the result is not trimmed, so a count
			// of 4 is written as two blanks followed by 4.
			AV9body = StringUtil.StringReplace( AV9body, "[qtde]", context.localUtil.Format( (decimal)(AV8sdtAbordagem.gxTpr_Abordagemqtdepneus), "ZZ9"));
			AV9body = StringUtil.StringReplace( AV9body, "[status]", XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Abordagemstatusabordagem)));
			AV9body = StringUtil.StringReplace( AV9body, "[tipo]", XmlText( StringUtil.Trim( AV8sdtAbordagem.gxTpr_Tipoabordagem)));
			// USUARIO repeats the session user id that _CUSERID already carries.
			AV9body = StringUtil.StringReplace( AV9body, "[usuario]", XmlText( AV10sdtSessao.gxTpr_Userid));
			new debug(context ).execute( AV15Pgmname+"==============apos=========================") ;
			// The mask has to match the password exactly as it sits in the body, so the same
			// XmlText call rebuilds the escaped element text before it is swapped for asterisks.
			// Only the logged copy is masked; AV9body keeps the real password.
			new debug(context ).execute( AV15Pgmname+":"+StringUtil.StringReplace( AV9body, "<ns:_CSENHA>"+XmlText( AV10sdtSessao.gxTpr_Password)+"</ns:_CSENHA>", "<ns:_CSENHA>****</ns:_CSENHA>"));
			new debug(context ).execute( AV15Pgmname+"=============================================") ;
			// cleanup runs inside executePrivate, so every entry point ends with it.
			this.cleanup();
		}

		/// <summary>
		/// Closes connections only when this instance created its own context (IsMain), then calls
		/// exitApplication.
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

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Null-safe wrapper around SecurityElement.Escape for XML element text; [ becomes &#91;.
		/// </summary>
		private static string XmlText( string value )
		{
			// Escape runs before the bracket replacement so that the & in &#91; is not escaped a
			// second time; a[b&c becomes a&#91;b&amp;c.
			return (value == null) ? "" : System.Security.SecurityElement.Escape( value).Replace( "[", "&#91;");
		}

		/// <summary>
		/// Pgmname is the prefix on the debug lines; Gx_err is reset to 0 for this run.
		/// </summary>
		public override void initialize( )
		{
			/* GeneXus formulas. */
			AV15Pgmname = "";
			/* GeneXus formulas. */
			AV15Pgmname = "BodyAbordagemWeb";
			context.Gx_err = 0;
		}

		/// <summary>
		/// Envelope under construction; it becomes the out value of execute.
		/// </summary>
		private string AV9body ;
		private string AV15Pgmname ;
		private SdtsdtAbordagem AV8sdtAbordagem ;
		private SdtsdtSessao AV10sdtSessao ;
		/// <summary>
		/// Target for the out argument in executeUdp.
		/// </summary>
		private string aP2_body ;
	}

	/// <summary>
	/// Exposes the procedure as a POST at the service root, with a wrapped body and JSON response;
	/// the session and abordagem arrive as REST interface wrappers whose sdt objects are passed on.
	/// </summary>
	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.bodyabordagemweb_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode=System.ServiceModel.ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode=System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class bodyabordagemweb_services : GxRestService
	{
		[System.ServiceModel.OperationContract]
		[System.ServiceModel.Web.WebInvoke(Method = "POST" ,BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped ,ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json ,UriTemplate = "/")]

		public  void execute( SdtsdtSessao_RESTInterface sdtSessao ,
			 SdtsdtAbordagem_RESTInterface sdtAbordagem ,
			out string body )
		{
			body = "";
			try
			{
				// When ProcessHeaders rejects the request, the method returns with body left empty
				// and the procedure is never run.
				if ( ! ProcessHeaders("bodyabordagemweb") )
				{
					return  ;
				}
				// The worker shares the service context; RunAsMain decides whether its cleanup
				// closes connections.
				bodyabordagemweb worker = new bodyabordagemweb(context);
				worker.IsMain = RunAsMain;
				SdtsdtSessao gxsdtSessao = sdtSessao.sdt ;
				SdtsdtAbordagem gxsdtAbordagem = sdtAbordagem.sdt ;
				worker.execute(gxsdtSessao,gxsdtAbordagem,out 				body);
				worker.cleanup();
			}
			catch ( Exception e )
			{
				// Any exception is handed to WebException. body stays empty, because execute
				// assigns its out value only after executePrivate returns.
				WebException(e);
			}
			finally
			{
				// The service's Cleanup runs on every path, including the early return.
				Cleanup();
			}
		}

	}

}
