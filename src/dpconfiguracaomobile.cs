/*
 * Fills a mobile configuration with one value only: the server protocol, read from the
 * ServerProtocol application setting and stored as a short in the nested Server object, which
 * SdtsdtConfiguracaoMobile always creates.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// The server protocol (0 http, 1 https) of the ERP web service, from the ServerProtocol
   /// setting.
   /// </summary>
   public class dpconfiguracaomobile : GXProcedure
   {
      /// <summary>
      /// Used on its own, the procedure owns a new context, and cleanup closes its connections.
      /// </summary>
      public dpconfiguracaomobile( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Used from another procedure, it shares the caller's context and leaves its connections
      /// open.
      /// </summary>
      public dpconfiguracaomobile( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out SdtsdtConfiguracaoMobile aP0_Gxm1sdtconfiguracaomobile )
      {
         this.Gxm1sdtconfiguracaomobile = new SdtsdtConfiguracaoMobile(context) ;
         initialize();
         executePrivate();
         aP0_Gxm1sdtconfiguracaomobile=this.Gxm1sdtconfiguracaomobile;
      }

      void executePrivate( )
      {
         // When the setting is missing, the default text "0" is used, so the protocol becomes 0,
         // and a setting of "1" gives 1. CToN reads the text as a number with the comma and dot
         // arguments as separators, and the result is then cast to short.
         Gxm1sdtconfiguracaomobile.gxTpr_Server.gxTpr_Protocol = (short)(context.localUtil.CToN( GxContext.Setting( "ServerProtocol", "0"), ",", "."));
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
         context.Gx_err = 0;
      }

      private SdtsdtConfiguracaoMobile Gxm1sdtconfiguracaomobile ;
   }

}
