/*
 * Returns a fixed three-item list for a status combo: code "1" "Em andamento", "2" "Concluída" and
 * "3" "Cancelada", in that order.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// The approach statuses offered in the status combo.
   /// </summary>
   public class dpcombostatusabordagem : GXProcedure
   {
      public dpcombostatusabordagem( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Uses the caller's context and sets IsMain to false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public dpcombostatusabordagem( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out GXBaseCollection<SdtsdtCombo_sdtComboItem> aP0_Gxm2rootcol )
      {
         // The result collection is created before initialize and handed to the out parameter only
         // after executePrivate fills it.
         this.Gxm2rootcol = new GXBaseCollection<SdtsdtCombo_sdtComboItem>( context, "sdtComboItem", "FenralixAppU8") ;
         initialize();
         executePrivate();
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      void executePrivate( )
      {
         Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
         // Each item is added first and its code and description are set afterwards.
         Gxm2rootcol.Add(Gxm1sdtcombo, 0);
         Gxm1sdtcombo.gxTpr_Codigo = "1";
         Gxm1sdtcombo.gxTpr_Descricao = "Em andamento";
         Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
         Gxm2rootcol.Add(Gxm1sdtcombo, 0);
         Gxm1sdtcombo.gxTpr_Codigo = "2";
         Gxm1sdtcombo.gxTpr_Descricao = "Concluída";
         Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
         Gxm2rootcol.Add(Gxm1sdtcombo, 0);
         Gxm1sdtcombo.gxTpr_Codigo = "3";
         Gxm1sdtcombo.gxTpr_Descricao = "Cancelada";
         cleanup();
      }

      public override void cleanup( )
      {
         // Connections are closed only when this procedure created its own context.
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

      private GXBaseCollection<SdtsdtCombo_sdtComboItem> Gxm2rootcol ;
      private SdtsdtCombo_sdtComboItem Gxm1sdtcombo ;
   }

}
