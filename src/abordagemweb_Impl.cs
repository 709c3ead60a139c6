/*
 * Defines identifiers, default properties and Ajax event descriptions for an "Abordagem" web form,
 * and releases its resources when a request ends. initialize_properties calls
 * init_default_properties first, then sets captions, enabled flags, grid styles, the panel and tab
 * settings, and the form's look. InitializeDynEvents registers, for each server event, the handler
 * name and the variables sent in and returned. The control identifiers are shared between these
 * methods: the same strings (for example "SDTABORDAGEM_TIPOABORDAGEM") appear as fld values in the
 * event metadata. cleanup flushes output before closing any open connections.
 */
using System;

namespace GeneXus.Programs {
   public partial class abordagemweb : GeneXus.Http.GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Gives each control, container and grid the string identifier it is rendered and matched
      /// under. These must stay in step with the fld, ctrl and event names in InitializeDynEvents;
      /// for example "FSGRIDOBJ" and "GRIDSDTULTCOMS" at the end are the prefixes of the
      /// "FSGRIDOBJ.LOAD" and "GRIDSDTULTCOMS.LOAD" events.
      /// </summary>
      protected void init_default_properties( )
      {
         // The three tab title labels (TABGERAL_TITLE, TABOBJETIVO_TITLE, TABULTABORDAGEM_TITLE)
         // correspond to the Pagecount of 3 set on the tabs panel in initialize_properties.
         lblTabgeral_title_Internalname = "TABGERAL_TITLE";
         edtavCodcli_Internalname = "vCODCLI";
         edtavContatostelefone1_Internalname = "vCONTATOSTELEFONE1";
         divUnnamedtable4_Internalname = "UNNAMEDTABLE4";
         edtavContatosendcompleto_Internalname = "vCONTATOSENDCOMPLETO";
         edtavSdtabordagem_abordagemdata_Internalname = "SDTABORDAGEM_ABORDAGEMDATA";
         edtavSdtabordagem_abordagemhora_Internalname = "SDTABORDAGEM_ABORDAGEMHORA";
         divUnnamedtable5_Internalname = "UNNAMEDTABLE5";
         edtavSdtabordagem_contatosnome_Internalname = "SDTABORDAGEM_CONTATOSNOME";
         edtavSdtabordagem_abordagem_Internalname = "SDTABORDAGEM_ABORDAGEM";
         edtavSdtabordagem_abordagemdataprox_Internalname = "SDTABORDAGEM_ABORDAGEMDATAPROX";
         edtavSdtabordagem_dias_Internalname = "SDTABORDAGEM_DIAS";
         divUnnamedtable6_Internalname = "UNNAMEDTABLE6";
         dynavSdtabordagem_tipoabordagem_Internalname = "SDTABORDAGEM_TIPOABORDAGEM";
         edtavSdtabordagem_abordagemobjproxvis_Internalname = "SDTABORDAGEM_ABORDAGEMOBJPROXVIS";
         edtavSdtabordagem_abordagempessoa_Internalname = "SDTABORDAGEM_ABORDAGEMPESSOA";
         chkavSdtabordagem_abordagemofeconsorcio_Internalname = "SDTABORDAGEM_ABORDAGEMOFECONSORCIO";
         chkavSdtabordagem_abordagemofeseguro_Internalname = "SDTABORDAGEM_ABORDAGEMOFESEGURO";
         chkavSdtabordagem_abordagemcontprodutivo_Internalname = "SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO";
         divUnnamedtable7_Internalname = "UNNAMEDTABLE7";
         cmbavSdtabordagem_abordagemmesseguro_Internalname = "SDTABORDAGEM_ABORDAGEMMESSEGURO";
         edtavSdtabordagem_abordagemnomeseg_Internalname = "SDTABORDAGEM_ABORDAGEMNOMESEG";
         divUnnamedtable8_Internalname = "UNNAMEDTABLE8";
         edtavSdtabordagem_abordagemqtdepneus_Internalname = "SDTABORDAGEM_ABORDAGEMQTDEPNEUS";
         dynavSdtabordagem_abordagemstatusabordagem_Internalname = "SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM";
         divUnnamedtable9_Internalname = "UNNAMEDTABLE9";
         bttBtnbtnsalvar_Internalname = "BTNBTNSALVAR";
         bttBtnbtnfechar_Internalname = "BTNBTNFECHAR";
         tblTablemergedbtnbtnsalvar_Internalname = "TABLEMERGEDBTNBTNSALVAR";
         divUnnamedtable3_Internalname = "UNNAMEDTABLE3";
         lblTabobjetivo_title_Internalname = "TABOBJETIVO_TITLE";
         edtAgendaData_Internalname = "AGENDADATA";
         edtAgendaObjetivo_Internalname = "AGENDAOBJETIVO";
         divUnnamedtable2_Internalname = "UNNAMEDTABLE2";
         divUnnamedtablefsfsgridobj_Internalname = "UNNAMEDTABLEFSFSGRIDOBJ";
         divUnnamedtable1_Internalname = "UNNAMEDTABLE1";
         lblTabultabordagem_title_Internalname = "TABULTABORDAGEM_TITLE";
         edtavSdtultcom__ultcondata_Internalname = "SDTULTCOM__ULTCONDATA";
         edtavSdtultcom__ultconpessoa_Internalname = "SDTULTCOM__ULTCONPESSOA";
         edtavSdtultcom__ultconabordagem_Internalname = "SDTULTCOM__ULTCONABORDAGEM";
         divTabelaultabordagem_Internalname = "TABELAULTABORDAGEM";
         tblUnnamedtablefsgridsdtultcoms_Internalname = "UNNAMEDTABLEFSGRIDSDTULTCOMS";
         divTblultabordagem_Internalname = "TBLULTABORDAGEM";
         Gxuitabspanel_tabs_Internalname = "GXUITABSPANEL_TABS";
         tblTblgeral_Internalname = "TBLGERAL";
         Dvpanel_tblgeral_Internalname = "DVPANEL_TBLGERAL";
         divTablecontent_Internalname = "TABLECONTENT";
         divTablemain_Internalname = "TABLEMAIN";
         // This control's Visible flag is set to 1 in initialize_properties.
         edtavSdtabordagem_contatoscod_Internalname = "SDTABORDAGEM_CONTATOSCOD";
         divHtml_bottomauxiliarcontrols_Internalname = "HTML_BOTTOMAUXILIARCONTROLS";
         divLayoutmaintable_Internalname = "LAYOUTMAINTABLE";
         // Form is an inherited object, so its identifier is set through a property rather than a
         // field of this class.
         Form.Internalname = "FORM";
         subFsgridobj_Internalname = "FSGRIDOBJ";
         subGridsdtultcoms_Internalname = "GRIDSDTULTCOMS";
      }

