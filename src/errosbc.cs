/*
 * Shows a list of messages to the user by adding each message's description, in list order, to the
 * context's message list. The Id and Type of each message are not read here.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Puts the description of each message into the message list shown to the user.
   /// </summary>
   public class errosbc : GXProcedure
   {
      public errosbc( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public errosbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The collection is only read, so the caller's list is left as it was. An empty list adds
      /// nothing.
      /// </summary>
      public void execute( GXBaseCollection<SdtMessages_Message> aP0_Messages )
      {
         this.AV8Messages = aP0_Messages;
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // The collection is indexed from 1, so the loop runs from 1 up to and including Count.
         // With 3 messages, it reads items 1, 2 and 3.
         AV10GXV1 = 1;
         while ( AV10GXV1 <= AV8Messages.Count )
         {
            AV9Message = ((SdtMessages_Message)AV8Messages.Item(AV10GXV1));
            GX_msglist.addItem(AV9Message.gxTpr_Description);
            AV10GXV1 = (int)(AV10GXV1+1);
         }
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

      private int AV10GXV1 ;
      private GXBaseCollection<SdtMessages_Message> AV8Messages ;
      private SdtMessages_Message AV9Message ;
   }

}
