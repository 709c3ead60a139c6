/*
 * Finds the Config row whose EmpresaFilialCod equals the given code and copies its six columns
 * into a new SdtsdtConfig. initialize binds one-element result arrays to cursor 0 of
 * dpconfigweb__default. executePrivate opens that cursor with the code, copies the first row and
 * closes it. The helper class holds the SQL, binds the code as the query parameter and fills the
 * arrays in the order they were registered.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using NpgsqlTypes;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// Loads the Config row of one company/branch; an unknown code gives an empty configuration.
   /// </summary>
   public class dpconfigweb : GXProcedure
   {
      /// <summary>
      /// Used on its own, the procedure owns a new context, and cleanup closes its connections.
      /// </summary>
      public dpconfigweb( )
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
      public dpconfigweb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( string aP0_EmpresaFilialCod ,
                           out SdtsdtConfig aP1_Gxm1sdtconfig )
      {
         // The code must be stored before executePrivate runs, because it opens the cursor with
         // this value.
         this.AV5EmpresaFilialCod = aP0_EmpresaFilialCod;
         this.Gxm1sdtconfig = new SdtsdtConfig(context) ;
         initialize();
         executePrivate();
         aP1_Gxm1sdtconfig=this.Gxm1sdtconfig;
      }

      void executePrivate( )
      {
         /* Using cursor P000A2 */
         pr_default.execute(0, new Object[] {AV5EmpresaFilialCod});
         // The break below stops the loop after one pass, so only the first matching row is
         // copied. When the status is already 101 after execute, the body is skipped and every
         // field keeps its default of 0 or empty.
         while ( (pr_default.getStatus(0) != 101) )
         {
            Gxm1sdtconfig.gxTpr_Configempresa = P000A2_A1ConfigEmpresa[0];
            Gxm1sdtconfig.gxTpr_Confighost = P000A2_A2ConfigHost[0];
            Gxm1sdtconfig.gxTpr_Configport = P000A2_A3ConfigPort[0];
            Gxm1sdtconfig.gxTpr_Configbaseu = P000A2_A4ConfigBaseU[0];
            Gxm1sdtconfig.gxTpr_Configtimeout = P000A2_A5ConfigTimeout[0];
            Gxm1sdtconfig.gxTpr_Configtelegramid = P000A2_A6ConfigTelegramId[0];
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // The cursor is closed after the loop whether or not a row was read.
         pr_default.close(0);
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
         // getResults overwrites each one-element array in place. The order of these arrays in the
         // list passed to DataStoreProvider is the buf index that getResults writes to, so the two
         // must change together.
         P000A2_A1ConfigEmpresa = new short[1] ;
         P000A2_A2ConfigHost = new string[] {""} ;
         P000A2_A3ConfigPort = new int[1] ;
         P000A2_A4ConfigBaseU = new string[] {""} ;
         P000A2_A5ConfigTimeout = new short[1] ;
         P000A2_A6ConfigTelegramId = new string[] {""} ;
         pr_default = new DataStoreProvider(context, new dpconfigweb__default(),
            new Object[][] {
                new Object[] {
               P000A2_A1ConfigEmpresa, P000A2_A2ConfigHost, P000A2_A3ConfigPort, P000A2_A4ConfigBaseU, P000A2_A5ConfigTimeout, P000A2_A6ConfigTelegramId
               }
            }
         );
         context.Gx_err = 0;
      }

      private string AV5EmpresaFilialCod ;
      private IDataStoreProvider pr_default ;
      private short[] P000A2_A1ConfigEmpresa ;
      private string[] P000A2_A2ConfigHost ;
      private int[] P000A2_A3ConfigPort ;
      private string[] P000A2_A4ConfigBaseU ;
      private short[] P000A2_A5ConfigTimeout ;
      private string[] P000A2_A6ConfigTelegramId ;
      private SdtsdtConfig Gxm1sdtconfig ;
   }

   /// <summary>
   /// Cursor helper for dpconfigweb: it defines the single query and moves values between that
   /// query and the procedure's buffers and parameters.
   /// </summary>
   public class dpconfigweb__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
      }

      /// <summary>
      /// The definitions are built on first use and then kept for every instance, because the field
      /// is static.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP000A2 ;
            prmP000A2 = new Object[] {
            new Object[] {"AV5EmpresaFilialCod",NpgsqlDbType.Char,10,0}
            } ;
            // The parameter is declared as Char with length 10, and caching is switched off for
            // this query.
            def = new CursorDef[] {
                new CursorDef("P000A2", "SELECT ConfigEmpresa, ConfigHost, ConfigPort, ConfigBaseU, ConfigTimeout, ConfigTelegramId FROM Config WHERE EmpresaFilialCod = ( :AV5EmpresaFilialCod) ORDER BY EmpresaFilialCod ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000A2, 1, GxCacheFrequency.OFF ,false,true )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are read by position, 1 to 6, in SELECT order. ConfigEmpresa and
               // ConfigTimeout are read as int and then cast to short to fit their buffers.
               case 0 :
                  ((short[]) buf[0])[0] = (short)rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((int[]) buf[2])[0] = rslt.getInt(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((short[]) buf[4])[0] = (short)rslt.getInt(5);
                  ((string[]) buf[5])[0] = rslt.getVarchar(6);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // The single bind variable :AV5EmpresaFilialCod receives parms[0], which is the
                  // code passed to pr_default.execute.
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
         }
      }

   }

}
