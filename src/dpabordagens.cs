/*
 * Fetches every last-contact row stored for one contact code and returns them as a collection of
 * sdtUltComItem objects. execute stores the code, creates an empty result collection and runs
 * initialize to allocate the row buffers and the data provider. executePrivate then walks cursor
 * 0, ordered by ULTCONDATA, copying each row into a new item. executeSubmit instead prepares a
 * fresh instance and queues its executePrivate on the thread pool, wrapped so exceptions are
 * written to the event log before being rethrown. The dpabordagens__default helper holds the
 * single query definition, its parameter binding and its column reading.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using NpgsqlTypes;
using System;
using System.Threading;

namespace GeneXus.Programs
{
	public class dpabordagens : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds its own context and loads the data stores, and IsMain
		/// makes cleanup close the connections afterwards.
		/// </summary>
		public dpabordagens( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Used when called from another program: it shares the caller's context, so cleanup leaves
		/// that context's connections open.
		/// </summary>
		public dpabordagens( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_contatosCod ,
                           out GXBaseCollection<SdtsdtUltCom_sdtUltComItem> aP1_Gxm2rootcol )
		{
			this.AV5contatosCod = aP0_contatosCod;
			// A new collection is created for each call, so items from an earlier call on the same
			// instance are not carried into this result.
			this.Gxm2rootcol = new GXBaseCollection<SdtsdtUltCom_sdtUltComItem>( context, "sdtUltComItem", "FenralixAppU8") ;
			// initialize must run before executePrivate because it creates pr_default and the
			// buffers the cursor fills.
			initialize();
			executePrivate();
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		public GXBaseCollection<SdtsdtUltCom_sdtUltComItem> executeUdp( string aP0_contatosCod )
		{
			// The aP1_Gxm2rootcol field only satisfies the out parameter; the value returned is
			// Gxm2rootcol, which execute assigns to it.
			execute(aP0_contatosCod, out aP1_Gxm2rootcol);
			return Gxm2rootcol;
		}

		public void executeSubmit( string aP0_contatosCod ,
                                 out GXBaseCollection<SdtsdtUltCom_sdtUltComItem> aP1_Gxm2rootcol )
		{
			dpabordagens objdpabordagens;
			objdpabordagens = new dpabordagens();
			objdpabordagens.AV5contatosCod = aP0_contatosCod;
			objdpabordagens.Gxm2rootcol = new GXBaseCollection<SdtsdtUltCom_sdtUltComItem>( context, "sdtUltComItem", "FenralixAppU8") ;
			// The queued instance copies the caller's submit configuration into its own context
			// before its buffers are allocated.
			objdpabordagens.context.SetSubmitInitialConfig(context);
			objdpabordagens.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objdpabordagens);
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((dpabordagens)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("WebDes", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			/* Using cursor P00072 */
			pr_default.execute(0, new Object[] {AV5contatosCod});
			// Each pass reads slot 0 of the buffers, which readNext refills with the next row.
			// Status 101 ends the loop, so a code with no rows yields an empty collection.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A4ContatosCod = P00072_A4ContatosCod[0];
				A40ULTCONAbordagem = P00072_A40ULTCONAbordagem[0];
				A41ULTCONPessoa = P00072_A41ULTCONPessoa[0];
				A42ULTCONLoja = P00072_A42ULTCONLoja[0];
				A43ULTCONCret = P00072_A43ULTCONCret[0];
				A39ULTCONDATA = P00072_A39ULTCONDATA[0];
				A12ULTCONId = P00072_A12ULTCONId[0];
				Gxm1sdtultcom = new SdtsdtUltCom_sdtUltComItem(context);
				Gxm2rootcol.Add(Gxm1sdtultcom, 0);
				Gxm1sdtultcom.gxTpr_Contatoscod = A4ContatosCod;
				Gxm1sdtultcom.gxTpr_Ultcondata = A39ULTCONDATA;
				Gxm1sdtultcom.gxTpr_Ultconabordagem = A40ULTCONAbordagem;
				Gxm1sdtultcom.gxTpr_Ultconpessoa = A41ULTCONPessoa;
				Gxm1sdtultcom.gxTpr_Ultconloja = A42ULTCONLoja;
				Gxm1sdtultcom.gxTpr_Ultconcret = A43ULTCONCret;
				pr_default.readNext(0);
			}
			// The cursor is closed before cleanup, which also ends the procedure through
			// exitApplication.
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			scmdbuf = "";
			P00072_A4ContatosCod = new string[] {""} ;
			P00072_A40ULTCONAbordagem = new string[] {""} ;
			P00072_A41ULTCONPessoa = new string[] {""} ;
			P00072_A42ULTCONLoja = new string[] {""} ;
			P00072_A43ULTCONCret = new string[] {""} ;
			P00072_A39ULTCONDATA = new DateTime[] {DateTime.MinValue} ;
			// int[1] gives the id buffer a single zero-valued slot, like the one-element string
			// and date arrays.
			P00072_A12ULTCONId = new int[1] ;
			A4ContatosCod = "";
			A40ULTCONAbordagem = "";
			A41ULTCONPessoa = "";
			A42ULTCONLoja = "";
			A43ULTCONCret = "";
			A39ULTCONDATA = DateTime.MinValue;
			Gxm1sdtultcom = new SdtsdtUltCom_sdtUltComItem(context);
			// The seven buffers are listed in SELECT column order, since getResults fills buf[0]
			// through buf[6] from columns 1 through 7.
			pr_default = new DataStoreProvider(context, new dpabordagens__default(),
				new Object[][] {
					new Object[] {
					P00072_A4ContatosCod, P00072_A40ULTCONAbordagem, P00072_A41ULTCONPessoa, P00072_A42ULTCONLoja, P00072_A43ULTCONCret, P00072_A39ULTCONDATA, P00072_A12ULTCONId
					}
				}
			);
			context.Gx_err = 0;
		}

		private int A12ULTCONId ;
		private string AV5contatosCod ;
		private string scmdbuf ;
		private string A4ContatosCod ;
		private string A41ULTCONPessoa ;
		private string A42ULTCONLoja ;
		private DateTime A39ULTCONDATA ;
		private string A40ULTCONAbordagem ;
		private string A43ULTCONCret ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00072_A4ContatosCod ;
		private string[] P00072_A40ULTCONAbordagem ;
		private string[] P00072_A41ULTCONPessoa ;
		private string[] P00072_A42ULTCONLoja ;
		private string[] P00072_A43ULTCONCret ;
		private DateTime[] P00072_A39ULTCONDATA ;
		private int[] P00072_A12ULTCONId ;
		private GXBaseCollection<SdtsdtUltCom_sdtUltComItem> aP1_Gxm2rootcol ;
		private GXBaseCollection<SdtsdtUltCom_sdtUltComItem> Gxm2rootcol ;
		private SdtsdtUltCom_sdtUltComItem Gxm1sdtultcom ;
	}

	public class dpabordagens__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Built once and shared by all instances through the static field.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 Object[] prmP00072 ;
				 prmP00072 = new Object[] {
				 new Object[] {"AV5contatosCod",NpgsqlDbType.Char,10,0}
				 } ;
				 // Rows come back sorted by ULTCONDATA, which sets the order in which
				 // executePrivate receives and adds them.
				 def = new CursorDef[] {
					 new CursorDef("P00072", "SELECT ContatosCod, ULTCONAbordagem, ULTCONPessoa, ULTCONLoja, ULTCONCret, ULTCONDATA, ULTCONId FROM ULTCON WHERE ContatosCod = ( :AV5contatosCod) ORDER BY ULTCONDATA ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00072, 100, GxCacheFrequency.OFF ,false,false )
				 };
			 }
		}

		/// <summary>
		/// ULTCONAbordagem and ULTCONCret are read as varchar. The code, person and store are read
		/// as fixed-width strings of 10, 60 and 5, the date through getGXDate, and the id as an
		/// int.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					 ((string[]) buf[0])[0] = rslt.getString(1, 10);
					 ((string[]) buf[1])[0] = rslt.getVarchar(2);
					 ((string[]) buf[2])[0] = rslt.getString(3, 60);
					 ((string[]) buf[3])[0] = rslt.getString(4, 5);
					 ((string[]) buf[4])[0] = rslt.getVarchar(5);
					 ((DateTime[]) buf[5])[0] = rslt.getGXDate(6);
					 ((int[]) buf[6])[0] = rslt.getInt(7);
					 return;
			}
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			// Only cursor 0 exists, and its one parameter is the contact code at position 1.
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}

	}

}