      /// <summary>
      /// Sets default property values for the form and its controls. Assignments run top to bottom,
      /// so a later assignment to the same field decides its value.
      /// </summary>
      public override void initialize_properties( )
      {
         // The theme is set before any control property, at the start of initialization.
         context.SetDefaultTheme("WorkWithPlusTheme");
         // During a single-page-application request, JavaScript output stays off while the
         // properties are set. It is turned back on at the end of this method, so an exception in
         // between would leave it disabled.
         if ( context.isSpaRequest( ) )
         {
            disableJsOutput();
         }
         // Identifiers are assigned before any other property, so every later setting applies to a
         // control whose identifier is already known.
         init_default_properties();
         chkavSdtabordagem_abordagemcontprodutivo.Caption = "Contato Produtivo";
         chkavSdtabordagem_abordagemofeseguro.Caption = "Ofereceu Seguro";
         chkavSdtabordagem_abordagemofeconsorcio.Caption = "Ofereceu Consórcio";
         edtavSdtultcom__ultconpessoa_Jsonclick = "";
         edtavSdtultcom__ultcondata_Jsonclick = "";
         subGridsdtultcoms_Class = "FreeStyleGrid";
         edtAgendaData_Jsonclick = "";
         subFsgridobj_Class = "FreeStyleGrid";
         // Both free-style grids get Allowcollapsing 0 and the "FreeStyleGrid" class.
         subGridsdtultcoms_Allowcollapsing = 0;
         edtavSdtultcom__ultconabordagem_Enabled = 0;
         edtavSdtultcom__ultconpessoa_Enabled = 0;
         edtavSdtultcom__ultcondata_Enabled = 0;
         subFsgridobj_Allowcollapsing = 0;
         dynavSdtabordagem_abordagemstatusabordagem_Jsonclick = "";
         // The editable abordagem controls below are set to Enabled 1. Each text field also gets
         // an empty Jsonclick string.
         dynavSdtabordagem_abordagemstatusabordagem.Enabled = 1;
         edtavSdtabordagem_abordagemqtdepneus_Jsonclick = "";
         edtavSdtabordagem_abordagemqtdepneus_Enabled = 1;
         edtavSdtabordagem_abordagemnomeseg_Jsonclick = "";
         edtavSdtabordagem_abordagemnomeseg_Enabled = 1;
         cmbavSdtabordagem_abordagemmesseguro_Jsonclick = "";
         cmbavSdtabordagem_abordagemmesseguro.Enabled = 1;
         chkavSdtabordagem_abordagemcontprodutivo.Enabled = 1;
         chkavSdtabordagem_abordagemofeseguro.Enabled = 1;
         chkavSdtabordagem_abordagemofeconsorcio.Enabled = 1;
         edtavSdtabordagem_abordagempessoa_Jsonclick = "";
         edtavSdtabordagem_abordagempessoa_Enabled = 1;
         edtavSdtabordagem_abordagemobjproxvis_Enabled = 1;
         dynavSdtabordagem_tipoabordagem_Jsonclick = "";
         dynavSdtabordagem_tipoabordagem.Enabled = 1;
         edtavSdtabordagem_dias_Jsonclick = "";
         edtavSdtabordagem_dias_Enabled = 0;
         edtavSdtabordagem_abordagemdataprox_Jsonclick = "";
         edtavSdtabordagem_abordagemdataprox_Enabled = 1;
         edtavSdtabordagem_abordagem_Enabled = 1;
         edtavSdtabordagem_contatosnome_Jsonclick = "";
         edtavSdtabordagem_contatosnome_Enabled = 0;
         edtavSdtabordagem_abordagemhora_Jsonclick = "";
         edtavSdtabordagem_abordagemhora_Enabled = 1;
         edtavSdtabordagem_abordagemdata_Jsonclick = "";
         edtavSdtabordagem_abordagemdata_Enabled = 1;
         edtavContatosendcompleto_Jsonclick = "";
         edtavContatosendcompleto_Enabled = 1;
         edtavContatostelefone1_Jsonclick = "";
         edtavContatostelefone1_Enabled = 1;
         edtavCodcli_Jsonclick = "";
         edtavCodcli_Enabled = 1;
         // A Backcolorstyle of 0 is set for both grids.
         subGridsdtultcoms_Backcolorstyle = 0;
         subFsgridobj_Backcolorstyle = 0;
         edtavSdtultcom__ultconabordagem_Enabled = -1;
         edtavSdtultcom__ultconpessoa_Enabled = -1;
         edtavSdtultcom__ultcondata_Enabled = -1;
         edtavSdtabordagem_dias_Enabled = -1;
         edtavSdtabordagem_contatosnome_Enabled = -1;
         // The contact code field is visible (1) and gets an empty Jsonclick string.
         edtavSdtabordagem_contatoscod_Jsonclick = "";
         edtavSdtabordagem_contatoscod_Visible = 1;
         // Convert.ToBoolean maps 0 to false and any nonzero value to true. So -1 makes the panel
         // collapsible and auto-height. It starts expanded, shows no collapse icon, and does not
         // auto-scroll or auto-width.
         Dvpanel_tblgeral_Autoscroll = Convert.ToBoolean(0);
         Dvpanel_tblgeral_Iconposition = "Right";
         Dvpanel_tblgeral_Showcollapseicon = Convert.ToBoolean(0);
         Dvpanel_tblgeral_Collapsed = Convert.ToBoolean(0);
         Dvpanel_tblgeral_Collapsible = Convert.ToBoolean(-1);
         Dvpanel_tblgeral_Title = "Abordagem";
         Dvpanel_tblgeral_Cls = "PanelCard_GrayTitle";
         Dvpanel_tblgeral_Autoheight = Convert.ToBoolean(-1);
         Dvpanel_tblgeral_Autowidth = Convert.ToBoolean(0);
         Dvpanel_tblgeral_Width = "100%";
         // Tab history management is off. The page count of 3 matches the three tab title labels.
         Gxuitabspanel_tabs_Historymanagement = Convert.ToBoolean(0);
         Gxuitabspanel_tabs_Class = "";
         Gxuitabspanel_tabs_Pagecount = 3;
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         // 0xFFFFFF is the RGB value for white.
         Form.Backcolor = (int)(0xFFFFFF);
         Form.Caption = "Abordagem";
         // Display mode 1 is set on the message list for this request.
         context.GX_msglist.DisplayMode = 1;
         // Matches the earlier disableJsOutput call for SPA requests, so output is restored only
         // when it was suppressed.
         if ( context.isSpaRequest( ) )
         {
            enableJsOutput();
         }
      }

