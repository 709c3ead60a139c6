/*
 * Holds the signed-in user's data, which getsessaoweb restores from JSON. Also provides a wrapper
 * that exposes the same four fields under fixed serialized names, reading and writing straight
 * through to the wrapped object.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// The signed-in user: the ERP credentials and the company/branch whose Config row applies.
   /// </summary>
   public class SdtsdtSessao : GxUserType
   {
      public SdtsdtSessao( )
      {
      }

      public SdtsdtSessao( IGxContext context )
      {
      }

      /// <summary>
      /// formatatexto trims this value and puts it first in the visit text.
      /// </summary>
      public string gxTpr_User { get; set; } = "";
      public string gxTpr_Userid { get; set; } = "";
      /// <summary>
      /// The password is held as a plain string, and the wrapper below serializes it under the name
      /// Password.
      /// </summary>
      public string gxTpr_Password { get; set; } = "";
      /// <summary>
      /// dpconfig passes this value to dpconfigweb, which binds it as a Char parameter of length
      /// 10.
      /// </summary>
      public string gxTpr_Empresafilialcod { get; set; } = "";
   }

   /// <summary>
   /// The data contract name and namespace set how this type is named when it is serialized.
   /// </summary>
   [DataContract(Name = "sdtSessao", Namespace = "AcevAppU8")]
   public class SdtsdtSessao_RESTInterface
   {
      public SdtsdtSessao_RESTInterface( ) : this( new SdtsdtSessao())
      {
      }

      /// <summary>
      /// The given session is wrapped by reference, not copied.
      /// </summary>
      public SdtsdtSessao_RESTInterface( SdtsdtSessao psdt )
      {
         sdt = psdt;
      }

      public SdtsdtSessao sdt { get; }

      [DataMember(Name = "User", Order = 0)]
      public string gxTpr_User { get => sdt.gxTpr_User; set => sdt.gxTpr_User = value; }
      [DataMember(Name = "UserId", Order = 1)]
      public string gxTpr_Userid { get => sdt.gxTpr_Userid; set => sdt.gxTpr_Userid = value; }
      [DataMember(Name = "Password", Order = 2)]
      public string gxTpr_Password { get => sdt.gxTpr_Password; set => sdt.gxTpr_Password = value; }
      [DataMember(Name = "EmpresaFilialCod", Order = 3)]
      public string gxTpr_Empresafilialcod { get => sdt.gxTpr_Empresafilialcod; set => sdt.gxTpr_Empresafilialcod = value; }
   }

}
