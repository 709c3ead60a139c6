/*
 * Builds and serves a page for recording a visit to one contact. A request whose first URL
 * parameter names an Ajax action is answered and returned early: combo data, one new grid row, or
 * a refreshed grid as JSON. Any other request takes that parameter as the contact code and the
 * second as the agenda date. It then runs start-up, dispatches a posted button event, and
 * refreshes the page. WB0R0 writes the form through WBField, which keeps exactly one form-group
 * div open at a time. Grid rows are named by SubsflControlProps_* from a four-digit row index that
 * sendrow_1472 advances after each row.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
namespace GeneXus.Programs {
   /// <summary>
   /// The parts of the AbordagemWeb panel that create it, route a request to its events and write
   /// the page.
   /// </summary>
   public partial class abordagemweb : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Builds a new context, loads its data stores and marks the page as main. Its controls and
      /// grids therefore work without a caller-supplied context.
      /// </summary>
      public abordagemweb( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// The page cycle. The URL's first parameter is either an Ajax entry or ContatosCod, followed
      /// by AgendaData. On GET the Start event runs and the page is written; on POST the form is
      /// read back and the event of the pressed button runs through the event table.
      /// </summary>
      public override void webExecute( )
      {
         // createObjects runs before any branch below, so the combo and checkbox objects exist
         // even for Ajax calls that return without reaching the full page cycle.
         initialize();
         createObjects();
         initialize_properties( ) ;
         // The first parameter selects the mode. Only when it matches none of the Ajax keywords
         // below is it treated as the contact code.
         gxfirstwebparm = GetPar( 0) ;
         gxfirstwebparm_bkp = gxfirstwebparm ;
         // A dynamic-combo call is answered only for the status combo's internal name. Any other
         // name returns with nothing written.
         if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
         {
            context.AjaxCall = true;
            if ( StringUtil.StrCmp(GetPar( 1), dynavSdtabordagem_abordagemstatusabordagem_Internalname) == 0 )
            {
               GXDSVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM0R2( ) ;
            }
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewGrid_"+"Fsgridobj") == 0 )
         {
            context.AjaxCall = true;
            // Parameter 1 is the grid's row count and parameter 2 the row index, both parsed with
            // "," and "." as separators.
            nRC_GXsfl_147 = (int)(context.localUtil.CToN( GetPar( 1), ",", "."));
            nGXsfl_147_idx = (int)(context.localUtil.CToN( GetPar( 2), ",", "."));
            // The index is zero-padded to four digits, e.g. 7 becomes "0007", which
            // SubsflControlProps_1472 appends to control names such as "AGENDADATA_0007".
            sGXsfl_147_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_147_idx), 4, 0), 4, "0");
            gxnrFsgridobj_newrow( ) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxNewGrid_"+"Gridsdtultcoms") == 0 )
         {
            context.AjaxCall = true;
            nRC_GXsfl_167 = (int)(context.localUtil.CToN( GetPar( 1), ",", "."));
            nGXsfl_167_idx = (int)(context.localUtil.CToN( GetPar( 2), ",", "."));
            sGXsfl_167_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_167_idx), 4, 0), 4, "0");
            // The last-contacts collection is rebuilt from its hidden JSON field before the row is
            // built, because on an Ajax call the posted form is its only source.
            ajax_req_read_hidden_sdt(cgiGet( "Sdtultcom"), AV15sdtUltCom);
            // AV40GXV17 takes the requested row index before the new row is produced.
            AV40GXV17 = nGXsfl_167_idx;
            gxnrGridsdtultcoms_newrow( ) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_"+"Fsgridobj") == 0 )
         {
            context.AjaxCall = true;
            AV9ContatosCod = GetPar( 1);
            // The refresh filters come from the current fields of AV7sdtAbordagem plus the contact
            // code from parameter 1. The reply is the grid container serialized as JSON.
            gxgrFsgridobj_refresh( AV9ContatosCod, AV7sdtAbordagem.gxTpr_Tipoabordagem, AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem, AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio, AV7sdtAbordagem.gxTpr_Abordagemofeseguro, AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo, AV17sdtAbordagemCollection, Gx_date) ;
            AddString( context.httpAjaxContext.getJSONContainerResponse( FsgridobjContainer)) ;
            return  ;
         }
         else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxGridRefresh_"+"Gridsdtultcoms") == 0 )
         {
            context.AjaxCall = true;
            AV9ContatosCod = GetPar( 1);
            // As in the new-row branch, the collection is read back from the hidden field first.
            // Note the contact code is the last refresh argument here but the first for the
            // objective grid.
            ajax_req_read_hidden_sdt(cgiGet( "Sdtultcom"), AV15sdtUltCom);
            gxgrGridsdtultcoms_refresh( AV7sdtAbordagem.gxTpr_Tipoabordagem, AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem, AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio, AV7sdtAbordagem.gxTpr_Abordagemofeseguro, AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo, AV17sdtAbordagemCollection, Gx_date, AV9ContatosCod) ;
            AddString( context.httpAjaxContext.getJSONContainerResponse( GridsdtultcomsContainer)) ;
            return  ;
         }
         // On a full page request, parameter 0 is the contact code and parameter 1 is the agenda
         // date, converted by CToD with date format 2.
         AV9ContatosCod = gxfirstwebparm;
         AV11AgendaData = context.localUtil.CToD( GetPar( 1), 2);
         // The wcpO copies keep the parameter values exactly as received, separate from the
         // working variables that events may change.
         wcpOAV9ContatosCod = AV9ContatosCod;
         wcpOAV11AgendaData = AV11AgendaData;
         init_web_controls( ) ;
         // Start-up runs before any event dispatch, so the hidden fields it reads back are in
         // place when a button's handler runs.
         STRUP0R0( ) ;
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // Only a POST carries an event. Its name comes from the hidden "_EventName" field, and
            // dispatch is skipped when wbErr is set.
            sEvt = cgiGet( "_EventName");
            if ( ! wbErr )
            {
               DispatchEvent( sEvt) ;
            }
         }
         // Refresh is called here for every event whose handler name, as returned by EventHandler,
         // is not "Refresh".
         if ( StringUtil.StrCmp(EventHandler( sEvt), "Refresh") != 0 )
         {
            Refresh( ) ;
         }
         // Only this full-page path reaches cleanup; every Ajax branch above returns before it.
         cleanup( ) ;
      }

      /// <summary>
      /// Creates the six option controls anew on each request: three combos and three checkboxes
      /// bound to AV7sdtAbordagem fields.
      /// </summary>
      protected void createObjects( )
      {
         dynavSdtabordagem_tipoabordagem = new GXCombobox();
         chkavSdtabordagem_abordagemofeconsorcio = new GXCheckbox();
         chkavSdtabordagem_abordagemofeseguro = new GXCheckbox();
         chkavSdtabordagem_abordagemcontprodutivo = new GXCheckbox();
         cmbavSdtabordagem_abordagemmesseguro = new GXCombobox();
         dynavSdtabordagem_abordagemstatusabordagem = new GXCombobox();
      }

      /// <summary>
      /// Fills the type combo from the two shared code/description lists, reading both at the same
      /// 1-based position up to Count inclusive.
      /// </summary>
      protected void GXVSDTABORDAGEM_TIPOABORDAGEM_html0R2( )
      {
         GXDSVSDTABORDAGEM_TIPOABORDAGEM_data0R2( ) ;
         gxdynajaxindex = 1;
         // Existing items are cleared unless this is an Ajax refresh of dynamic controls. In that
         // case the loop appends to the items the combo already holds.
         if ( ! ( gxdyncontrolsrefreshing && context.isAjaxRequest( ) ) )
         {
            dynavSdtabordagem_tipoabordagem.removeAllItems();
         }
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            dynavSdtabordagem_tipoabordagem.addItem(((string)(gxdynajaxctrlcodr.Item(gxdynajaxindex))), ((string)(gxdynajaxctrldescr.Item(gxdynajaxindex))), 0);
            gxdynajaxindex = (int)(gxdynajaxindex+1) ;
         }
      }

      /// <summary>
      /// Rebuilds the parallel code and description lists, first a placeholder with an empty code,
      /// then the items returned by dpcombotipoabd. With two items returned, each list ends with
      /// three entries and the placeholder at position 1.
      /// </summary>
      protected void GXDSVSDTABORDAGEM_TIPOABORDAGEM_data0R2( )
      {
         // Both lists are fields kept between calls, so they are emptied first. Each later Add is
         // paired, keeping codes and descriptions aligned by position.
         gxdynajaxctrlcodr.Clear();
         gxdynajaxctrldescr.Clear();
         gxdynajaxctrlcodr.Add("");
         gxdynajaxctrldescr.Add("(Selecione)");
         GXBaseCollection<SdtsdtCombo_sdtComboItem> gxcolvSDTABORDAGEM_TIPOABORDAGEM ;
         new dpcombotipoabd(context ).execute( out  gxcolvSDTABORDAGEM_TIPOABORDAGEM) ;
         // Sorting by description orders only the fetched items; the placeholder was added earlier
         // and stays first.
         gxcolvSDTABORDAGEM_TIPOABORDAGEM.Sort("Descricao");
         SdtsdtCombo_sdtComboItem gxcombo_sdtabordagemtipoabordagem_Item ;
         int gxindex = 1 ;
         while ( gxindex <= gxcolvSDTABORDAGEM_TIPOABORDAGEM.Count )
         {
            gxcombo_sdtabordagemtipoabordagem_Item = ((SdtsdtCombo_sdtComboItem)gxcolvSDTABORDAGEM_TIPOABORDAGEM.Item(gxindex));
            gxdynajaxctrlcodr.Add(gxcombo_sdtabordagemtipoabordagem_Item.gxTpr_Codigo);
            gxdynajaxctrldescr.Add(gxcombo_sdtabordagemtipoabordagem_Item.gxTpr_Descricao);
            gxindex = (int)(gxindex+1) ;
         }
      }

      protected void dynload_actions( )
      {
         /* End function dynload_actions */
      }

      /// <summary>
      /// Handles the Fechar button, whose event name 'DOBTNFECHAR' is written by WB0R0. It sets the
      /// context's user-return flag to 1 and sets returnInSub before leaving.
      /// </summary>
      protected void E150R1( )
      {
         /* 'DoBtnFechar' Routine */
         context.nUserReturn = 1;
         returnInSub = true;
         if (true) return;
      }

      /// <summary>
      /// Only calls dynload_actions, whose body is empty, so this validation changes no state.
      /// </summary>
      public void Valid_Agendaobjetivo( )
      {
         dynload_actions( ) ;
         /* End function Valid_Agendaobjetivo */
      }

      /// <summary>
      /// Like Valid_Agendaobjetivo, this only calls the empty dynload_actions.
      /// </summary>
      public void Validv_Gxv20( )
      {
         dynload_actions( ) ;
         /* End function Validv_Gxv20 */
      }

      /// <summary>
      /// Names the objective grid's row controls as base name plus the four-digit row string. It
      /// must be called again whenever sGXsfl_147_idx changes.
      /// </summary>
      protected void SubsflControlProps_1472( )
      {
         edtAgendaData_Internalname = "AGENDADATA_"+sGXsfl_147_idx;
         edtAgendaObjetivo_Internalname = "AGENDAOBJETIVO_"+sGXsfl_147_idx;
      }

      /// <summary>
      /// Same naming for the last-contacts grid, using sGXsfl_167_idx.
      /// </summary>
      protected void SubsflControlProps_1674( )
      {
         edtavSdtultcom__ultcondata_Internalname = "SDTULTCOM__ULTCONDATA_"+sGXsfl_167_idx;
         edtavSdtultcom__ultconpessoa_Internalname = "SDTULTCOM__ULTCONPESSOA_"+sGXsfl_167_idx;
         edtavSdtultcom__ultconabordagem_Internalname = "SDTULTCOM__ULTCONABORDAGEM_"+sGXsfl_167_idx;
      }

      /// <summary>
      /// Same names as SubsflControlProps_1674 but built from sGXsfl_167_fel_idx, leaving
      /// sGXsfl_167_idx and its counter untouched.
      /// </summary>
      protected void SubsflControlProps_fel_1674( )
      {
         edtavSdtultcom__ultcondata_Internalname = "SDTULTCOM__ULTCONDATA_"+sGXsfl_167_fel_idx;
         edtavSdtultcom__ultconpessoa_Internalname = "SDTULTCOM__ULTCONPESSOA_"+sGXsfl_167_fel_idx;
         edtavSdtultcom__ultconabordagem_Internalname = "SDTULTCOM__ULTCONABORDAGEM_"+sGXsfl_167_fel_idx;
      }

      /// <summary>
      /// Writes one row of the objective grid: the agenda date and objective of the current row.
      /// </summary>
      protected void sendrow_1472( )
      {
         // Control names are set to the current index before the row is built, so every property
         // below refers to this row.
         SubsflControlProps_1472( ) ;
         FsgridobjRow = GXWebRow.GetNew(context,FsgridobjContainer);
         // The row's wrapping div gets an id of the table's internal name, "_" and the padded
         // index.
         FsgridobjRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {divUnnamedtable2_Internalname+"_"+sGXsfl_147_idx,(short)1,(short)0,"px",(short)0,"px","row","left","top","","","div"});
         FsgridobjRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {(string)edtAgendaData_Internalname,"Data","col-sm-3 AttributeLabel",(short)1,(bool)true,""});
         // Shows the agenda date of the record loaded for this row, formatted as 99/99/9999.
         FsgridobjRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtAgendaData_Internalname,context.localUtil.Format(A7AgendaData, "99/99/9999")});
         FsgridobjRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {(string)edtAgendaObjetivo_Internalname,"Objetivo","col-sm-3 AttributeLabel",(short)1,(bool)true,""});
         FsgridobjRow.AddColumnProperties("html_textarea", 1, isAjaxCallMode( ), new Object[] {(string)edtAgendaObjetivo_Internalname,A36AgendaObjetivo});
         FsgridobjRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // The integrity hashes are sent before the row is added to the container.
         send_integrity_lvl_hashes0R2( ) ;
         FsgridobjContainer.AddRow(FsgridobjRow);
         // Advances the row index, wrapping to 1 on the last page once it would pass the records
         // per page. With 10 per page on the last page, index 10 becomes 1; otherwise it becomes
         // 11.
         nGXsfl_147_idx = ((subFsgridobj_Islastpage==1)&&(nGXsfl_147_idx+1>subFsgridobj_fnc_Recordsperpage( )) ? 1 : nGXsfl_147_idx+1);
         sGXsfl_147_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_147_idx), 4, 0), 4, "0");
         // Names are rebuilt so they match the advanced index for the next row.
         SubsflControlProps_1472( ) ;
         /* End function sendrow_1472 */
      }

      /// <summary>
      /// Writes the contact code and a signed token over the same RTrim'd value. On post-back the
      /// code can then be checked against its signature.
      /// </summary>
      protected void send_integrity_footer_hashes( )
      {
         GxWebStd.gx_hidden_field( context, "vCONTATOSCOD", StringUtil.RTrim( AV9ContatosCod));
         GxWebStd.gx_hidden_field( context, "gxhash_vCONTATOSCOD", GetSecureSignedToken( "", StringUtil.RTrim( AV9ContatosCod), context));
      }

      /// <summary>
      /// Writes the form once both grids are loaded: the contact header, the visit fields, the
      /// buttons, the three tabs and the hidden fields that STRUP0R0 reads back.
      /// </summary>
      protected void WB0R0( )
      {
         // Writing happens only once per request, only after wbEnd reaches 167 (the number that
         // tags the last-contacts grid) and never for Ajax requests.
         if ( wbLoad || ( wbEnd != 167 ) || context.isAjaxRequest( ) )
         {
            return  ;
         }
         // The flag is set before any output, so a repeated call within the same request returns
         // at the guard above.
         wbLoad = true;
         // Opens the tabs panel that holds the three tabs; it is closed after the third tab.
         GxWebStd.gx_div_start( context, Gxuitabspanel_tabs_Internalname, "Tabs");
         // Opens the Geral tab. It is closed by the second of the two div ends after the buttons.
         GxWebStd.gx_div_start( context, tblTblgeral_Internalname, "Tab");
         context.WriteHtmlText( "<h2 id=\""+lblTabgeral_title_Internalname+"\">Geral</h2>") ;
         WBField( edtavCodcli_Internalname, "Cliente") ;
         // Text values are right-trimmed before display, and each control's enabled flag comes
         // from its _Enabled field.
         GxWebStd.gx_single_line_edit( context, edtavCodcli_Internalname, StringUtil.RTrim( AV14codcli), edtavCodcli_Enabled, 1, "text");
         WBField( edtavContatostelefone1_Internalname, "Telefone") ;
         GxWebStd.gx_single_line_edit( context, edtavContatostelefone1_Internalname, StringUtil.RTrim( AV10ContatosTelefone1), edtavContatostelefone1_Enabled, 1, "text");
         WBField( edtavContatosendcompleto_Internalname, "Endereço") ;
         GxWebStd.gx_html_textarea( context, edtavContatosendcompleto_Internalname, AV8ContatosEndCompleto, edtavContatosendcompleto_Enabled, 3);
         WBField( edtavSdtabordagem_abordagemdata_Internalname, "Data") ;
         // The visit date uses the 99/99/9999 mask and the visit hour, two lines below, uses
         // 99:99.
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_abordagemdata_Internalname, context.localUtil.Format(AV7sdtAbordagem.gxTpr_Abordagemdata, "99/99/9999"), edtavSdtabordagem_abordagemdata_Enabled, 1, "text");
         WBField( edtavSdtabordagem_abordagemhora_Internalname, "Hora") ;
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_abordagemhora_Internalname, context.localUtil.Format(AV7sdtAbordagem.gxTpr_Abordagemhora, "99:99"), edtavSdtabordagem_abordagemhora_Enabled, 1, "text");
         WBField( edtavSdtabordagem_contatosnome_Internalname, "Cliente") ;
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_contatosnome_Internalname, StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Contatosnome), edtavSdtabordagem_contatosnome_Enabled, 1, "text");
         WBField( edtavSdtabordagem_abordagem_Internalname, "Abordagem") ;
         GxWebStd.gx_html_textarea( context, edtavSdtabordagem_abordagem_Internalname, AV7sdtAbordagem.gxTpr_Abordagem, edtavSdtabordagem_abordagem_Enabled, 5);
         WBField( edtavSdtabordagem_abordagemdataprox_Internalname, "Data da próxima visita") ;
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_abordagemdataprox_Internalname, context.localUtil.Format(AV7sdtAbordagem.gxTpr_Abordagemdataprox, "99/99/9999"), edtavSdtabordagem_abordagemdataprox_Enabled, 1, "text");
         WBField( edtavSdtabordagem_dias_Internalname, "Dias") ;
         // Dias is shown as an integer of up to 5 digits with no decimals.
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_dias_Internalname, StringUtil.LTrimStr( (decimal)(AV7sdtAbordagem.gxTpr_Dias), 5, 0), edtavSdtabordagem_dias_Enabled, 1, "text");
         WBField( dynavSdtabordagem_tipoabordagem_Internalname, "Tipo") ;
         // The combo's selected value is the visit's type code, right-trimmed.
         GxWebStd.gx_combobox_ctrl1( context, dynavSdtabordagem_tipoabordagem, dynavSdtabordagem_tipoabordagem_Internalname, StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Tipoabordagem));
         WBField( edtavSdtabordagem_abordagemobjproxvis_Internalname, "Objetivo da próxima visita") ;
         GxWebStd.gx_html_textarea( context, edtavSdtabordagem_abordagemobjproxvis_Internalname, AV7sdtAbordagem.gxTpr_Abordagemobjproxvis, edtavSdtabordagem_abordagemobjproxvis_Enabled, 3);
         WBField( edtavSdtabordagem_abordagempessoa_Internalname, "Pessoa de contato") ;
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_abordagempessoa_Internalname, StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagempessoa), edtavSdtabordagem_abordagempessoa_Enabled, 1, "text");
         // One labelled group holds all three offer checkboxes; each is checked when its field
         // matches the value "true".
         WBField( divUnnamedtable7_Internalname, "Ofertas") ;
         GxWebStd.gx_checkbox_ctrl( context, chkavSdtabordagem_abordagemofeconsorcio, chkavSdtabordagem_abordagemofeconsorcio_Internalname, AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio, "true", "Ofereceu Consórcio");
         GxWebStd.gx_checkbox_ctrl( context, chkavSdtabordagem_abordagemofeseguro, chkavSdtabordagem_abordagemofeseguro_Internalname, AV7sdtAbordagem.gxTpr_Abordagemofeseguro, "true", "Ofereceu Seguro");
         GxWebStd.gx_checkbox_ctrl( context, chkavSdtabordagem_abordagemcontprodutivo, chkavSdtabordagem_abordagemcontprodutivo_Internalname, AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo, "true", "Contato Produtivo");
         WBField( cmbavSdtabordagem_abordagemmesseguro_Internalname, "Mês de vencimento do seguro") ;
         GxWebStd.gx_combobox_ctrl1( context, cmbavSdtabordagem_abordagemmesseguro, cmbavSdtabordagem_abordagemmesseguro_Internalname, StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagemmesseguro));
         WBField( edtavSdtabordagem_abordagemnomeseg_Internalname, "Seguradora") ;
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_abordagemnomeseg_Internalname, StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagemnomeseg), edtavSdtabordagem_abordagemnomeseg_Enabled, 1, "text");
         WBField( edtavSdtabordagem_abordagemqtdepneus_Internalname, "Pneus vendidos") ;
         // The tyre count is shown with up to 3 digits in an input of type "number".
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_abordagemqtdepneus_Internalname, StringUtil.LTrimStr( (decimal)(AV7sdtAbordagem.gxTpr_Abordagemqtdepneus), 3, 0), edtavSdtabordagem_abordagemqtdepneus_Enabled, 1, "number");
         WBField( dynavSdtabordagem_abordagemstatusabordagem_Internalname, "Status") ;
         GxWebStd.gx_combobox_ctrl1( context, dynavSdtabordagem_abordagemstatusabordagem, dynavSdtabordagem_abordagemstatusabordagem_Internalname, StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem));
         // An empty-caption group holds both buttons. Each posts the quoted event name that
         // DispatchEvent later receives.
         WBField( tblTablemergedbtnbtnsalvar_Internalname, "") ;
         GxWebStd.gx_button_ctrl( context, bttBtnbtnsalvar_Internalname, "Salvar", "'DOBTNSALVAR'");
         GxWebStd.gx_button_ctrl( context, bttBtnbtnfechar_Internalname, "Fechar", "'DOBTNFECHAR'");
         // Closes the form-group opened by the last WBField call, the buttons' group. The next
         // line closes the Geral tab.
         GxWebStd.gx_div_end( context);
         GxWebStd.gx_div_end( context);
         GxWebStd.gx_div_start( context, divUnnamedtable1_Internalname, "Tab");
         context.WriteHtmlText( "<h2 id=\""+lblTabobjetivo_title_Internalname+"\">Objetivo</h2>") ;
         // Writes the objective grid container with the rows added by sendrow_1472.
         GxWebStd.gx_grid( context, subFsgridobj_Internalname, FsgridobjContainer);
         GxWebStd.gx_div_end( context);
         GxWebStd.gx_div_start( context, divTblultabordagem_Internalname, "Tab");
         context.WriteHtmlText( "<h2 id=\""+lblTabultabordagem_title_Internalname+"\">Últimas abordagens</h2>") ;
         // Writes the last-contacts grid in the third tab.
         GxWebStd.gx_grid( context, subGridsdtultcoms_Internalname, GridsdtultcomsContainer);
         GxWebStd.gx_div_end( context);
         // Closes the tabs panel opened at the start of the form.
         GxWebStd.gx_div_end( context);
         // The contact code field sits outside the tabs, and its visibility comes from
         // edtavSdtabordagem_contatoscod_Visible.
         GxWebStd.gx_single_line_edit( context, edtavSdtabordagem_contatoscod_Internalname, StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Contatoscod), 1, edtavSdtabordagem_contatoscod_Visible, "text");
         // The visit is written as JSON under two names. "Sdtultcom", next, is the field the Ajax
         // branches of webExecute read back with cgiGet.
         GxWebStd.gx_hidden_field( context, "Sdtabordagem", AV7sdtAbordagem.ToJSonString(false));
         GxWebStd.gx_hidden_field( context, "Sdtultcom", AV15sdtUltCom.ToJSonString(false));
         GxWebStd.gx_hidden_field( context, "vSDTABORDAGEM", AV7sdtAbordagem.ToJSonString(false));
         // Today's date as text, using date format 0 with "/" as separator.
         GxWebStd.gx_hidden_field( context, "vTODAY", context.localUtil.DToC( Gx_date, 0, "/"));
         // Each row index points at the next row to write, so the count sent is index minus 1;
         // after three rows the index is 4 and "3" is sent.
         GxWebStd.gx_hidden_field( context, "nRC_GXsfl_147", StringUtil.LTrimStr( (decimal)(nGXsfl_147_idx-1), 8, 0));
         GxWebStd.gx_hidden_field( context, "nRC_GXsfl_167", StringUtil.LTrimStr( (decimal)(nGXsfl_167_idx-1), 8, 0));
         // Tab panel and DV panel settings go out as hidden fields, with booleans converted by
         // BoolToStr.
         GxWebStd.gx_hidden_field( context, "GXUITABSPANEL_TABS_Pagecount", StringUtil.LTrimStr( (decimal)(Gxuitabspanel_tabs_Pagecount), 9, 0));
         GxWebStd.gx_hidden_field( context, "GXUITABSPANEL_TABS_Class", Gxuitabspanel_tabs_Class);
         GxWebStd.gx_hidden_field( context, "GXUITABSPANEL_TABS_Historymanagement", StringUtil.BoolToStr( Gxuitabspanel_tabs_Historymanagement));
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Width", Dvpanel_tblgeral_Width);
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Autowidth", StringUtil.BoolToStr( Dvpanel_tblgeral_Autowidth));
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Autoheight", StringUtil.BoolToStr( Dvpanel_tblgeral_Autoheight));
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Cls", Dvpanel_tblgeral_Cls);
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Title", Dvpanel_tblgeral_Title);
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Collapsible", StringUtil.BoolToStr( Dvpanel_tblgeral_Collapsible));
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Collapsed", StringUtil.BoolToStr( Dvpanel_tblgeral_Collapsed));
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Showcollapseicon", StringUtil.BoolToStr( Dvpanel_tblgeral_Showcollapseicon));
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Iconposition", Dvpanel_tblgeral_Iconposition);
         GxWebStd.gx_hidden_field( context, "DVPANEL_TBLGERAL_Autoscroll", StringUtil.BoolToStr( Dvpanel_tblgeral_Autoscroll));
         // The signed contact code is written last, after all other hidden fields.
         send_integrity_footer_hashes( ) ;
      }

      /// <summary>
      /// Closes the previous field's group (but for the first) and opens one with its label.
      /// </summary>
      protected void WBField( string sCtrlName ,
                              string sCaption )
      {
         // Closes the previous group only when one is open, so the first call emits no unmatched
         // div end. The last group opened is left for the caller to close.
         if ( wbFieldOpen )
         {
            GxWebStd.gx_div_end( context);
         }
         wbFieldOpen = true;
         GxWebStd.gx_div_start( context, "", "form-group");
         GxWebStd.gx_label_ctrl( context, sCtrlName, sCaption);
      }

      /// <summary>
      /// Becomes true at the first WBField call and is never reset there, so every later call
      /// closes the group before it.
      /// </summary>
      private bool wbFieldOpen ;
      private int AV40GXV17 ;
      private int edtavCodcli_Enabled ;
      private int edtavContatosendcompleto_Enabled ;
      private int edtavContatostelefone1_Enabled ;
      private int edtavSdtabordagem_abordagem_Enabled ;
      private int edtavSdtabordagem_abordagemdata_Enabled ;
      private int edtavSdtabordagem_abordagemdataprox_Enabled ;
      private int edtavSdtabordagem_abordagemhora_Enabled ;
      private int edtavSdtabordagem_abordagemnomeseg_Enabled ;
      private int edtavSdtabordagem_abordagemobjproxvis_Enabled ;
      private int edtavSdtabordagem_abordagempessoa_Enabled ;
      private int edtavSdtabordagem_abordagemqtdepneus_Enabled ;
      private int edtavSdtabordagem_contatoscod_Visible ;
      private int edtavSdtabordagem_contatosnome_Enabled ;
      private int edtavSdtabordagem_dias_Enabled ;
      private int edtavSdtultcom__ultconabordagem_Enabled ;
      private int edtavSdtultcom__ultcondata_Enabled ;
      private int edtavSdtultcom__ultconpessoa_Enabled ;
      private int FSGRIDOBJ_nCurrentRecord ;
      private int GRIDSDTULTCOMS_nCurrentRecord ;
      private int gxdynajaxindex ;
      private int Gxuitabspanel_tabs_Pagecount ;
      /// <summary>
      /// 1-based row index of the objective grid, kept in step with its padded string
      /// sGXsfl_147_idx.
      /// </summary>
      private int nGXsfl_147_idx ;
      private int nGXsfl_167_fel_idx ;
      private int nGXsfl_167_idx ;
      private int nRC_GXsfl_147 ;
      private int nRC_GXsfl_167 ;
      private int subFsgridobj_Allowcollapsing ;
      private int subFsgridobj_Backcolorstyle ;
      private int subFsgridobj_Islastpage ;
      private int subGridsdtultcoms_Allbackcolor ;
      private int subGridsdtultcoms_Allowcollapsing ;
      private int subGridsdtultcoms_Backcolor ;
      private int subGridsdtultcoms_Backcolorstyle ;
      private int subGridsdtultcoms_Backstyle ;
      private int subGridsdtultcoms_Islastpage ;
      /// <summary>
      /// Must equal 167 before WB0R0 writes anything.
      /// </summary>
      private int wbEnd ;
      private int wbStart ;
      private bool AV16CheckRequiredFieldsResult ;
      private bool AV21isError ;
      private bool bGXsfl_147_Refreshing ;
      private bool bGXsfl_167_Refreshing ;
      private bool Dvpanel_tblgeral_Autoheight ;
      private bool Dvpanel_tblgeral_Autoscroll ;
      private bool Dvpanel_tblgeral_Autowidth ;
      private bool Dvpanel_tblgeral_Collapsed ;
      private bool Dvpanel_tblgeral_Collapsible ;
      private bool Dvpanel_tblgeral_Showcollapseicon ;
      private bool gx_BV167 ;
      /// <summary>
      /// When true during an Ajax request, the type combo keeps its items instead of being cleared.
      /// </summary>
      private bool gxdyncontrolsrefreshing ;
      private bool Gxuitabspanel_tabs_Historymanagement ;
      /// <summary>
      /// Set by the Fechar routine when it returns.
      /// </summary>
      private bool returnInSub ;
      private bool wbErr ;
      /// <summary>
      /// Guard that limits WB0R0 to one write per request.
      /// </summary>
      private bool wbLoad ;
      private DateTime A7AgendaData ;
      private DateTime AV11AgendaData ;
      private DateTime Gx_date ;
      private DateTime GXt_dtime1 ;
      private DateTime wcpOAV11AgendaData ;
      private string A36AgendaObjetivo ;
      private string A4ContatosCod ;
      private string A59ContatosNome ;
      private string A63ContatosLoja ;
      private string A64ContatosTelefone1 ;
      private string A65ContatosEndCompleto ;
      private string A66ContatosEndereco ;
      private string A67ContatosEndNum ;
      private string A68ContatosComplemento ;
      private string A69ContatosCEP ;
      private string A70ContatosCidade ;
      private string A71ContatosUf ;
      private string AV10ContatosTelefone1 ;
      private string AV12contatosNome ;
      private string AV13Loja ;
      private string AV14codcli ;
      private string AV47Pgmname ;
      private string AV8ContatosEndCompleto ;
      /// <summary>
      /// Comes from the first URL parameter or an Ajax parameter. It is written back as a hidden
      /// field with its signed token.
      /// </summary>
      private string AV9ContatosCod ;
      private string bodyStyle ;
      private string bttBtnbtnfechar_Internalname ;
      private string bttBtnbtnfechar_Jsonclick ;
      private string bttBtnbtnsalvar_Internalname ;
      private string bttBtnbtnsalvar_Jsonclick ;
      private string ClassString ;
      private string cmbavSdtabordagem_abordagemmesseguro_Internalname ;
      private string cmbavSdtabordagem_abordagemmesseguro_Jsonclick ;
      private string divHtml_bottomauxiliarcontrols_Internalname ;
      private string divLayoutmaintable_Internalname ;
      private string divTabelaultabordagem_Internalname ;
      private string divTablecontent_Internalname ;
      private string divTablemain_Internalname ;
      private string divTblultabordagem_Internalname ;
      private string divUnnamedtable1_Internalname ;
      private string divUnnamedtable2_Internalname ;
      private string divUnnamedtable3_Internalname ;
      private string divUnnamedtable4_Internalname ;
      private string divUnnamedtable5_Internalname ;
      private string divUnnamedtable6_Internalname ;
      private string divUnnamedtable7_Internalname ;
      private string divUnnamedtable8_Internalname ;
      private string divUnnamedtable9_Internalname ;
      private string divUnnamedtablefsfsgridobj_Internalname ;
      private string Dvpanel_tblgeral_Cls ;
      private string Dvpanel_tblgeral_Iconposition ;
      private string Dvpanel_tblgeral_Internalname ;
      private string Dvpanel_tblgeral_Title ;
      private string Dvpanel_tblgeral_Width ;
      private string dynavSdtabordagem_abordagemstatusabordagem_Internalname ;
      private string dynavSdtabordagem_abordagemstatusabordagem_Jsonclick ;
      private string dynavSdtabordagem_tipoabordagem_Internalname ;
      private string dynavSdtabordagem_tipoabordagem_Jsonclick ;
      private string edtAgendaData_Internalname ;
      private string edtAgendaData_Jsonclick ;
      private string edtAgendaObjetivo_Internalname ;
      private string edtavCodcli_Internalname ;
      private string edtavCodcli_Jsonclick ;
      private string edtavContatosendcompleto_Internalname ;
      private string edtavContatosendcompleto_Jsonclick ;
      private string edtavContatostelefone1_Internalname ;
      private string edtavContatostelefone1_Jsonclick ;
      private string edtavSdtabordagem_abordagem_Internalname ;
      private string edtavSdtabordagem_abordagemdata_Internalname ;
      private string edtavSdtabordagem_abordagemdata_Jsonclick ;
      private string edtavSdtabordagem_abordagemdataprox_Internalname ;
      private string edtavSdtabordagem_abordagemdataprox_Jsonclick ;
      private string edtavSdtabordagem_abordagemhora_Internalname ;
      private string edtavSdtabordagem_abordagemhora_Jsonclick ;
      private string edtavSdtabordagem_abordagemnomeseg_Internalname ;
      private string edtavSdtabordagem_abordagemnomeseg_Jsonclick ;
      private string edtavSdtabordagem_abordagemobjproxvis_Internalname ;
      private string edtavSdtabordagem_abordagempessoa_Internalname ;
      private string edtavSdtabordagem_abordagempessoa_Jsonclick ;
      private string edtavSdtabordagem_abordagemqtdepneus_Internalname ;
      private string edtavSdtabordagem_abordagemqtdepneus_Jsonclick ;
      private string edtavSdtabordagem_contatoscod_Internalname ;
      private string edtavSdtabordagem_contatoscod_Jsonclick ;
      private string edtavSdtabordagem_contatosnome_Internalname ;
      private string edtavSdtabordagem_contatosnome_Jsonclick ;
      private string edtavSdtabordagem_dias_Internalname ;
      private string edtavSdtabordagem_dias_Jsonclick ;
      private string edtavSdtultcom__ultconabordagem_Internalname ;
      private string edtavSdtultcom__ultcondata_Internalname ;
      private string edtavSdtultcom__ultcondata_Jsonclick ;
      private string edtavSdtultcom__ultconpessoa_Internalname ;
      private string edtavSdtultcom__ultconpessoa_Jsonclick ;
      private string EvtGridId ;
      private string EvtRowId ;
      private string FormProcess ;
      private string GX_FocusControl ;
      private string gxfirstwebparm ;
      private string gxfirstwebparm_bkp ;
      private string GXKey ;
      private string Gxuitabspanel_tabs_Class ;
      private string Gxuitabspanel_tabs_Internalname ;
      private string gxwrpcisep ;
      private string lblTabgeral_title_Internalname ;
      private string lblTabgeral_title_Jsonclick ;
      private string lblTabobjetivo_title_Internalname ;
      private string lblTabobjetivo_title_Jsonclick ;
      private string lblTabultabordagem_title_Internalname ;
      private string lblTabultabordagem_title_Jsonclick ;
      private string ROClassString ;
      private string scmdbuf ;
      private string sDynURL ;
      private string sEvt ;
      private string sEvtType ;
      private string sGXsfl_147_idx ;
      private string sGXsfl_167_fel_idx ;
      private string sGXsfl_167_idx ;
      private string sPrefix ;
      private string sStyleString ;
      private string StyleString ;
      private string subFsgridobj_Class ;
      private string subFsgridobj_Header ;
      private string subFsgridobj_Internalname ;
      private string subFsgridobj_Linesclass ;
      private string subGridsdtultcoms_Class ;
      private string subGridsdtultcoms_Header ;
      private string subGridsdtultcoms_Internalname ;
      private string subGridsdtultcoms_Linesclass ;
      private string tblTablemergedbtnbtnsalvar_Internalname ;
      private string tblTblgeral_Internalname ;
      private string tblUnnamedtablefsgridsdtultcoms_Internalname ;
      private string TempTags ;
      /// <summary>
      /// The contact code exactly as received on the URL, set once in webExecute.
      /// </summary>
      private string wcpOAV9ContatosCod ;
      private string[] H000R2_A36AgendaObjetivo ;
      private string[] H000R2_A4ContatosCod ;
      private string[] H000R3_A4ContatosCod ;
      private string[] H000R3_A59ContatosNome ;
      private string[] H000R3_A63ContatosLoja ;
      private string[] H000R3_A64ContatosTelefone1 ;
      private string[] H000R3_A66ContatosEndereco ;
      private string[] H000R3_A67ContatosEndNum ;
      private string[] H000R3_A68ContatosComplemento ;
      private string[] H000R3_A69ContatosCEP ;
      private string[] H000R3_A70ContatosCidade ;
      private string[] H000R3_A71ContatosUf ;
      private DateTime[] H000R2_A7AgendaData ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Codes for the type combo, position-aligned with gxdynajaxctrldescr and both read from
      /// position 1.
      /// </summary>
      private GxStringCollection gxdynajaxctrlcodr ;
      private GxStringCollection gxdynajaxctrldescr ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private GXWebGrid FsgridobjContainer ;
      private GXWebGrid GridsdtultcomsContainer ;
      private GXWebRow FsgridobjRow ;
      private GXWebRow GridsdtultcomsRow ;
      private GXWebColumn FsgridobjColumn ;
      private GXWebColumn GridsdtultcomsColumn ;
      private GXUserControl ucDvpanel_tblgeral ;
      private GXUserControl ucGxuitabspanel_tabs ;
      private GXCombobox cmbavSdtabordagem_abordagemmesseguro ;
      private GXCombobox dynavSdtabordagem_abordagemstatusabordagem ;
      private GXCombobox dynavSdtabordagem_tipoabordagem ;
      private GXCheckbox chkavSdtabordagem_abordagemcontprodutivo ;
      private string chkavSdtabordagem_abordagemcontprodutivo_Internalname ;
      private GXCheckbox chkavSdtabordagem_abordagemofeconsorcio ;
      private string chkavSdtabordagem_abordagemofeconsorcio_Internalname ;
      private GXCheckbox chkavSdtabordagem_abordagemofeseguro ;
      private string chkavSdtabordagem_abordagemofeseguro_Internalname ;
      /// <summary>
      /// The visit being edited. Its fields feed the form controls, the grid refresh arguments and
      /// the hidden JSON fields.
      /// </summary>
      private SdtsdtAbordagem AV7sdtAbordagem ;
      private SdtsdtSessao AV18sdtSessao ;
      private SdtsdtSessao GXt_SdtsdtSessao3 ;
      private GXBaseCollection<SdtsdtAbordagem> AV17sdtAbordagemCollection ;
      /// <summary>
      /// Items of the last-contacts grid, restored from the hidden "Sdtultcom" field on Ajax calls.
      /// </summary>
      private GXBaseCollection<SdtsdtUltCom_sdtUltComItem> AV15sdtUltCom ;
      private GXBaseCollection<SdtsdtUltCom_sdtUltComItem> GXt_objcol_SdtsdtUltCom_sdtUltComItem2 ;
   }

}
