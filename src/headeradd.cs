/*
 * Appends a key/value pair to a header collection passed by reference. This builds lists of
 * SdtservicesProperties, such as the Headers or Variables of SdtservicesSdt.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Appends one header (key and value) to a header list.
   /// </summary>
   public class headeradd : GXProcedure
   {
      public headeradd( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public headeradd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Key ,
                           string aP1_Value ,
                           ref GXBaseCollection<SdtservicesProperties> aP2_Headers )
      {
         this.AV8Key = aP0_Key;
         this.AV9Value = aP1_Value;
         // The ref collection is kept as given and handed back as the same reference, so the
         // caller's own list gains the new item.
         this.AV10Headers = aP2_Headers;
         initialize();
         executePrivate();
         aP2_Headers=this.AV10Headers;
      }

      void executePrivate( )
      {
         // initialize creates a new SdtservicesProperties on every call, so repeated calls add
         // separate items rather than one shared object. Keys are not checked, so adding the same
         // key twice leaves two entries.
         AV11servicesProperties.gxTpr_Key = AV8Key;
         AV11servicesProperties.gxTpr_Value = AV9Value;
         AV10Headers.Add(AV11servicesProperties, 0);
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
         AV11servicesProperties = new SdtservicesProperties(context);
         context.Gx_err = 0;
      }

      private string AV8Key ;
      private string AV9Value ;
      private GXBaseCollection<SdtservicesProperties> AV10Headers ;
      private SdtservicesProperties AV11servicesProperties ;
   }

}
