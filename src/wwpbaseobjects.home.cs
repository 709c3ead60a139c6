/*
 * Serves the start page: the constructor sets up a fresh context with its data stores and the
 * WorkWithPlus theme, and the page cycle only creates the form and its caption, writing no
 * controls.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
namespace GeneXus.Programs.wwpbaseobjects {
   /// <summary>
   /// The home page, where a saved visit lands.
   /// </summary>
   public class home : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      public home( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      public override void webExecute( )
      {
         Form = new GXWebForm();
         Form.Caption = "Início";
      }
   }

}
