/*
 * Describes one HTTP call: target host, port, protocol, timeout and base URL, the body, key/value
 * lists for headers and variables, file names, and nested authentication and proxy settings. All
 * collections and nested objects are created with the object, so callers such as headeradd can add
 * to them at once.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// The description of one HTTP call that servicoshttpweb runs.
   /// </summary>
   public class SdtservicesSdt : GxUserType
   {
      public SdtservicesSdt( )
      {
      }

      public SdtservicesSdt( IGxContext context )
      {
      }

      public string gxTpr_Host { get; set; } = "";
      public int gxTpr_Port { get; set; }
      public short gxTpr_Protocol { get; set; }
      public short gxTpr_Timeout { get; set; }
      public string gxTpr_Baseurl { get; set; } = "";
      public string gxTpr_Body { get; set; } = "";
      /// <summary>
      /// Headers and Variables use the same SdtservicesProperties key/value items, and headeradd
      /// appends to this kind of list.
      /// </summary>
      public GXBaseCollection<SdtservicesProperties> gxTpr_Headers { get; set; } = new GXBaseCollection<SdtservicesProperties>();
      public GxSimpleCollection<string> gxTpr_Files { get; set; } = new GxSimpleCollection<string>();
      public GXBaseCollection<SdtservicesProperties> gxTpr_Variables { get; set; } = new GXBaseCollection<SdtservicesProperties>();
      /// <summary>
      /// The proxy below has its own Authentication instance, separate from this one, so the two
      /// can hold different credentials.
      /// </summary>
      public SdtservicesSdt_Authentication gxTpr_Authentication { get; set; } = new SdtservicesSdt_Authentication();
      public SdtservicesSdt_Proxy gxTpr_Proxy { get; set; } = new SdtservicesSdt_Proxy();
   }

   public class SdtservicesSdt_Authentication : GxUserType
   {
      public short gxTpr_Type { get; set; }
      public string gxTpr_Realm { get; set; } = "";
      public string gxTpr_User { get; set; } = "";
      public string gxTpr_Password { get; set; } = "";
   }

   public class SdtservicesSdt_Proxy : GxUserType
   {
      public string gxTpr_Host { get; set; } = "";
      public int gxTpr_Port { get; set; }
      public SdtservicesSdt_Authentication gxTpr_Authentication { get; set; } = new SdtservicesSdt_Authentication();
   }

   /// <summary>
   /// A key/value pair used as an item in the Headers and Variables lists. Both parts start as
   /// empty strings.
   /// </summary>
   public class SdtservicesProperties : GxUserType
   {
      public SdtservicesProperties( )
      {
      }

      public SdtservicesProperties( IGxContext context )
      {
      }

      public string gxTpr_Key { get; set; } = "";
      public string gxTpr_Value { get; set; } = "";
   }

}
