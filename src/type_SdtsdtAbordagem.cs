/*
 * Holds the data of one visit as plain properties, and provides a wrapper that exposes the same
 * fields under fixed serialized names and order. The wrapper stores nothing of its own: every
 * property reads from and writes to the wrapped SdtsdtAbordagem, so changes made through either
 * object are seen by the other.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// One visit (abordagem) to a client, as the page fills it and the ERP receives it.
   /// </summary>
   public class SdtsdtAbordagem : GxUserType
   {
      /// <summary>
      /// Neither constructor reads an argument, so both give the same empty visit.
      /// </summary>
      public SdtsdtAbordagem( )
      {
      }

      public SdtsdtAbordagem( IGxContext context )
      {
      }

      /// <summary>
      /// Every string starts as an empty string rather than null.
      /// </summary>
      public string gxTpr_Contatoscod { get; set; } = "";
      public string gxTpr_Contatosnome { get; set; } = "";
      public string gxTpr_Loja { get; set; } = "";
      public string gxTpr_Abordagem { get; set; } = "";
      /// <summary>
      /// DateTime.MinValue marks a date or time that has not been set.
      /// </summary>
      public DateTime gxTpr_Abordagemdata { get; set; } = DateTime.MinValue;
      /// <summary>
      /// formatatexto prints only the time part of this value, with the 99:99 picture, and prints
      /// the date from AbordagemData separately.
      /// </summary>
      public DateTime gxTpr_Abordagemhora { get; set; } = DateTime.MinValue;
      /// <summary>
      /// This combined date and time is a separate field, and no code shown here builds it from
      /// AbordagemData and AbordagemHora.
      /// </summary>
      public DateTime gxTpr_Abordagemdatahora { get; set; } = DateTime.MinValue;
      public DateTime gxTpr_Abordagemdataprox { get; set; } = DateTime.MinValue;
      /// <summary>
      /// The number type and the three flags below start at 0 and false, because these properties
      /// have no initializer.
      /// </summary>
      public int gxTpr_Dias { get; set; }
      public string gxTpr_Tipoabordagem { get; set; } = "";
      public string gxTpr_Abordagemobjproxvis { get; set; } = "";
      public string gxTpr_Abordagempessoa { get; set; } = "";
      public bool gxTpr_Abordagemofeconsorcio { get; set; }
      public bool gxTpr_Abordagemofeseguro { get; set; }
      public bool gxTpr_Abordagemcontprodutivo { get; set; }
      public string gxTpr_Abordagemmesseguro { get; set; } = "";
      public string gxTpr_Abordagemnomeseg { get; set; } = "";
      /// <summary>
      /// A short limits the count to the range -32768 to 32767.
      /// </summary>
      public short gxTpr_Abordagemqtdepneus { get; set; }
      public string gxTpr_Abordagemstatusabordagem { get; set; } = "";
   }

   /// <summary>
   /// The data contract name and namespace set how this type is named when it is serialized.
   /// </summary>
   [DataContract(Name = "sdtAbordagem", Namespace = "AcevAppU8")]
   public class SdtsdtAbordagem_RESTInterface : IGxGenericCollectionItem
   {
      /// <summary>
      /// The parameterless constructor wraps a new, empty visit, so every property starts from the
      /// defaults above.
      /// </summary>
      public SdtsdtAbordagem_RESTInterface( ) : this( new SdtsdtAbordagem())
      {
      }

      /// <summary>
      /// The given visit is wrapped by reference, not copied.
      /// </summary>
      public SdtsdtAbordagem_RESTInterface( SdtsdtAbordagem psdt )
      {
         sdt = psdt;
      }

      public SdtsdtAbordagem sdt { get; }

      /// <summary>
      /// The same object is exposed as object for IGxGenericCollectionItem.
      /// </summary>
      public object Sdt => sdt;

      /// <summary>
      /// Each DataMember gives the serialized name, which can differ from the property name in
      /// case, and an Order value. Orders run from 0 to 18, so the members are written in this
      /// fixed sequence.
      /// </summary>
      [DataMember(Name = "ContatosCod", Order = 0)]
      public string gxTpr_Contatoscod { get => sdt.gxTpr_Contatoscod; set => sdt.gxTpr_Contatoscod = value; }
      [DataMember(Name = "ContatosNome", Order = 1)]
      public string gxTpr_Contatosnome { get => sdt.gxTpr_Contatosnome; set => sdt.gxTpr_Contatosnome = value; }
      [DataMember(Name = "Loja", Order = 2)]
      public string gxTpr_Loja { get => sdt.gxTpr_Loja; set => sdt.gxTpr_Loja = value; }
      [DataMember(Name = "Abordagem", Order = 3)]
      public string gxTpr_Abordagem { get => sdt.gxTpr_Abordagem; set => sdt.gxTpr_Abordagem = value; }
      [DataMember(Name = "AbordagemData", Order = 4)]
      public DateTime gxTpr_Abordagemdata { get => sdt.gxTpr_Abordagemdata; set => sdt.gxTpr_Abordagemdata = value; }
      [DataMember(Name = "AbordagemHora", Order = 5)]
      public DateTime gxTpr_Abordagemhora { get => sdt.gxTpr_Abordagemhora; set => sdt.gxTpr_Abordagemhora = value; }
      [DataMember(Name = "AbordagemDataHora", Order = 6)]
      public DateTime gxTpr_Abordagemdatahora { get => sdt.gxTpr_Abordagemdatahora; set => sdt.gxTpr_Abordagemdatahora = value; }
      [DataMember(Name = "AbordagemDataProx", Order = 7)]
      public DateTime gxTpr_Abordagemdataprox { get => sdt.gxTpr_Abordagemdataprox; set => sdt.gxTpr_Abordagemdataprox = value; }
      [DataMember(Name = "Dias", Order = 8)]
      public int gxTpr_Dias { get => sdt.gxTpr_Dias; set => sdt.gxTpr_Dias = value; }
      [DataMember(Name = "TipoAbordagem", Order = 9)]
      public string gxTpr_Tipoabordagem { get => sdt.gxTpr_Tipoabordagem; set => sdt.gxTpr_Tipoabordagem = value; }
      [DataMember(Name = "AbordagemObjProxVis", Order = 10)]
      public string gxTpr_Abordagemobjproxvis { get => sdt.gxTpr_Abordagemobjproxvis; set => sdt.gxTpr_Abordagemobjproxvis = value; }
      [DataMember(Name = "AbordagemPessoa", Order = 11)]
      public string gxTpr_Abordagempessoa { get => sdt.gxTpr_Abordagempessoa; set => sdt.gxTpr_Abordagempessoa = value; }
      [DataMember(Name = "AbordagemOfeConsorcio", Order = 12)]
      public bool gxTpr_Abordagemofeconsorcio { get => sdt.gxTpr_Abordagemofeconsorcio; set => sdt.gxTpr_Abordagemofeconsorcio = value; }
      [DataMember(Name = "AbordagemOfeSeguro", Order = 13)]
      public bool gxTpr_Abordagemofeseguro { get => sdt.gxTpr_Abordagemofeseguro; set => sdt.gxTpr_Abordagemofeseguro = value; }
      [DataMember(Name = "AbordagemContProdutivo", Order = 14)]
      public bool gxTpr_Abordagemcontprodutivo { get => sdt.gxTpr_Abordagemcontprodutivo; set => sdt.gxTpr_Abordagemcontprodutivo = value; }
      [DataMember(Name = "AbordagemMesSeguro", Order = 15)]
      public string gxTpr_Abordagemmesseguro { get => sdt.gxTpr_Abordagemmesseguro; set => sdt.gxTpr_Abordagemmesseguro = value; }
      [DataMember(Name = "AbordagemNomeSeg", Order = 16)]
      public string gxTpr_Abordagemnomeseg { get => sdt.gxTpr_Abordagemnomeseg; set => sdt.gxTpr_Abordagemnomeseg = value; }
      [DataMember(Name = "AbordagemQtdePneus", Order = 17)]
      public short gxTpr_Abordagemqtdepneus { get => sdt.gxTpr_Abordagemqtdepneus; set => sdt.gxTpr_Abordagemqtdepneus = value; }
      /// <summary>
      /// The last member, with Order 18, is the status that formatatexto puts into the visit text.
      /// </summary>
      [DataMember(Name = "AbordagemStatusAbordagem", Order = 18)]
      public string gxTpr_Abordagemstatusabordagem { get => sdt.gxTpr_Abordagemstatusabordagem; set => sdt.gxTpr_Abordagemstatusabordagem = value; }
   }

}