      /// <summary>
      /// Reports that this form accepts Ajax events, which InitializeDynEvents describes.
      /// </summary>
      public override bool SupportAjaxEvent( )
      {
         return true ;
      }

      /// <summary>
      /// Each event is registered with two calls under the same key. The first string opens with
      /// the handler and iparms, the list of values read from the page. The second string starts
      /// with ",oparms" and closes the brace, so the two strings join into one description. oparms
      /// lists the values written back.
      /// </summary>
      public override void InitializeDynEvents( )
      {
         // REFRESH reads the paging state of both grids and the grid's row count. Entries marked
         // hsh:true (the abordagem collection, today's date and the contact code) are sent
         // together with a hash.
         setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'FSGRIDOBJ_nFirstRecordOnPage'},{av:'FSGRIDOBJ_nEOF'},{av:'GRIDSDTULTCOMS_nFirstRecordOnPage'},{av:'GRIDSDTULTCOMS_nEOF'},{av:'AV15sdtUltCom',fld:'vSDTULTCOM',grid:167,pic:''},{av:'nRC_GXsfl_167',ctrl:'GRIDSDTULTCOMS',prop:'GridRC'},{av:'AV17sdtAbordagemCollection',fld:'vSDTABORDAGEMCOLLECTION',pic:'',hsh:true},{av:'Gx_date',fld:'vTODAY',pic:'',hsh:true},{av:'AV9ContatosCod',fld:'vCONTATOSCOD',pic:'',hsh:true},{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]");
         // Every event's oparms returns the type, status and the three checkbox values of
         // AV7sdtAbordagem, so the dynamic combos and checkboxes are refreshed after any handler.
         setEventMetadata("REFRESH",",oparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]}");
         // The two grid load events go to handlers E140R4 and E130R2. Both use the same abordagem
         // parameters as the other events.
         setEventMetadata("GRIDSDTULTCOMS.LOAD","{handler:'E140R4',iparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]");
         setEventMetadata("GRIDSDTULTCOMS.LOAD",",oparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]}");
         setEventMetadata("FSGRIDOBJ.LOAD","{handler:'E130R2',iparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]");
         setEventMetadata("FSGRIDOBJ.LOAD",",oparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]}");
         // Besides the shared abordagem fields, the save button's handler reads the required-field
         // check result, the hashed collection and the whole AV7sdtAbordagem value. It writes the
         // check result back.
         setEventMetadata("'DOBTNSALVAR'","{handler:'E110R2',iparms:[{av:'AV16CheckRequiredFieldsResult',fld:'vCHECKREQUIREDFIELDSRESULT',pic:''},{av:'AV17sdtAbordagemCollection',fld:'vSDTABORDAGEMCOLLECTION',pic:'',hsh:true},{av:'AV7sdtAbordagem',fld:'vSDTABORDAGEM',pic:''},{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]");
         setEventMetadata("'DOBTNSALVAR'",",oparms:[{av:'AV16CheckRequiredFieldsResult',fld:'vCHECKREQUIREDFIELDSRESULT',pic:''},{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]}");
         // The close button's handler E150R1 reads and returns only the shared abordagem control
         // values.
         setEventMetadata("'DOBTNFECHAR'","{handler:'E150R1',iparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]");
         setEventMetadata("'DOBTNFECHAR'",",oparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]}");
         // Both validation handlers, Valid_Agendaobjetivo and Validv_Gxv20, are registered under
         // the key "NULL". Each pair of calls uses that same key, so the pair order must be kept.
         setEventMetadata("NULL","{handler:'Valid_Agendaobjetivo',iparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]");
         setEventMetadata("NULL",",oparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]}");
         setEventMetadata("NULL","{handler:'Validv_Gxv20',iparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]");
         setEventMetadata("NULL",",oparms:[{av:'dynavSdtabordagem_tipoabordagem'},{av:'AV7sdtAbordagem.gxTpr_Tipoabordagem',fld:'SDTABORDAGEM_TIPOABORDAGEM',pic:''},{av:'dynavSdtabordagem_abordagemstatusabordagem'},{av:'AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem',fld:'SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeconsorcio',fld:'SDTABORDAGEM_ABORDAGEMOFECONSORCIO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemofeseguro',fld:'SDTABORDAGEM_ABORDAGEMOFESEGURO',pic:''},{av:'AV7sdtAbordagem.gxTpr_Abordagemcontprodutivo',fld:'SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO',pic:''}]}");
      }

      /// <summary>
      /// Runs when the request ends. Buffered output is flushed first, then cursors are closed, and
      /// connections are closed last.
      /// </summary>
      public override void cleanup( )
      {
         flushBuffer();
         CloseOpenCursors();
         // Only the main object closes the context's connections.
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

   }
}
