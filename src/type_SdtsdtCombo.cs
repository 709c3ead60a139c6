using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// One choice of a combo: the code stored and the text shown.
   /// </summary>
   public class SdtsdtCombo_sdtComboItem : GxUserType
   {
      public SdtsdtCombo_sdtComboItem( )
      {
      }

      public SdtsdtCombo_sdtComboItem( IGxContext context )
      {
      }

      public string gxTpr_Codigo { get; set; } = "";
      public string gxTpr_Descricao { get; set; } = "";
   }

   /// <summary>
   /// One past approach of a contact (table ULTCON).
   /// </summary>
   public class SdtsdtUltCom_sdtUltComItem : GxUserType
   {
      public SdtsdtUltCom_sdtUltComItem( )
      {
      }

      public SdtsdtUltCom_sdtUltComItem( IGxContext context )
      {
      }

      public string gxTpr_Contatoscod { get; set; } = "";
      public DateTime gxTpr_Ultcondata { get; set; } = DateTime.MinValue;
      public string gxTpr_Ultconabordagem { get; set; } = "";
      public string gxTpr_Ultconpessoa { get; set; } = "";
      public string gxTpr_Ultconloja { get; set; } = "";
      public string gxTpr_Ultconcret { get; set; } = "";
   }

}
