/*
 * Adds a message with the given id, description and type to a message list that the caller owns
 * and passes by reference. errosbc can later show the descriptions from such a list.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Appends one message to a message list.
   /// </summary>
   public class messageadd : GXProcedure
   {
      public messageadd( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public messageadd( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Id ,
                           string aP1_Description ,
                           short aP2_Type ,
                           ref GXBaseCollection<SdtMessages_Message> aP3_Messages )
      {
         this.AV8Id = aP0_Id;
         this.AV9Description = aP1_Description;
         this.AV10Type = aP2_Type;
         // The ref collection is kept as given and handed back as the same reference, so the
         // caller's own list gains the message.
         this.AV11Messages = aP3_Messages;
         initialize();
         executePrivate();
         aP3_Messages=this.AV11Messages;
      }

      void executePrivate( )
      {
         // initialize creates a new message on every call, so messages added by earlier calls are
         // not changed. Ids are not checked, so duplicates are kept.
         AV12Message.gxTpr_Id = AV8Id;
         AV12Message.gxTpr_Description = AV9Description;
         AV12Message.gxTpr_Type = AV10Type;
         AV11Messages.Add(AV12Message, 0);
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
         AV12Message = new SdtMessages_Message(context);
         context.Gx_err = 0;
      }

      private short AV10Type ;
      private string AV8Id ;
      private string AV9Description ;
      private GXBaseCollection<SdtMessages_Message> AV11Messages ;
      private SdtMessages_Message AV12Message ;
   }

}
