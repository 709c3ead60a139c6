/*
 * Holds one company/branch's settings, which dpconfigweb fills from a Config row. Also holds a
 * mobile configuration whose only value is a server protocol, kept in a nested Server object.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// One company/branch's configuration: the ERP web service's address and the chat webhook id.
   /// </summary>
   public class SdtsdtConfig : GxUserType
   {
      public SdtsdtConfig( )
      {
      }

      public SdtsdtConfig( IGxContext context )
      {
      }

      /// <summary>
      /// ConfigEmpresa and ConfigTimeout are shorts, so dpconfigweb casts the database ints to
      /// short for them.
      /// </summary>
      public short gxTpr_Configempresa { get; set; }
      public string gxTpr_Confighost { get; set; } = "";
      /// <summary>
      /// The port is an int and is copied from its column without a cast.
      /// </summary>
      public int gxTpr_Configport { get; set; }
      public string gxTpr_Configbaseu { get; set; } = "";
      public short gxTpr_Configtimeout { get; set; }
      public string gxTpr_Configtelegramid { get; set; } = "";
   }

   public class SdtsdtConfiguracaoMobile : GxUserType
   {
      public SdtsdtConfiguracaoMobile( )
      {
      }

      public SdtsdtConfiguracaoMobile( IGxContext context )
      {
      }

      /// <summary>
      /// The Server object is created eagerly, so dpconfiguracaomobile can set its protocol without
      /// checking for null.
      /// </summary>
      public SdtsdtConfiguracaoMobile_Server gxTpr_Server { get; set; } = new SdtsdtConfiguracaoMobile_Server();
   }

   public class SdtsdtConfiguracaoMobile_Server : GxUserType
   {
      /// <summary>
      /// 0 http, 1 https.
      /// </summary>
      public short gxTpr_Protocol { get; set; }
   }

}
