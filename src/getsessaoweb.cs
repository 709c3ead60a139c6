/*
 * Restores the signed-in user's data by reading a JSON string from the web session under a fixed
 * key and loading it into a new SdtsdtSessao, which is returned through the out parameter.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Reads the signed-in user's session data from the web session, where the sign-in page
   /// stores it; empty when nobody has signed in.
   /// </summary>
   public class getsessaoweb : GXProcedure
   {
      public getsessaoweb( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public getsessaoweb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtsdtSessao aP0_sdtSessao )
      {
         this.AV8sdtSessao = new SdtsdtSessao(context) ;
         initialize();
         executePrivate();
         aP0_sdtSessao=this.AV8sdtSessao;
      }

      void executePrivate( )
      {
         // This needs the session that initialize fetched beforehand. The key must match the one
         // used by whatever code writes this session value.
         AV8sdtSessao.FromJSonString(AV9websession.Get("acevses.01"));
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
         // The session is taken from the same context, so when this runs nested, it reads the
         // caller's session.
         AV9websession = context.GetSession();
         context.Gx_err = 0;
      }

      private IGxSession AV9websession ;
      private SdtsdtSessao AV8sdtSessao ;
   }

}
