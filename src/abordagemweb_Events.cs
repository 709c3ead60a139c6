/*
 * Records an abordagem entry for one contact through a web form. The first request runs the start
 * event E120R2. It loads the contact through cursor 1, fills the header fields and defaults, and
 * fetches the AV15sdtUltCom collection through dpabordagens. On a POST, STRUP0R0 reads the posted
 * hidden structures, grid state and typed fields back into AV7sdtAbordagem. Invalid dates, times
 * or out-of-range numbers become DateTime.MinValue or 0 and set wbErr. E110R2 runs the
 * required-field check S112 and calls the save procedures only when it passes. E140R4 and E130R2
 * emit rows for grids 167 and 147.
 */
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using GeneXus.Http.Client;
using System.IO.Compression;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Metadata;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Http;
using GeneXus.WebControls;
using GeneXus.Application;
using GeneXus.Encryption;
using System.Security.Claims;
using GeneXus.Procedure;
using System.Web.SessionState;
using System.Web;
using System.Web.Security;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public partial class abordagemweb : GXDataArea , System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Runs the stand-alone formulas first and then the start event. After that it either
		/// rebuilds page state from a POST or, on any other method, runs dynload_actions.
		/// </summary>
		protected void STRUP0R0( )
		{
			/* Before Start, stand alone formulas. */
			before_start_formulas( ) ;
			// wbGlbDoneStart is 0 while the start event runs and becomes 1 right after it, so
			// other code can tell whether start has finished.
			context.wbGlbDoneStart = 0;
			E120R2 ();
			context.wbGlbDoneStart = 1;
			// Only a POST carries form values back, so the whole read-back below is skipped on a
			// first GET.
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				// Two hidden fields are read into the same AV7sdtAbordagem object, Sdtabordagem
				// first and then vSDTABORDAGEM.
				ajax_req_read_hidden_sdt(cgiGet( "Sdtabordagem"), AV7sdtAbordagem);
				ajax_req_read_hidden_sdt(cgiGet( "Sdtultcom"), AV15sdtUltCom);
				ajax_req_read_hidden_sdt(cgiGet( "vSDTABORDAGEM"), AV7sdtAbordagem);
				nRC_GXsfl_147 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_147"), ",", "."));
				nRC_GXsfl_167 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_167"), ",", "."));
				Gx_date = context.localUtil.CToD( cgiGet( "vTODAY"), 0);
				Gxuitabspanel_tabs_Pagecount = (int)(context.localUtil.CToN( cgiGet( "GXUITABSPANEL_TABS_Pagecount"), ",", "."));
				Gxuitabspanel_tabs_Class = cgiGet( "GXUITABSPANEL_TABS_Class");
				Gxuitabspanel_tabs_Historymanagement = StringUtil.StrToBool( cgiGet( "GXUITABSPANEL_TABS_Historymanagement"));
				Dvpanel_tblgeral_Width = cgiGet( "DVPANEL_TBLGERAL_Width");
				Dvpanel_tblgeral_Autowidth = StringUtil.StrToBool( cgiGet( "DVPANEL_TBLGERAL_Autowidth"));
				Dvpanel_tblgeral_Autoheight = StringUtil.StrToBool( cgiGet( "DVPANEL_TBLGERAL_Autoheight"));
				Dvpanel_tblgeral_Cls = cgiGet( "DVPANEL_TBLGERAL_Cls");
				Dvpanel_tblgeral_Title = cgiGet( "DVPANEL_TBLGERAL_Title");
				Dvpanel_tblgeral_Collapsible = StringUtil.StrToBool( cgiGet( "DVPANEL_TBLGERAL_Collapsible"));
				Dvpanel_tblgeral_Collapsed = StringUtil.StrToBool( cgiGet( "DVPANEL_TBLGERAL_Collapsed"));
				Dvpanel_tblgeral_Showcollapseicon = StringUtil.StrToBool( cgiGet( "DVPANEL_TBLGERAL_Showcollapseicon"));
				Dvpanel_tblgeral_Iconposition = cgiGet( "DVPANEL_TBLGERAL_Iconposition");
				Dvpanel_tblgeral_Autoscroll = StringUtil.StrToBool( cgiGet( "DVPANEL_TBLGERAL_Autoscroll"));
				nRC_GXsfl_167 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_167"), ",", "."));
				nGXsfl_167_fel_idx = 0;
				// Walks every posted row of grid 167 to rebuild the per-row control names and keep
				// the collection's current item in step.
				while ( nGXsfl_167_fel_idx < nRC_GXsfl_167 )
				{
					// On the last page the index wraps to 1 once it would pass the page size. With
					// 10 records per page, index 10 gives 11 > 10, so the index becomes 1.
					nGXsfl_167_fel_idx = ((subGridsdtultcoms_Islastpage==1)&&(nGXsfl_167_fel_idx+1>subGridsdtultcoms_fnc_Recordsperpage( )) ? 1 : nGXsfl_167_fel_idx+1);
					// Builds the 4-digit row suffix for control names, for example 7 becomes
					// "0007".
					sGXsfl_167_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_167_fel_idx), 4, 0), 4, "0");
					SubsflControlProps_fel_1674( ) ;
					AV40GXV17 = nGXsfl_167_fel_idx;
					// Items are 1-based. The current item changes only for an index from 1 to
					// Count. With Count 3 and index 5, the current item is left as it was.
					if ( ( AV15sdtUltCom.Count >= AV40GXV17 ) && ( AV40GXV17 > 0 ) )
					{
						AV15sdtUltCom.CurrentItem = ((SdtsdtUltCom_sdtUltComItem)AV15sdtUltCom.Item(AV40GXV17));
					}
				}
				// If no rows were posted, the loop did not run, so the control names are prepared
				// for row 1 instead.
				if ( nGXsfl_167_fel_idx == 0 )
				{
					nGXsfl_167_idx = 1;
					sGXsfl_167_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_167_idx), 4, 0), 4, "0");
					SubsflControlProps_1674( ) ;
				}
				nGXsfl_167_fel_idx = 1;
				/* Read variables values. */
				AV14codcli = cgiGet( edtavCodcli_Internalname);
				AssignAttri("", false, "AV14codcli", AV14codcli);
				AV10ContatosTelefone1 = cgiGet( edtavContatostelefone1_Internalname);
				AssignAttri("", false, "AV10ContatosTelefone1", AV10ContatosTelefone1);
				AV8ContatosEndCompleto = cgiGet( edtavContatosendcompleto_Internalname);
				AssignAttri("", false, "AV8ContatosEndCompleto", AV8ContatosEndCompleto);
				// VCDate returning 0 means the posted text is not a valid date. The field then
				// becomes DateTime.MinValue, which S112 later reports as "Informe a data da
				// visita".
				if ( context.localUtil.VCDate( cgiGet( edtavSdtabordagem_abordagemdata_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", ""), 1, "SDTABORDAGEM_ABORDAGEMDATA");
					GX_FocusControl = edtavSdtabordagem_abordagemdata_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV7sdtAbordagem.gxTpr_Abordagemdata = DateTime.MinValue;
				}
				else
				{
					AV7sdtAbordagem.gxTpr_Abordagemdata = context.localUtil.CToD( cgiGet( edtavSdtabordagem_abordagemdata_Internalname), 2);
				}
				// Same pattern for the time field. An invalid value adds GXM_badtime, moves focus
				// to the field and stores DateTime.MinValue.
				if ( context.localUtil.VCDateTime( cgiGet( edtavSdtabordagem_abordagemhora_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badtime", ""), 1, "SDTABORDAGEM_ABORDAGEMHORA");
					GX_FocusControl = edtavSdtabordagem_abordagemhora_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV7sdtAbordagem.gxTpr_Abordagemhora = (DateTime)(DateTime.MinValue);
				}
				else
				{
					AV7sdtAbordagem.gxTpr_Abordagemhora = DateTimeUtil.ResetDate( context.localUtil.CToT( cgiGet( edtavSdtabordagem_abordagemhora_Internalname)));
				}
				AV7sdtAbordagem.gxTpr_Contatosnome = cgiGet( edtavSdtabordagem_contatosnome_Internalname);
				AV7sdtAbordagem.gxTpr_Abordagem = cgiGet( edtavSdtabordagem_abordagem_Internalname);
				// The next-visit date follows the same rule. MinValue here makes S112 ask for "a
				// data da próxima visita".
				if ( context.localUtil.VCDate( cgiGet( edtavSdtabordagem_abordagemdataprox_Internalname), 2) == 0 )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_faildate", ""), 1, "SDTABORDAGEM_ABORDAGEMDATAPROX");
					GX_FocusControl = edtavSdtabordagem_abordagemdataprox_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV7sdtAbordagem.gxTpr_Abordagemdataprox = DateTime.MinValue;
				}
				else
				{
					AV7sdtAbordagem.gxTpr_Abordagemdataprox = context.localUtil.CToD( cgiGet( edtavSdtabordagem_abordagemdataprox_Internalname), 2);
				}
				// Dias must be from 0 to 99999. For example, -1 or 100000 gives GXM_badnum and
				// stores 0, while 250 is stored as the int 250.
				if ( ( context.localUtil.CToN( cgiGet( edtavSdtabordagem_dias_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavSdtabordagem_dias_Internalname), ",", ".") > Convert.ToDecimal( 99999 )) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "SDTABORDAGEM_DIAS");
					GX_FocusControl = edtavSdtabordagem_dias_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV7sdtAbordagem.gxTpr_Dias = 0;
				}
				else
				{
					AV7sdtAbordagem.gxTpr_Dias = (int)(context.localUtil.CToN( cgiGet( edtavSdtabordagem_dias_Internalname), ",", "."));
				}
				// The combo's Name and CurrentValue are set from the posted value, alongside the
				// structure field, so the control keeps what the user chose.
				dynavSdtabordagem_tipoabordagem.Name = dynavSdtabordagem_tipoabordagem_Internalname;
				dynavSdtabordagem_tipoabordagem.CurrentValue = cgiGet( dynavSdtabordagem_tipoabordagem_Internalname);
				AV7sdtAbordagem.gxTpr_Tipoabordagem = cgiGet( dynavSdtabordagem_tipoabordagem_Internalname);
				AV7sdtAbordagem.gxTpr_Abordagemobjproxvis = cgiGet( edtavSdtabordagem_abordagemobjproxvis_Internalname);
				AV7sdtAbordagem.gxTpr_Abordagempessoa = cgiGet( edtavSdtabordagem_abordagempessoa_Internalname);
				AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio = StringUtil.StrToBool( cgiGet( chkavSdtabordagem_abordagemofeconsorcio_Internalname));
				AV7sdtAbordagem.gxTpr_Abordagemofeseguro = StringUtil.StrToBool( cgiGet( chkavSdtabordagem_abordagemofeseguro_Internalname));
				AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo = StringUtil.StrToBool( cgiGet( chkavSdtabordagem_abordagemcontprodutivo_Internalname));
				cmbavSdtabordagem_abordagemmesseguro.Name = cmbavSdtabordagem_abordagemmesseguro_Internalname;
				cmbavSdtabordagem_abordagemmesseguro.CurrentValue = cgiGet( cmbavSdtabordagem_abordagemmesseguro_Internalname);
				AV7sdtAbordagem.gxTpr_Abordagemmesseguro = cgiGet( cmbavSdtabordagem_abordagemmesseguro_Internalname);
				AV7sdtAbordagem.gxTpr_Abordagemnomeseg = cgiGet( edtavSdtabordagem_abordagemnomeseg_Internalname);
				// The tyre quantity must be from 0 to 999 and is stored as a short. Out-of-range
				// input stores 0 and flags the error.
				if ( ( context.localUtil.CToN( cgiGet( edtavSdtabordagem_abordagemqtdepneus_Internalname), ",", ".") < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavSdtabordagem_abordagemqtdepneus_Internalname), ",", ".") > Convert.ToDecimal( 999 )) )
				{
					GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "SDTABORDAGEM_ABORDAGEMQTDEPNEUS");
					GX_FocusControl = edtavSdtabordagem_abordagemqtdepneus_Internalname;
					AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
					wbErr = true;
					AV7sdtAbordagem.gxTpr_Abordagemqtdepneus = 0;
				}
				else
				{
					AV7sdtAbordagem.gxTpr_Abordagemqtdepneus = (short)(context.localUtil.CToN( cgiGet( edtavSdtabordagem_abordagemqtdepneus_Internalname), ",", "."));
				}
				dynavSdtabordagem_abordagemstatusabordagem.Name = dynavSdtabordagem_abordagemstatusabordagem_Internalname;
				dynavSdtabordagem_abordagemstatusabordagem.CurrentValue = cgiGet( dynavSdtabordagem_abordagemstatusabordagem_Internalname);
				AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem = cgiGet( dynavSdtabordagem_abordagemstatusabordagem_Internalname);
				AV7sdtAbordagem.gxTpr_Contatoscod = cgiGet( edtavSdtabordagem_contatoscod_Internalname);
				// GXKey comes from decrypting the GX_SESSION_ID cookie with the server key.
				GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			}
			else
			{
				dynload_actions( ) ;
			}
		}

		/// <summary>
		/// Runs the start event directly. The returnInSub check stops here if a subroutine asked to
		/// return.
		/// </summary>
		protected void GXStart( )
		{
			/* Execute user event: Start */
			E120R2 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Hides the contatoscod field. It then reads the contact for AV9ContatosCod through cursor
		/// 1 and uses only the first row, because of the break below. Status 101 means no row. In
		/// that case the header fields are not filled, but the collection is still loaded.
		/// </summary>
		protected void E120R2( )
		{
			/* Start Routine */
			edtavSdtabordagem_contatoscod_Visible = 0;
			AssignProp("", false, edtavSdtabordagem_contatoscod_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavSdtabordagem_contatoscod_Visible), 5, 0), true);
			/* Using cursor H000R3 */
			pr_default.execute(1, new Object[] {AV9ContatosCod});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A4ContatosCod = H000R3_A4ContatosCod[0];
				A59ContatosNome = H000R3_A59ContatosNome[0];
				A64ContatosTelefone1 = H000R3_A64ContatosTelefone1[0];
				A63ContatosLoja = H000R3_A63ContatosLoja[0];
				A71ContatosUf = H000R3_A71ContatosUf[0];
				A70ContatosCidade = H000R3_A70ContatosCidade[0];
				A69ContatosCEP = H000R3_A69ContatosCEP[0];
				A68ContatosComplemento = H000R3_A68ContatosComplemento[0];
				A67ContatosEndNum = H000R3_A67ContatosEndNum[0];
				A66ContatosEndereco = H000R3_A66ContatosEndereco[0];
				// Builds a multi-line address, trimming only the city. For example "Rua A", "10",
				// "Apto 2", "01000-000", "Recife " and "PE" give "Rua A ,10", then "Apto 2", then
				// "01000-000 Recife/PE", one per line.
				A65ContatosEndCompleto = A66ContatosEndereco+" ,"+A67ContatosEndNum+StringUtil.NewLine()+A68ContatosComplemento+StringUtil.NewLine()+A69ContatosCEP+" "+StringUtil.Trim( A70ContatosCidade)+"/"+A71ContatosUf;
				AssignAttri("", false, "A65ContatosEndCompleto", A65ContatosEndCompleto);
				Form.Caption = A59ContatosNome;
				AssignProp("", false, "FORM", "Caption", Form.Caption, true);
				AV12contatosNome = A59ContatosNome;
				AV7sdtAbordagem.gxTpr_Contatosnome = A59ContatosNome;
				AV10ContatosTelefone1 = A64ContatosTelefone1;
				AssignAttri("", false, "AV10ContatosTelefone1", AV10ContatosTelefone1);
				// Client code is the trimmed contact code, a hyphen and the store, so "123 " and
				// "01" give "123-01".
				AV14codcli = StringUtil.Trim( AV9ContatosCod)+"-"+A63ContatosLoja;
				AssignAttri("", false, "AV14codcli", AV14codcli);
				AV8ContatosEndCompleto = A65ContatosEndCompleto;
				AssignAttri("", false, "AV8ContatosEndCompleto", AV8ContatosEndCompleto);
				AV13Loja = A63ContatosLoja;
				// Defaults for a new entry: today's date from Gx_date and the current time.
				AV7sdtAbordagem.gxTpr_Abordagemdata = Gx_date;
				GXt_dtime1 = DateTimeUtil.ResetDate(DateTimeUtil.Now( context ));
				AV7sdtAbordagem.gxTpr_Abordagemhora = GXt_dtime1;
				AV7sdtAbordagem.gxTpr_Loja = StringUtil.Trim( AV13Loja);
				AV7sdtAbordagem.gxTpr_Contatoscod = StringUtil.Trim( AV9ContatosCod);
				/* Exiting from a For First loop. */
				if (true) break;
			}
			// The cursor is closed after the loop, whether it broke on the first row or found
			// none.
			pr_default.close(1);
			// The collection goes through a temporary because the procedure returns it as an out
			// parameter.
			GXt_objcol_SdtsdtUltCom_sdtUltComItem2 = AV15sdtUltCom;
			new dpabordagens(context ).execute( AV9ContatosCod, out  GXt_objcol_SdtsdtUltCom_sdtUltComItem2) ;
			AV15sdtUltCom = GXt_objcol_SdtsdtUltCom_sdtUltComItem2;
			gx_BV167 = true;
			// Writes the loaded collection as JSON to the log under the program name in
			// AV47Pgmname.
			new GeneXus.Core.genexus.common.SdtLog(context).info( AV15sdtUltCom.ToJSonString(false), AV47Pgmname) ;
		}

		/// <summary>
		/// Emits one row of grid 147. wbStart takes the grid number unless it is -1. In full Ajax
		/// mode, and when the grid is not refreshing, the row is also pushed with DoAjaxLoad.
		/// </summary>
		private void E130R2( )
		{
			if ( wbStart != -1 )
			{
				wbStart = 147;
			}
			sendrow_1472( ) ;
			if ( isFullAjaxMode( ) && !bGXsfl_147_Refreshing )
			{
				context.DoAjaxLoad(147, FsgridobjRow);
			}
		}

		/// <summary>
		/// Handles DoNext. S112 sets AV16CheckRequiredFieldsResult, and nothing is saved unless it
		/// stays true.
		/// </summary>
		protected void E110R2( )
		{
			/* 'DoNext' Routine */
			S112 ();
			if (returnInSub) return;
			if ( AV16CheckRequiredFieldsResult )
			{
				// Order is setabordagensweb with AV17sdtAbordagemCollection, then getsessaoweb
				// into AV18sdtSessao, then abordagemserviceweb with AV7sdtAbordagem. The last call
				// reports failure through AV21isError.
				new setabordagensweb(context ).execute(  AV17sdtAbordagemCollection) ;
				GXt_SdtsdtSessao3 = AV18sdtSessao;
				new getsessaoweb(context ).execute( out  GXt_SdtsdtSessao3) ;
				AV18sdtSessao = GXt_SdtsdtSessao3;
				new abordagemserviceweb(context ).execute(  AV7sdtAbordagem, out  AV21isError) ;
				if ( ! AV21isError )
				{
					GX_msglist.addItem("Dados gravados com sucesso.");
					// On success it shows the message, goes to the home page and sets
					// wjLocDisableFrm to 1 to disable the form.
					CallWebObject(formatLink("wwpbaseobjects.home.aspx") );
					context.wjLocDisableFrm = 1;
				}
				else
				{
					// On failure the user stays on the page with an error message, and the entered
					// data remains in the form.
					GX_msglist.addItem("Erro ao gravar a abordagem.");
				}
			}
		}

		/// <summary>
		/// Starts from true and runs all four checks without stopping early, so every missing field
		/// is reported at once. Each failed check adds a notification aimed at its control by "#"
		/// plus the internal name and sets the result to false.
		/// </summary>
		protected void S112( )
		{
			/* 'CHECKREQUIREDFIELDS' Routine */
			AV16CheckRequiredFieldsResult = true;
			AssignAttri("", false, "AV16CheckRequiredFieldsResult", AV16CheckRequiredFieldsResult);
			// DateTime.MinValue here is what STRUP0R0 stores for an empty or invalid date.
			if ( DateTime.MinValue == AV7sdtAbordagem.gxTpr_Abordagemdata )
			{
				GX_msglist.addItem(new GeneXus.Programs.wwpbaseobjects.dvmessagebasicnotification(context).executeUdp( "", "Informe a data da visita", "error", "#"+edtavSdtabordagem_abordagemdata_Internalname, "true"));
				AV16CheckRequiredFieldsResult = false;
				AssignAttri("", false, "AV16CheckRequiredFieldsResult", AV16CheckRequiredFieldsResult);
			}
			// RTrim makes a value of only spaces count as empty, the same as "".
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagem), "")  == 0 )
			{
				GX_msglist.addItem(new GeneXus.Programs.wwpbaseobjects.dvmessagebasicnotification(context).executeUdp( "", "Informe a abordagem", "error", "#"+edtavSdtabordagem_abordagem_Internalname, "true"));
				AV16CheckRequiredFieldsResult = false;
				AssignAttri("", false, "AV16CheckRequiredFieldsResult", AV16CheckRequiredFieldsResult);
			}
			// Same MinValue rule as the visit date, applied to the next-visit date.
			if ( DateTime.MinValue == AV7sdtAbordagem.gxTpr_Abordagemdataprox )
			{
				GX_msglist.addItem(new GeneXus.Programs.wwpbaseobjects.dvmessagebasicnotification(context).executeUdp( "", "Informe a data da próxima visita", "error", "#"+edtavSdtabordagem_abordagemdataprox_Internalname, "true"));
				AV16CheckRequiredFieldsResult = false;
				AssignAttri("", false, "AV16CheckRequiredFieldsResult", AV16CheckRequiredFieldsResult);
			}
			// The status must be chosen. An empty or blank combo value fails the check.
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem), "")  == 0 )
			{
				GX_msglist.addItem(new GeneXus.Programs.wwpbaseobjects.dvmessagebasicnotification(context).executeUdp( "", "Informe o status da abordagem", "error", "#"+dynavSdtabordagem_abordagemstatusabordagem_Internalname, "true"));
				AV16CheckRequiredFieldsResult = false;
				AssignAttri("", false, "AV16CheckRequiredFieldsResult", AV16CheckRequiredFieldsResult);
			}
		}

		/// <summary>
		/// Emits one grid-167 row per collection item, from index 1 to Count, making each item
		/// current before sendrow_1674. An empty collection emits no rows.
		/// </summary>
		private void E140R4( )
		{
			/* Gridsdtultcoms_Load Routine */
			AV40GXV17 = 1;
			while ( AV40GXV17 <= AV15sdtUltCom.Count )
			{
				AV15sdtUltCom.CurrentItem = ((SdtsdtUltCom_sdtUltComItem)AV15sdtUltCom.Item(AV40GXV17));
				// wbStart takes the grid number unless it is -1, as in E130R2.
				if ( wbStart != -1 )
				{
					wbStart = 167;
				}
				sendrow_1674( ) ;
				// In full Ajax mode, and when grid 167 is not refreshing, each row is also pushed
				// to the client.
				if ( isFullAjaxMode( ) && !bGXsfl_167_Refreshing )
				{
					context.DoAjaxLoad(167, GridsdtultcomsRow);
				}
				AV40GXV17 = (int)(AV40GXV17+1);
			}
		}
	}
}
