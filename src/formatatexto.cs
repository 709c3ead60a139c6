/*
 * Builds one line of text about a recorded visit from the signed-in user's session and the visit
 * data, returned through the out parameter. Only the nine fields read in executePrivate shape the
 * text; the other visit fields have no effect.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// The chat text for a visit: who recorded it, the client and store, date and time, type, status and the text.
   /// </summary>
   public class formatatexto : GXProcedure
   {
      public formatatexto( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public formatatexto( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( SdtsdtSessao aP0_sdtSessao ,
                           SdtsdtAbordagem aP1_sdtAbordagem ,
                           out string aP2_texto )
      {
         this.AV8sdtSessao = aP0_sdtSessao;
         this.AV9sdtAbordagem = aP1_sdtAbordagem;
         this.AV10texto = "" ;
         initialize();
         executePrivate();
         aP2_texto=this.AV10texto;
      }

      void executePrivate( )
      {
         // The placeholders %1 to %9 are filled in argument order: user, contact code, store,
         // contact name, date with the 99/99/9999 picture, time with the 99:99 picture, type,
         // status and the visit text. Text values are trimmed first, so padding around them does
         // not show.
         AV10texto = StringUtil.Format( "%1 registrou uma abordagem: cliente %2-%3 %4, em %5 %6, tipo %7, status %8: %9", StringUtil.Trim( AV8sdtSessao.gxTpr_User), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Contatoscod), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Loja), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Contatosnome), context.localUtil.Format( AV9sdtAbordagem.gxTpr_Abordagemdata, "99/99/9999"), context.localUtil.Format( AV9sdtAbordagem.gxTpr_Abordagemhora, "99:99"), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Tipoabordagem), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Abordagemstatusabordagem), StringUtil.Trim( AV9sdtAbordagem.gxTpr_Abordagem));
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

      private string AV10texto ;
      private SdtsdtSessao AV8sdtSessao ;
      private SdtsdtAbordagem AV9sdtAbordagem ;
   }

}
