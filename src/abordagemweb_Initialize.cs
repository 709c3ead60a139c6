/*
 * Resets the web page's state before a request and defines two parameterized read-only queries,
 * both keyed by contact code. initialize gives every string, date, collection and control field a
 * starting value. It allocates one-element arrays that receive each fetched column and hands them
 * to a DataStoreProvider together with an abordagemweb__default helper. The helper's cursor
 * definitions, parameter binding and result reading all use cursor index 0 for the ContAgenda
 * query and index 1 for the Contatos query. The buffer order in initialize must therefore match
 * both the SELECT column order and the getResults cases.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using NpgsqlTypes;
using System;
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs
{
	public partial class abordagemweb : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		public override void initialize( )
		{
			wcpOAV9ContatosCod = "";
			wcpOAV11AgendaData = (DateTime)(DateTime.MinValue);
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			AV7sdtAbordagem = new SdtsdtAbordagem(context);
			AV17sdtAbordagemCollection = new GXBaseCollection<SdtsdtAbordagem>( context, "sdtAbordagem", "FenralixAppU8");
			Gx_date = DateTime.MinValue;
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			GXKey = "";
			AV15sdtUltCom = new GXBaseCollection<SdtsdtUltCom_sdtUltComItem>( context, "sdtUltComItem", "FenralixAppU8");
			GX_FocusControl = "";
			Form = new GXWebForm();
			sPrefix = "";
			ClassString = "";
			StyleString = "";
			ucDvpanel_tblgeral = new GXUserControl();
			TempTags = "";
			FsgridobjContainer = new GXWebGrid( context);
			sStyleString = "";
			GridsdtultcomsContainer = new GXWebGrid( context);
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			A7AgendaData = DateTime.MinValue;
			A36AgendaObjetivo = "";
			gxdynajaxctrlcodr = new GxStringCollection();
			gxdynajaxctrldescr = new GxStringCollection();
			gxwrpcisep = "";
			AV47Pgmname = "";
			scmdbuf = "";
			// Each H000R2_ and H000R3_ array holds a single element because the provider
			// overwrites slot 0 for every fetched row, so the page reads the current row from
			// there.
			H000R2_A4ContatosCod = new string[] {""} ;
			H000R2_A36AgendaObjetivo = new string[] {""} ;
			H000R2_A7AgendaData = new DateTime[] {DateTime.MinValue} ;
			A4ContatosCod = "";
			AV14codcli = "";
			AV10ContatosTelefone1 = "";
			AV8ContatosEndCompleto = "";
			H000R3_A4ContatosCod = new string[] {""} ;
			H000R3_A59ContatosNome = new string[] {""} ;
			H000R3_A64ContatosTelefone1 = new string[] {""} ;
			H000R3_A63ContatosLoja = new string[] {""} ;
			H000R3_A71ContatosUf = new string[] {""} ;
			H000R3_A70ContatosCidade = new string[] {""} ;
			H000R3_A69ContatosCEP = new string[] {""} ;
			H000R3_A68ContatosComplemento = new string[] {""} ;
			H000R3_A67ContatosEndNum = new string[] {""} ;
			H000R3_A66ContatosEndereco = new string[] {""} ;
			A59ContatosNome = "";
			A64ContatosTelefone1 = "";
			A63ContatosLoja = "";
			A71ContatosUf = "";
			A70ContatosCidade = "";
			A69ContatosCEP = "";
			A68ContatosComplemento = "";
			A67ContatosEndNum = "";
			A66ContatosEndereco = "";
			A65ContatosEndCompleto = "";
			AV12contatosNome = "";
			AV13Loja = "";
			GXt_dtime1 = (DateTime)(DateTime.MinValue);
			GXt_objcol_SdtsdtUltCom_sdtUltComItem2 = new GXBaseCollection<SdtsdtUltCom_sdtUltComItem>( context, "sdtUltComItem", "FenralixAppU8");
			FsgridobjRow = new GXWebRow();
			AV18sdtSessao = new SdtsdtSessao(context);
			GXt_SdtsdtSessao3 = new SdtsdtSessao(context);
			GridsdtultcomsRow = new GXWebRow();
			ucGxuitabspanel_tabs = new GXUserControl();
			lblTabgeral_title_Jsonclick = "";
			lblTabobjetivo_title_Jsonclick = "";
			subFsgridobj_Header = "";
			FsgridobjColumn = new GXWebColumn();
			lblTabultabordagem_title_Jsonclick = "";
			subGridsdtultcoms_Header = "";
			GridsdtultcomsColumn = new GXWebColumn();
			bttBtnbtnsalvar_Jsonclick = "";
			bttBtnbtnfechar_Jsonclick = "";
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			subFsgridobj_Linesclass = "";
			ROClassString = "";
			subGridsdtultcoms_Linesclass = "";
			// The outer array's position picks the cursor: the first inner array receives H000R2
			// columns and the second receives H000R3 columns. Within each, the order must follow
			// the SELECT list, since getResults writes buf[n] from column n+1.
			pr_default = new DataStoreProvider(context, new abordagemweb__default(),
				new Object[][] {
					new Object[] {
					H000R2_A4ContatosCod, H000R2_A36AgendaObjetivo, H000R2_A7AgendaData
					}
					, new Object[] {
					H000R3_A4ContatosCod, H000R3_A59ContatosNome, H000R3_A64ContatosTelefone1, H000R3_A63ContatosLoja, H000R3_A71ContatosUf, H000R3_A70ContatosCidade, H000R3_A69ContatosCEP, H000R3_A68ContatosComplemento, H000R3_A67ContatosEndNum, H000R3_A66ContatosEndereco
					}
				}
			);
			AV47Pgmname = "AbordagemWeb";
			// Gx_date takes the current date from the context.
			Gx_date = DateTimeUtil.Today( context);
			AV47Pgmname = "AbordagemWeb";
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
			// Setting these _Enabled flags to 0 leaves the client code, phone, full address,
			// contact name, days and the three last-contact grid columns as display-only.
			edtavCodcli_Enabled = 0;
			edtavContatostelefone1_Enabled = 0;
			edtavContatosendcompleto_Enabled = 0;
			edtavSdtabordagem_contatosnome_Enabled = 0;
			edtavSdtabordagem_dias_Enabled = 0;
			edtavSdtultcom__ultcondata_Enabled = 0;
			edtavSdtultcom__ultconpessoa_Enabled = 0;
			edtavSdtultcom__ultconabordagem_Enabled = 0;
		}
	}

	/// <summary>
	/// Supplies the SQL, parameter binding and row reading used by pr_default. The cursor numbers
	/// passed to getResults and setParameters are the same indexes used into def.
	/// </summary>
	public class abordagemweb__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// def must be built before it is indexed, and the two ForEachCursor objects are
			// returned in index order.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0]),
				new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Static, so the definitions are built once and reused by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 Object[] prmH000R2 ;
				 // Both queries bind one Npgsql Char parameter of length 10, matching the
				 // ten-character code read back in column 1.
				 prmH000R2 = new Object[] {
				 new Object[] {"AV9ContatosCod",NpgsqlDbType.Char,10,0}
				 } ;
				 Object[] prmH000R3 ;
				 prmH000R3 = new Object[] {
				 new Object[] {"AV9ContatosCod",NpgsqlDbType.Char,10,0}
				 } ;
				 def = new CursorDef[] {
					 new CursorDef("H000R2", "SELECT ContatosCod, AgendaObjetivo, AgendaData FROM ContAgenda WHERE ContatosCod = ( :AV9ContatosCod) ORDER BY ContatosCod ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH000R2, 100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("H000R3", "SELECT ContatosCod, ContatosNome, ContatosTelefone1, ContatosLoja, ContatosUf, ContatosCidade, ContatosCEP, ContatosComplemento, ContatosEndNum, ContatosEndereco FROM Contatos WHERE ContatosCod = ( :AV9ContatosCod) ORDER BY ContatosCod ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH000R3, 1, GxCacheFrequency.OFF ,false,true )
				 };
			 }
		}

		/// <summary>
		/// Copies the current row into slot 0 of each buffer. For cursor 1, each column is read
		/// with its declared width (60 for the name, 2 for the state, 9 for the postal code),
		/// except the street address, which is read as varchar.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			// A cursor number other than 0 or 1 matches no case and leaves the buffers untouched.
			switch ( cursor )
			{
				case 0 :
					 ((string[]) buf[0])[0] = rslt.getString(1, 10);
					 ((string[]) buf[1])[0] = rslt.getVarchar(2);
					 ((DateTime[]) buf[2])[0] = rslt.getGXDate(3);
					 return;
				case 1 :
					 ((string[]) buf[0])[0] = rslt.getString(1, 10);
					 ((string[]) buf[1])[0] = rslt.getString(2, 60);
					 ((string[]) buf[2])[0] = rslt.getString(3, 30);
					 ((string[]) buf[3])[0] = rslt.getString(4, 5);
					 ((string[]) buf[4])[0] = rslt.getString(5, 2);
					 ((string[]) buf[5])[0] = rslt.getString(6, 50);
					 ((string[]) buf[6])[0] = rslt.getString(7, 9);
					 ((string[]) buf[7])[0] = rslt.getString(8, 20);
					 ((string[]) buf[8])[0] = rslt.getString(9, 8);
					 ((string[]) buf[9])[0] = rslt.getVarchar(10);
					 return;
			}
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
			// Both cursors take the contact code as their single parameter in parms[0], bound at
			// position 1.
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
				case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					return;
			}
		}

	}

}
