/*
 * Builds the configuration for the company/branch of the current web session. execute reads the
 * session through getsessaoweb, then passes its EmpresaFilialCod to dpconfigweb. The object
 * dpconfigweb returns replaces the empty SdtsdtConfig made at the start. Both helpers run on this
 * procedure's context.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// The configuration of the signed-in session's company/branch.
   /// </summary>
   public class dpconfig : GXProcedure
   {
      /// <summary>
      /// Used on its own, the procedure owns a new context, so cleanup closes that context's
      /// connections.
      /// </summary>
      public dpconfig( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Used from another procedure, it shares the caller's context, and cleanup leaves the
      /// connections open for the caller.
      /// </summary>
      public dpconfig( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtsdtConfig aP0_Gxm1sdtconfig )
      {
         this.Gxm1sdtconfig = new SdtsdtConfig(context) ;
         initialize();
         executePrivate();
         aP0_Gxm1sdtconfig=this.Gxm1sdtconfig;
      }

      void executePrivate( )
      {
         new getsessaoweb(context ).execute( out  AV5sdtSessao) ;
         // The out argument swaps in the object that dpconfigweb builds. A code with no Config row
         // still gives a new, empty configuration, not the one made in execute.
         new dpconfigweb(context ).execute( AV5sdtSessao.gxTpr_Empresafilialcod, out  Gxm1sdtconfig) ;
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AV5sdtSessao = new SdtsdtSessao(context);
         context.Gx_err = 0;
      }

      private SdtsdtSessao AV5sdtSessao ;
      private SdtsdtConfig Gxm1sdtconfig ;
   }

}
