/*
 * Builds the markup for one row of a grid listing past contacts (date, contact name and approach
 * text) and prepares the form's combo boxes and check boxes. sendrow_1674 picks the row's CSS
 * class and background color from the grid's back-color style. It emits nested layout divs, labels
 * and input columns bound to item AV40GXV17 of AV15sdtUltCom, then adds the row to the container
 * and advances the row index. The counters nGXsfl_167_idx and sGXsfl_167_idx are shared across
 * calls, so each call handles the next row. init_web_controls names the form controls, fills the
 * month combo and brings AV7sdtAbordagem's stored month into line with that list.
 */
using System;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Html;
using GeneXus.Utils;
using GeneXus.Http;
using System.Security;
using GeneXus.Db;
using GeneXus.Procedure;
using GeneXus.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.SessionState;
namespace GeneXus.Programs {
   public partial class abordagemweb : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {

      /// <summary>
      /// Appends a single grid row for the current index, then moves the index on so the next call
      /// builds the following row.
      /// </summary>
      protected void sendrow_1674( )
      {
         // Called here and again at the end, so control properties follow the index both before
         // and after it advances.
         SubsflControlProps_1674( ) ;
         WB0R0( ) ;
         // Columns added below collect in this row object, which joins the container only at the
         // AddRow call near the end.
         GridsdtultcomsRow = GXWebRow.GetNew(context,GridsdtultcomsContainer);
         // Style 0 sets no color, 1 a uniform color, 2 a fixed color, 3 alternates by index. Any
         // other value leaves backstyle, backcolor and lines class as they were after the previous
         // row.
         if ( subGridsdtultcoms_Backcolorstyle == 0 )
         {
            subGridsdtultcoms_Backstyle = 0 ;
            // With an empty grid class, Linesclass keeps whatever value it already had.
            if ( StringUtil.StrCmp(subGridsdtultcoms_Class, "") != 0 )
            {
               subGridsdtultcoms_Linesclass = subGridsdtultcoms_Class+"Odd" ;
            }
         }
         else
         {
            if ( subGridsdtultcoms_Backcolorstyle == 1 )
            {
               subGridsdtultcoms_Backstyle = 0 ;
               // Uniform style copies the grid-wide color onto each row.
               subGridsdtultcoms_Backcolor = subGridsdtultcoms_Allbackcolor ;
               if ( StringUtil.StrCmp(subGridsdtultcoms_Class, "") != 0 )
               {
                  subGridsdtultcoms_Linesclass = subGridsdtultcoms_Class+"Uniform" ;
               }
            }
            else
            {
               if ( subGridsdtultcoms_Backcolorstyle == 2 )
               {
                  subGridsdtultcoms_Backstyle = 1 ;
                  if ( StringUtil.StrCmp(subGridsdtultcoms_Class, "") != 0 )
                  {
                     subGridsdtultcoms_Linesclass = subGridsdtultcoms_Class+"Odd" ;
                  }
                  subGridsdtultcoms_Backcolor = (int)(0xFFFFFF) ;
               }
               else
               {
                  if ( subGridsdtultcoms_Backcolorstyle == 3 )
                  {
                     subGridsdtultcoms_Backstyle = 1 ;
                     // Alternation uses the row index: index 2 is even and gets 0x0 with class
                     // suffix "Even", while index 3 gets 0xFFFFFF with suffix "Odd".
                     if ( ( nGXsfl_167_idx % 2 ) == 0 )
                     {
                        subGridsdtultcoms_Backcolor = (int)(0x0) ;
                        if ( StringUtil.StrCmp(subGridsdtultcoms_Class, "") != 0 )
                        {
                           subGridsdtultcoms_Linesclass = subGridsdtultcoms_Class+"Even" ;
                        }
                     }
                     else
                     {
                        subGridsdtultcoms_Backcolor = (int)(0xFFFFFF) ;
                        if ( StringUtil.StrCmp(subGridsdtultcoms_Class, "") != 0 )
                        {
                           subGridsdtultcoms_Linesclass = subGridsdtultcoms_Class+"Odd" ;
                        }
                     }
                  }
               }
            }
         }
         // In wrapped mode the opening tr is written straight to the response, with data-gxrow set
         // to the padded index, e.g. "0003".
         if ( GridsdtultcomsContainer.GetWrapped() == 1 )
         {
            context.WriteHtmlText( "<tr class=\""+subGridsdtultcoms_Linesclass+"\" style=\"\" data-gxrow=\""+sGXsfl_167_idx+"\">") ;
         }
         // Suffixing ids with "_" plus the padded index gives each row's elements distinct ids,
         // e.g. name_0003.
         GridsdtultcomsRow.AddColumnProperties("table", -1, isAjaxCallMode( ), new Object[] {(string)tblUnnamedtablefsgridsdtultcoms_Internalname+"_"+sGXsfl_167_idx,(short)1,"Table","","","","","","",(short)1,(short)2,"","","","px","px",""});
         GridsdtultcomsRow.AddColumnProperties("row", -1, isAjaxCallMode( ), new Object[] {"","",""});
         GridsdtultcomsRow.AddColumnProperties("cell", -1, isAjaxCallMode( ), new Object[] {"","",""});
         // Opens five divs: the outer container, the row, a half-width column, the form group and
         // the input column. Only three close after the date field, so the next half-width column
         // sits in the same row.
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {(string)divTabelaultabordagem_Internalname+"_"+sGXsfl_167_idx,(short)1,(short)0,"px",(short)0,"px","","left","top","","","div"});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","row","left","top","","","div"});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-xs-12 col-sm-6","left","top","","","div"});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","form-group gx-form-group ","left","top"," data-gx-for=\""+edtavSdtultcom__ultcondata_Internalname+"\"","","div"});
         GridsdtultcomsRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {(string)edtavSdtultcom__ultcondata_Internalname,"Data","col-sm-3 AttributeFLLabel",(short)1,(bool)true,""});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-sm-9 gx-attribute","left","top","","","div"});
         ROClassString = "AttributeFL" ;
         // The date is formatted with the "99/99/9999" picture and passed as both value and
         // display text. AV40GXV17 must point at a valid item of AV15sdtUltCom for this row; it is
         // not set in this method.
         GridsdtultcomsRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavSdtultcom__ultcondata_Internalname,context.localUtil.Format(((SdtsdtUltCom_sdtUltComItem)AV15sdtUltCom.Item(AV40GXV17)).gxTpr_Ultcondata, "99/99/9999"),context.localUtil.Format( ((SdtsdtUltCom_sdtUltComItem)AV15sdtUltCom.Item(AV40GXV17)).gxTpr_Ultcondata, "99/99/9999"),"","'',false,''","","","","",edtavSdtultcom__ultcondata_Jsonclick,(short)0,"AttributeFL","",ROClassString,"","",(short)1,edtavSdtultcom__ultcondata_Enabled,(short)0,"text","",(short)10,"chr",(short)1,"row",(short)10,(short)0,(short)0,(short)167,(short)1,(short)-1,(short)0,(bool)true,"","right",(bool)false,""});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-xs-12 col-sm-6","left","top","","","div"});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","form-group gx-form-group ","left","top"," data-gx-for=\""+edtavSdtultcom__ultconpessoa_Internalname+"\"","","div"});
         GridsdtultcomsRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {(string)edtavSdtultcom__ultconpessoa_Internalname,"Contato","col-sm-3 AttributeFLLabel",(short)1,(bool)true,""});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-sm-9 gx-attribute","left","top","","","div"});
         ROClassString = "AttributeFL" ;
         // The contact name is right-trimmed before display. Its 60 length arguments mirror the 10
         // used for the date field.
         GridsdtultcomsRow.AddColumnProperties("edit", 1, isAjaxCallMode( ), new Object[] {(string)edtavSdtultcom__ultconpessoa_Internalname,StringUtil.RTrim( ((SdtsdtUltCom_sdtUltComItem)AV15sdtUltCom.Item(AV40GXV17)).gxTpr_Ultconpessoa),"","","'',false,''","","","","",edtavSdtultcom__ultconpessoa_Jsonclick,(short)0,"AttributeFL","",ROClassString,"","",(short)1,edtavSdtultcom__ultconpessoa_Enabled,(short)0,"text","",(short)60,"chr",(short)1,"row",(short)60,(short)0,(short)0,(short)167,(short)1,(short)-1,(short)-1,(bool)true,"","left",(bool)true,""});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // The fourth div_end here closes the row div opened for the two half-width columns.
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // A second row holds the full-width (col-xs-12) approach text field.
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","row","left","top","","","div"});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-xs-12","left","top","","","div"});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","form-group gx-form-group ","left","top"," data-gx-for=\""+edtavSdtultcom__ultconabordagem_Internalname+"\"","","div"});
         GridsdtultcomsRow.AddColumnProperties("html_label", -1, isAjaxCallMode( ), new Object[] {(string)edtavSdtultcom__ultconabordagem_Internalname,"Abordagem","col-sm-3 AttributeFLLabel",(short)1,(bool)true,""});
         GridsdtultcomsRow.AddColumnProperties("div_start", -1, isAjaxCallMode( ), new Object[] {"",(short)1,(short)0,"px",(short)0,"px","col-sm-9 gx-attribute","left","top","","","div"});
         ClassString = "AttributeFL" ;
         StyleString = "" ;
         ClassString = "AttributeFL" ;
         StyleString = "" ;
         // The approach text goes into a textarea without trimming, unlike the contact name above.
         GridsdtultcomsRow.AddColumnProperties("html_textarea", 1, isAjaxCallMode( ), new Object[] {(string)edtavSdtultcom__ultconabordagem_Internalname,((SdtsdtUltCom_sdtUltComItem)AV15sdtUltCom.Item(AV40GXV17)).gxTpr_Ultconabordagem,"","",(short)0,(short)1,edtavSdtultcom__ultconabordagem_Enabled,(short)0,(short)80,"chr",(short)10,"row",StyleString,ClassString,"","","1000",(short)-1,(short)0,"","",(short)-1,(bool)true,"","'',false,''",(short)0});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // This last div_end closes the outer container div, so the twelve div_start and twelve
         // div_end calls balance.
         GridsdtultcomsRow.AddColumnProperties("div_end", -1, isAjaxCallMode( ), new Object[] {"left","top","div"});
         // Closes cell, row and table, innermost first, only in wrapped mode, pairing with the tr
         // written at the start.
         if ( GridsdtultcomsContainer.GetWrapped() == 1 )
         {
            GridsdtultcomsContainer.CloseTag("cell");
         }
         if ( GridsdtultcomsContainer.GetWrapped() == 1 )
         {
            GridsdtultcomsContainer.CloseTag("row");
         }
         if ( GridsdtultcomsContainer.GetWrapped() == 1 )
         {
            GridsdtultcomsContainer.CloseTag("table");
         }
         // Runs before the index advances, so it still refers to the row just built.
         send_integrity_lvl_hashes0R4( ) ;
         GridsdtultcomsContainer.AddRow(GridsdtultcomsRow);
         // On the last page, once the next index would exceed the records per page, it wraps to 1.
         // With 10 per page and index 10, the last page gives 1, any other page gives 11.
         nGXsfl_167_idx = ((subGridsdtultcoms_Islastpage==1)&&(nGXsfl_167_idx+1>subGridsdtultcoms_fnc_Recordsperpage( )) ? 1 : nGXsfl_167_idx+1) ;
         // Pads the index to four digits for id suffixes, e.g. 7 becomes "0007".
         sGXsfl_167_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_167_idx), 4, 0), 4, "0") ;
         SubsflControlProps_1674( ) ;
         /* End function sendrow_1674 */
      }

      /// <summary>
      /// Sets control names, clears WebTags and captions, and fills fixed option lists. The
      /// approach-type and status combos get only a name and tags, with no items added here.
      /// </summary>
      protected void init_web_controls( )
      {
         dynavSdtabordagem_tipoabordagem.Name = "SDTABORDAGEM_TIPOABORDAGEM" ;
         dynavSdtabordagem_tipoabordagem.WebTags = "" ;
         chkavSdtabordagem_abordagemofeconsorcio.Name = "SDTABORDAGEM_ABORDAGEMOFECONSORCIO" ;
         chkavSdtabordagem_abordagemofeconsorcio.WebTags = "" ;
         chkavSdtabordagem_abordagemofeconsorcio.Caption = "" ;
         // Pushes the blank caption to the client-side TitleCaption property, so the page shows
         // the same empty label.
         AssignProp("", false, chkavSdtabordagem_abordagemofeconsorcio_Internalname, "TitleCaption", chkavSdtabordagem_abordagemofeconsorcio.Caption, true);
         // Each check box uses the string "false" as its checked value.
         chkavSdtabordagem_abordagemofeconsorcio.CheckedValue = "false" ;
         chkavSdtabordagem_abordagemofeseguro.Name = "SDTABORDAGEM_ABORDAGEMOFESEGURO" ;
         chkavSdtabordagem_abordagemofeseguro.WebTags = "" ;
         chkavSdtabordagem_abordagemofeseguro.Caption = "" ;
         AssignProp("", false, chkavSdtabordagem_abordagemofeseguro_Internalname, "TitleCaption", chkavSdtabordagem_abordagemofeseguro.Caption, true);
         chkavSdtabordagem_abordagemofeseguro.CheckedValue = "false" ;
         chkavSdtabordagem_abordagemcontprodutivo.Name = "SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO" ;
         chkavSdtabordagem_abordagemcontprodutivo.WebTags = "" ;
         chkavSdtabordagem_abordagemcontprodutivo.Caption = "" ;
         AssignProp("", false, chkavSdtabordagem_abordagemcontprodutivo_Internalname, "TitleCaption", chkavSdtabordagem_abordagemcontprodutivo.Caption, true);
         chkavSdtabordagem_abordagemcontprodutivo.CheckedValue = "false" ;
         cmbavSdtabordagem_abordagemmesseguro.Name = "SDTABORDAGEM_ABORDAGEMMESSEGURO" ;
         cmbavSdtabordagem_abordagemmesseguro.WebTags = "" ;
         // Fifteen options: an empty value shown as "(Selecione)", months "01" to "12", then "NT"
         // and "NI".
         cmbavSdtabordagem_abordagemmesseguro.addItem("", "(Selecione)", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("01", "01", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("02", "02", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("03", "03", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("04", "04", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("05", "05", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("06", "06", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("07", "07", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("08", "08", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("09", "09", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("10", "10", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("11", "11", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("12", "12", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("NT", "Não Tem", 0);
         cmbavSdtabordagem_abordagemmesseguro.addItem("NI", "Nega Informar", 0);
         // Always true here, since items were just added. The stored month passes through
         // getValidValue so it agrees with the list built above.
         if ( cmbavSdtabordagem_abordagemmesseguro.ItemCount > 0 )
         {
            AV7sdtAbordagem.gxTpr_Abordagemmesseguro = cmbavSdtabordagem_abordagemmesseguro.getValidValue(AV7sdtAbordagem.gxTpr_Abordagemmesseguro);
         }
         dynavSdtabordagem_abordagemstatusabordagem.Name = "SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM" ;
         dynavSdtabordagem_abordagemstatusabordagem.WebTags = "" ;
      }

   }

}
