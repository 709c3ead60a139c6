/*
 * Turns a title and a text into one message string. A non-blank title is trimmed and put in front
 * of the text as "Title: ". The type, target control and close-others arguments are accepted but
 * not read. executeUdp gives the same result as a return value instead of an out parameter.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs.wwpbaseobjects {
   /// <summary>
   /// The text of a notification message (title, text, type, target control and whether it
   /// closes the others), as the message list shows it.
   /// </summary>
   public class dvmessagebasicnotification : GXProcedure
   {
      public dvmessagebasicnotification( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public dvmessagebasicnotification( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_Title ,
                           string aP1_Text ,
                           string aP2_Type ,
                           string aP3_TargetControl ,
                           string aP4_CloseOthers ,
                           out string aP5_Message )
      {
         // Only the title and text are stored, and they are the only inputs that shape the
         // message.
         this.AV8Title = aP0_Title;
         this.AV9Text = aP1_Text;
         this.AV12Message = "" ;
         initialize();
         executePrivate();
         aP5_Message=this.AV12Message;
      }

      /// <summary>
      /// Wraps execute for callers that need a return value. It routes the out value through the
      /// field aP5_Message and returns AV12Message, which holds the same string afterwards.
      /// </summary>
      public string executeUdp( string aP0_Title ,
                                string aP1_Text ,
                                string aP2_Type ,
                                string aP3_TargetControl ,
                                string aP4_CloseOthers )
      {
         execute(aP0_Title, aP1_Text, aP2_Type, aP3_TargetControl, aP4_CloseOthers, out aP5_Message);
         return AV12Message ;
      }

      void executePrivate( )
      {
         // The title is checked after RTrim, so a title of spaces only counts as empty. For
         // example, "  Error " with "Saved" gives "Error: Saved", and "   " with "Saved" gives
         // "Saved". The text itself is not trimmed.
         AV12Message = ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Title)) ? "" : StringUtil.Trim( AV8Title)+": " ) + AV9Text;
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

      private string AV8Title ;
      private string AV9Text ;
      private string AV12Message ;
      private string aP5_Message ;
   }

}
