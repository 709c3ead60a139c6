/*
 * Builds a web page with a status dropdown and two free-style grids, and answers its ajax requests
 * for dropdown data, new grid rows and grid refreshes. The dropdown choices pass through two
 * parallel lists, gxdynajaxctrlcodr and gxdynajaxctrldescr, which one method fills and two others
 * read: one writes them as JSON, the other loads them into the server-side control. RF0R2 renders
 * grid 147 from the cursor rows matching AV9ContatosCod, and RF0R4 renders grid 167 through
 * E140R4. Both rerun the formulas, reload the dropdowns and check the combo values before any rows
 * are produced. Many fields are shared across these methods, including the row indexes, the
 * refreshing flags and GXKey.
 */
using GeneXus;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
using System.Security;
using System.Security.Cryptography;
using System.Web;
using System.Web.UI;
namespace GeneXus.Programs {
   public partial class abordagemweb : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Writes the status choices as a JSON array of {"c":code,"d":description} objects wrapped in
      /// an outer array, each value passed through EncodeJSConstant. For lists ["","7"] and
      /// ["(Selecione)","Aberta"], the items written are {"c":"","d":"(Selecione)"} and
      /// {"c":"7","d":"Aberta"}. gxwrpcisep is written before each item and set to a comma after
      /// it. It is not reset in this method, so what comes before the first item depends on its
      /// value on entry.
      /// </summary>
      protected void GXDSVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM0R2( )
      {
         // Only non-ajax responses get the no-store header. Ajax responses are sent without it.
         if ( ! context.isAjaxRequest( ) )
         {
            context.GX_webresponse.AppendHeader( "Cache-Control", "no-store");
         }
         AddString( "[[") ;
         // Refills both lists so the loop below reads current data. The GeneXus collections are
         // 1-based, so the index runs from 1 to Count inclusive.
         GXDSVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM_data0R2( ) ;
         gxdynajaxindex = 1;
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            AddString( gxwrpcisep + "{\"c\":\"" + GXUtil.EncodeJSConstant( gxdynajaxctrlcodr.Item(gxdynajaxindex)) + "\",\"d\":\"" + GXUtil.EncodeJSConstant( gxdynajaxctrldescr.Item(gxdynajaxindex)) + "\"}") ;
            gxdynajaxindex = (int)(gxdynajaxindex+1) ;
            gxwrpcisep = ",";
         }
         AddString( "]") ;
         if ( gxdynajaxctrlcodr.Count == 0 )
         {
            AddString( ",101");
         }
         AddString( "]");
      }

      /// <summary>
      /// Loads the same choices into the server-side dropdown, pairing each code with its
      /// description by the same 1-based index. It must follow the data call, which clears and
      /// refills the lists.
      /// </summary>
      protected void GXVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM_html0R2( )
      {
         GXDSVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM_data0R2( ) ;
         gxdynajaxindex = 1;
         // Existing items are removed unless this is both a dynamic-controls refresh and an ajax
         // request. In that one case the new items are added to the ones already there.
         if ( ! ( gxdyncontrolsrefreshing && context.isAjaxRequest( ) ) )
         {
            dynavSdtabordagem_abordagemstatusabordagem.removeAllItems();
         }
         while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
         {
            dynavSdtabordagem_abordagemstatusabordagem.addItem(((string)(gxdynajaxctrlcodr.Item(gxdynajaxindex))), ((string)(gxdynajaxctrldescr.Item(gxdynajaxindex))), 0);
            gxdynajaxindex = (int)(gxdynajaxindex+1) ;
         }
      }

      /// <summary>
      /// Rebuilds the two parallel lists: first a placeholder with an empty code and the text
      /// "(Selecione)", then every item returned by dpcombostatusabordagem. Both lists grow
      /// together, so entry i of one always matches entry i of the other.
      /// </summary>
      protected void GXDSVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM_data0R2( )
      {
         // Clearing first keeps repeated calls from piling up entries, since the JSON, HTML and
         // refresh paths all call this method.
         gxdynajaxctrlcodr.Clear();
         gxdynajaxctrldescr.Clear();
         gxdynajaxctrlcodr.Add("");
         gxdynajaxctrldescr.Add("(Selecione)");
         GXBaseCollection<SdtsdtCombo_sdtComboItem> gxcolvSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM ;
         new dpcombostatusabordagem(context ).execute( out  gxcolvSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM) ;
         // The provider's items are sorted by Descricao before they are copied. The placeholder
         // was added earlier, so it stays first whatever its text sorts as.
         gxcolvSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM.Sort("Descricao");
         SdtsdtCombo_sdtComboItem gxcombo_sdtabordagemstatusabordage_Item ;
         int gxindex = 1 ;
         while ( gxindex <= gxcolvSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM.Count )
         {
            gxcombo_sdtabordagemstatusabordage_Item = ((SdtsdtCombo_sdtComboItem)gxcolvSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM.Item(gxindex));
            gxdynajaxctrlcodr.Add(gxcombo_sdtabordagemstatusabordage_Item.gxTpr_Codigo);
            gxdynajaxctrldescr.Add(gxcombo_sdtabordagemstatusabordage_Item.gxTpr_Descricao);
            gxindex = (int)(gxindex+1) ;
         }
      }

      /// <summary>
      /// Answers a new-rows request for grid 147. It sends one row for each index from the current
      /// nGXsfl_147_idx through nRC_GXsfl_147, then appends the container's JSON.
      /// </summary>
      protected void gxnrFsgridobj_newrow( )
      {
         GxWebStd.set_html_headers( context, 0, "", "") ;
         SubsflControlProps_1472( ) ;
         while ( nGXsfl_147_idx <= nRC_GXsfl_147 )
         {
            sendrow_1472( ) ;
            // The index normally moves to idx+1. It goes back to 1 only when the grid is on its
            // last page and idx+1 is more than the records-per-page value.
            nGXsfl_147_idx = ((subFsgridobj_Islastpage==1)&&(nGXsfl_147_idx+1>subFsgridobj_fnc_Recordsperpage( )) ? 1 : nGXsfl_147_idx+1);
            // Makes the four-digit, zero-padded text form of the index, so 7 becomes "0007". It is
            // recomputed before SubsflControlProps_1472 so that the row properties follow the new
            // index.
            sGXsfl_147_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_147_idx), 4, 0), 4, "0");
            SubsflControlProps_1472( ) ;
         }
         AddString( context.httpAjaxContext.getJSONContainerResponse( FsgridobjContainer)) ;
         /* End function gxnrFsgridobj_newrow */
      }

      /// <summary>
      /// Same new-rows loop as gxnrFsgridobj_newrow, but for grid 167, its counters nGXsfl_167_idx
      /// and nRC_GXsfl_167, and GridsdtultcomsContainer.
      /// </summary>
      protected void gxnrGridsdtultcoms_newrow( )
      {
         GxWebStd.set_html_headers( context, 0, "", "") ;
         SubsflControlProps_1674( ) ;
         while ( nGXsfl_167_idx <= nRC_GXsfl_167 )
         {
            sendrow_1674( ) ;
            nGXsfl_167_idx = ((subGridsdtultcoms_Islastpage==1)&&(nGXsfl_167_idx+1>subGridsdtultcoms_fnc_Recordsperpage( )) ? 1 : nGXsfl_167_idx+1);
            sGXsfl_167_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_167_idx), 4, 0), 4, "0");
            SubsflControlProps_1674( ) ;
         }
         AddString( context.httpAjaxContext.getJSONContainerResponse( GridsdtultcomsContainer)) ;
         /* End function gxnrGridsdtultcoms_newrow */
      }

      /// <summary>
      /// Ajax refresh of grid 147. It reruns the formulas, resets the record counter to 0 and
      /// rebuilds the rows with RF0R2. Around the footer hashes, GXKey is set from the
      /// GX_SESSION_ID cookie, decrypted with the server key.
      /// </summary>
      protected void gxgrFsgridobj_refresh( string AV9ContatosCod ,
                                            string GXV7 ,
                                            string GXV16 ,
                                            bool GXV10 ,
                                            bool GXV11 ,
                                            bool GXV12 ,
                                            GXBaseCollection<SdtsdtAbordagem> AV17sdtAbordagemCollection ,
                                            DateTime Gx_date )
      {
         initialize_formulas( ) ;
         GxWebStd.set_html_headers( context, 0, "", "") ;
         FSGRIDOBJ_nCurrentRecord = 0;
         RF0R2( ) ;
         GXKey = Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         send_integrity_footer_hashes( ) ;
         GXKey = Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( )) ;
      }

      /// <summary>
      /// Refresh for grid 167, in the same steps as gxgrFsgridobj_refresh but with
      /// GRIDSDTULTCOMS_nCurrentRecord and RF0R4.
      /// </summary>
      protected void gxgrGridsdtultcoms_refresh( string GXV7 ,
                                                 string GXV16 ,
                                                 bool GXV10 ,
                                                 bool GXV11 ,
                                                 bool GXV12 ,
                                                 GXBaseCollection<SdtsdtAbordagem> AV17sdtAbordagemCollection ,
                                                 DateTime Gx_date ,
                                                 string AV9ContatosCod )
      {
         initialize_formulas( ) ;
         GxWebStd.set_html_headers( context, 0, "", "") ;
         GRIDSDTULTCOMS_nCurrentRecord = 0;
         RF0R4( ) ;
         GXKey = Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         send_integrity_footer_hashes( ) ;
         GXKey = Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( )) ;
      }

      /// <summary>
      /// Writes nothing. Refresh calls it first, before either grid is rendered.
      /// </summary>
      protected void send_integrity_hashes( )
      {
      }

      /// <summary>
      /// Ajax requests only. Reloads both dropdowns, then runs dynload_actions and
      /// before_start_formulas. before_start_formulas also calls both dropdown HTML methods.
      /// </summary>
      protected void clear_multi_value_controls( )
      {
         if ( context.isAjaxRequest( ) )
         {
            GXVSDTABORDAGEM_TIPOABORDAGEM_html0R2( ) ;
            GXVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM_html0R2( ) ;
            dynload_actions( ) ;
            before_start_formulas( ) ;
         }
      }

      /// <summary>
      /// Brings the three combo fields of AV7sdtAbordagem in line with their controls. If a control
      /// has items, the field is replaced by getValidValue of its current value. On ajax requests,
      /// the right-trimmed value becomes the control's CurrentValue and the control's Values are
      /// sent to the client.
      /// </summary>
      protected void fix_multi_value_controls( )
      {
         if ( dynavSdtabordagem_tipoabordagem.ItemCount > 0 )
         {
            // Checked only when the control has items, so an empty dropdown leaves Tipoabordagem
            // unchanged.
            AV7sdtAbordagem.gxTpr_Tipoabordagem = (String)(dynavSdtabordagem_tipoabordagem.getValidValue(AV7sdtAbordagem.gxTpr_Tipoabordagem));
         }
         if ( context.isAjaxRequest( ) )
         {
            dynavSdtabordagem_tipoabordagem.CurrentValue = StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Tipoabordagem);
            AssignProp("", false, dynavSdtabordagem_tipoabordagem_Internalname, "Values", dynavSdtabordagem_tipoabordagem.ToJavascriptSource(), true);
         }
         if ( cmbavSdtabordagem_abordagemmesseguro.ItemCount > 0 )
         {
            AV7sdtAbordagem.gxTpr_Abordagemmesseguro = cmbavSdtabordagem_abordagemmesseguro.getValidValue(AV7sdtAbordagem.gxTpr_Abordagemmesseguro);
         }
         if ( context.isAjaxRequest( ) )
         {
            cmbavSdtabordagem_abordagemmesseguro.CurrentValue = StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagemmesseguro);
            AssignProp("", false, cmbavSdtabordagem_abordagemmesseguro_Internalname, "Values", cmbavSdtabordagem_abordagemmesseguro.ToJavascriptSource(), true);
         }
         if ( dynavSdtabordagem_abordagemstatusabordagem.ItemCount > 0 )
         {
            AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem = dynavSdtabordagem_abordagemstatusabordagem.getValidValue(AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem);
         }
         if ( context.isAjaxRequest( ) )
         {
            dynavSdtabordagem_abordagemstatusabordagem.CurrentValue = StringUtil.RTrim( AV7sdtAbordagem.gxTpr_Abordagemstatusabordagem);
            AssignProp("", false, dynavSdtabordagem_abordagemstatusabordagem_Internalname, "Values", dynavSdtabordagem_abordagemstatusabordagem.ToJavascriptSource(), true);
         }
      }

      /// <summary>
      /// Renders the hashes, then grid 147, then grid 167. Footer hashes are written only in full
      /// ajax mode.
      /// </summary>
      public void Refresh( )
      {
         send_integrity_hashes( ) ;
         RF0R2( ) ;
         RF0R4( ) ;
         if ( isFullAjaxMode( ) )
         {
            send_integrity_footer_hashes( ) ;
         }
      }

      /// <summary>
      /// Sets the program name, today's date and Gx_err = 0, then disables the read-only inputs and
      /// sends Enabled = 0 to the client for each one.
      /// </summary>
      protected void initialize_formulas( )
      {
         /* GeneXus formulas. */
         AV47Pgmname = "AbordagemWeb";
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
         edtavCodcli_Enabled = 0;
         // LTrimStr of 0 with length 5 gives "0", which is the Enabled value sent for each field.
         AssignProp("", false, edtavCodcli_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCodcli_Enabled), 5, 0), true);
         edtavContatostelefone1_Enabled = 0;
         AssignProp("", false, edtavContatostelefone1_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavContatostelefone1_Enabled), 5, 0), true);
         edtavContatosendcompleto_Enabled = 0;
         AssignProp("", false, edtavContatosendcompleto_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavContatosendcompleto_Enabled), 5, 0), true);
         edtavSdtabordagem_contatosnome_Enabled = 0;
         AssignProp("", false, edtavSdtabordagem_contatosnome_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtabordagem_contatosnome_Enabled), 5, 0), true);
         edtavSdtabordagem_dias_Enabled = 0;
         AssignProp("", false, edtavSdtabordagem_dias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtabordagem_dias_Enabled), 5, 0), true);
         edtavSdtultcom__ultcondata_Enabled = 0;
         // For the three grid-167 column fields, the last AssignProp argument is
         // !bGXsfl_167_Refreshing, not true. This makes the assignment depend on whether grid 167
         // is being refreshed.
         AssignProp("", false, edtavSdtultcom__ultcondata_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtultcom__ultcondata_Enabled), 5, 0), !bGXsfl_167_Refreshing);
         edtavSdtultcom__ultconpessoa_Enabled = 0;
         AssignProp("", false, edtavSdtultcom__ultconpessoa_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtultcom__ultconpessoa_Enabled), 5, 0), !bGXsfl_167_Refreshing);
         edtavSdtultcom__ultconabordagem_Enabled = 0;
         AssignProp("", false, edtavSdtultcom__ultconabordagem_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtultcom__ultconabordagem_Enabled), 5, 0), !bGXsfl_167_Refreshing);
      }

      /// <summary>
      /// Renders grid 147 in this order: formulas, dropdown reload, container setup, combo checks,
      /// then rows. The rows are read only when no redirect is pending and nUserReturn is not 1.
      /// </summary>
      protected void RF0R2( )
      {
         initialize_formulas( ) ;
         clear_multi_value_controls();
         if ( isAjaxCallMode( ) )
         {
            // In ajax call mode, old rows are cleared so the refreshed rows replace them rather
            // than being added to them.
            FsgridobjContainer.ClearRows();
         }
         wbStart = 147;
         nGXsfl_147_idx = 1;
         sGXsfl_147_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_147_idx), 4, 0), 4, "0");
         SubsflControlProps_1472( ) ;
         bGXsfl_147_Refreshing = true;
         FsgridobjContainer.AddObjectProperty("GridName", "Fsgridobj");
         FsgridobjContainer.AddObjectProperty("CmpContext", "");
         FsgridobjContainer.AddObjectProperty("InMasterPage", "false");
         FsgridobjContainer.AddObjectProperty("Class", "FreeStyleGrid");
         FsgridobjContainer.AddObjectProperty("Class", "FreeStyleGrid");
         FsgridobjContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
         FsgridobjContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
         FsgridobjContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subFsgridobj_Backcolorstyle), 1, 0, ".", "")));
         // The page size comes from subFsgridobj_fnc_Recordsperpage, which returns -1.
         FsgridobjContainer.PageSize = subFsgridobj_fnc_Recordsperpage( );
         // The flag is true only while the combo values are being checked, and false again right
         // after.
         gxdyncontrolsrefreshing = true;
         fix_multi_value_controls();
         gxdyncontrolsrefreshing = false;
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            SubsflControlProps_1472( ) ;
            /* Using cursor H000R2 */
            pr_default.execute(0, new Object[] {AV9ContatosCod});
            while ( (pr_default.getStatus(0) != 101) )
            {
               A4ContatosCod = H000R2_A4ContatosCod[0];
               A36AgendaObjetivo = H000R2_A36AgendaObjetivo[0];
               A7AgendaData = H000R2_A7AgendaData[0];
               E130R2 ();
               pr_default.readNext(0);
            }
            // The cursor is closed before WB0R0 finishes the grid output.
            pr_default.close(0);
            wbEnd = 147;
            WB0R0( ) ;
         }
         // bGXsfl_147_Refreshing is set true again here, not false, so it remains true after the
         // method returns.
         bGXsfl_147_Refreshing = true;
      }

      /// <summary>
      /// Sends AV17sdtAbordagemCollection as an SDT attribute on ajax requests, and as a hidden SDT
      /// field otherwise. Each of the collection and today's date then gets a hidden field holding
      /// its signed token from GetSecureSignedToken.
      /// </summary>
      protected void send_integrity_lvl_hashes0R2( )
      {
         if ( context.isAjaxRequest( ) )
         {
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vSDTABORDAGEMCOLLECTION", AV17sdtAbordagemCollection);
         }
         else
         {
            context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vSDTABORDAGEMCOLLECTION", AV17sdtAbordagemCollection);
         }
         GxWebStd.gx_hidden_field( context, "gxhash_vSDTABORDAGEMCOLLECTION", GetSecureSignedToken( "", AV17sdtAbordagemCollection, context));
         // Gx_date is written through DToC with "/" as the separator, next to its signed token.
         GxWebStd.gx_hidden_field( context, "vTODAY", context.localUtil.DToC( Gx_date, 0, "/"));
         GxWebStd.gx_hidden_field( context, "gxhash_vTODAY", GetSecureSignedToken( "", Gx_date, context));
      }

      /// <summary>
      /// Renders grid 167 in the same order as RF0R2. Instead of a cursor loop, the rows come from
      /// a single call to E140R4.
      /// </summary>
      protected void RF0R4( )
      {
         initialize_formulas( ) ;
         clear_multi_value_controls();
         if ( isAjaxCallMode( ) )
         {
            GridsdtultcomsContainer.ClearRows();
         }
         wbStart = 167;
         nGXsfl_167_idx = 1;
         sGXsfl_167_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_167_idx), 4, 0), 4, "0");
         SubsflControlProps_1674( ) ;
         bGXsfl_167_Refreshing = true;
         GridsdtultcomsContainer.AddObjectProperty("GridName", "Gridsdtultcoms");
         GridsdtultcomsContainer.AddObjectProperty("CmpContext", "");
         GridsdtultcomsContainer.AddObjectProperty("InMasterPage", "false");
         GridsdtultcomsContainer.AddObjectProperty("Class", "FreeStyleGrid");
         GridsdtultcomsContainer.AddObjectProperty("Class", "FreeStyleGrid");
         GridsdtultcomsContainer.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
         GridsdtultcomsContainer.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
         GridsdtultcomsContainer.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGridsdtultcoms_Backcolorstyle), 1, 0, ".", "")));
         GridsdtultcomsContainer.PageSize = subGridsdtultcoms_fnc_Recordsperpage( );
         gxdyncontrolsrefreshing = true;
         fix_multi_value_controls();
         gxdyncontrolsrefreshing = false;
         if ( ! ( context.WillRedirect( ) || ( context.nUserReturn == 1 ) ) )
         {
            SubsflControlProps_1674( ) ;
            E140R4 ();
            wbEnd = 167;
            WB0R0( ) ;
         }
         bGXsfl_167_Refreshing = true;
      }

      protected void send_integrity_lvl_hashes0R4( )
      {
      }

      /// <summary>
      /// All eight paging functions for the two grids return -1, and RF0R2 and RF0R4 take their
      /// PageSize from the records-per-page functions.
      /// </summary>
      protected int subFsgridobj_fnc_Pagecount( )
      {
         return -1 ;
      }

      protected int subFsgridobj_fnc_Recordcount( )
      {
         return -1 ;
      }

      protected int subFsgridobj_fnc_Recordsperpage( )
      {
         return -1 ;
      }

      protected int subFsgridobj_fnc_Currentpage( )
      {
         return -1 ;
      }

      protected int subGridsdtultcoms_fnc_Pagecount( )
      {
         return -1 ;
      }

      protected int subGridsdtultcoms_fnc_Recordcount( )
      {
         return -1 ;
      }

      protected int subGridsdtultcoms_fnc_Recordsperpage( )
      {
         return -1 ;
      }

      protected int subGridsdtultcoms_fnc_Currentpage( )
      {
         return -1 ;
      }

      /// <summary>
      /// Sets the same formula values and disabled states as initialize_formulas, then loads both
      /// dropdowns. clear_multi_value_controls calls it on ajax requests.
      /// </summary>
      protected void before_start_formulas( )
      {
         AV47Pgmname = "AbordagemWeb";
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
         edtavCodcli_Enabled = 0;
         AssignProp("", false, edtavCodcli_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavCodcli_Enabled), 5, 0), true);
         edtavContatostelefone1_Enabled = 0;
         AssignProp("", false, edtavContatostelefone1_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavContatostelefone1_Enabled), 5, 0), true);
         edtavContatosendcompleto_Enabled = 0;
         AssignProp("", false, edtavContatosendcompleto_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavContatosendcompleto_Enabled), 5, 0), true);
         edtavSdtabordagem_contatosnome_Enabled = 0;
         AssignProp("", false, edtavSdtabordagem_contatosnome_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtabordagem_contatosnome_Enabled), 5, 0), true);
         edtavSdtabordagem_dias_Enabled = 0;
         AssignProp("", false, edtavSdtabordagem_dias_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtabordagem_dias_Enabled), 5, 0), true);
         edtavSdtultcom__ultcondata_Enabled = 0;
         AssignProp("", false, edtavSdtultcom__ultcondata_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtultcom__ultcondata_Enabled), 5, 0), !bGXsfl_167_Refreshing);
         edtavSdtultcom__ultconpessoa_Enabled = 0;
         AssignProp("", false, edtavSdtultcom__ultconpessoa_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtultcom__ultconpessoa_Enabled), 5, 0), !bGXsfl_167_Refreshing);
         edtavSdtultcom__ultconabordagem_Enabled = 0;
         AssignProp("", false, edtavSdtultcom__ultconabordagem_Internalname, "Enabled", StringUtil.LTrimStr( (decimal)(edtavSdtultcom__ultconabordagem_Enabled), 5, 0), !bGXsfl_167_Refreshing);
         // Runs after the formulas, so the dropdown items are loaded once the program name, date
         // and enabled states are set.
         GXVSDTABORDAGEM_TIPOABORDAGEM_html0R2( ) ;
         GXVSDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM_html0R2( ) ;
      }
   }

}
