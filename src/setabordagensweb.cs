/*
 * Stores a collection of SdtsdtAbordagem records in the web session as one JSON string under a
 * fixed key, replacing whatever an earlier call stored there. execute runs the procedure directly
 * and executeSubmit runs it on a thread-pool worker. setabordagensweb_services exposes it as a
 * JSON POST endpoint that converts the REST collection before the call. initialize must fetch the
 * session before executePrivate writes to it.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using System;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Web;
namespace GeneXus.Programs {
	public class setabordagensweb : GXProcedure
	{
		public setabordagensweb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		public setabordagensweb( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( GXBaseCollection<SdtsdtAbordagem> aP0_sdtAbordagens )
		{
			this.AV8sdtAbordagens = aP0_sdtAbordagens;
			initialize();
			executePrivate();
		}

		public void executeSubmit( GXBaseCollection<SdtsdtAbordagem> aP0_sdtAbordagens )
		{
			setabordagensweb objsetabordagensweb;
			// The background instance has its own context set up from the caller's submit
			// configuration, and it writes to whatever session that context's GetSession returns
			// in initialize.
			objsetabordagensweb = new setabordagensweb();
			objsetabordagensweb.AV8sdtAbordagens = aP0_sdtAbordagens;
			objsetabordagensweb.context.SetSubmitInitialConfig(context);
			objsetabordagensweb.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objsetabordagensweb);
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((setabordagensweb)stateInfo).executePrivate();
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
			AV9websession.Set("acevabd.01", AV8sdtAbordagens.ToJSonString(false));
			cleanup();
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// The session is taken from the context here, so skipping initialize would leave
			// AV9websession null when executePrivate calls Set.
			AV9websession = context.GetSession();
			context.Gx_err = 0;
		}

		private IGxSession AV9websession ;
		private GXBaseCollection<SdtsdtAbordagem> AV8sdtAbordagens ;
	}

	[System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.setabordagensweb_services")]
	[System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class setabordagensweb_services : GxRestService
	{
		[OperationContract]
		[System.ServiceModel.Web.WebInvoke(Method = "POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate ="/")]
		public void execute( GxGenericCollection<SdtsdtAbordagem_RESTInterface> sdtAbordagens )
		{
			try
			{
				// A rejected request ends here without touching the session.
				if ( ! ProcessHeaders("setabordagensweb") )
				{
					return  ;
				}
				setabordagensweb impl = new setabordagensweb(context) ;
				impl.IsMain = RunAsMain;
				// LoadCollection copies the REST wrapper items into a native collection before the
				// procedure runs.
				GXBaseCollection<SdtsdtAbordagem> gxcolsdtAbordagens = new GXBaseCollection<SdtsdtAbordagem>();
				sdtAbordagens.LoadCollection(gxcolsdtAbordagens);
				impl.execute( gxcolsdtAbordagens) ;
				impl.cleanup( ) ;
			}
			catch (Exception e)
			{
				// Exceptions become an error response through WebException, and Cleanup in finally
				// runs on every path.
				WebException(e);
			}
			finally
			{
				Cleanup();
			}
		}

	}

}
