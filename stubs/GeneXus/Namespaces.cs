// Stand-in for the GeneXus runtime: the namespaces that the generated files name in a `using`
// and that hold no type of this stand-in.
namespace GeneXus.Cache { }
namespace GeneXus.Data { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Metadata { }
namespace GeneXus.Cryptography { }
namespace GeneXus.Resources { }
namespace GeneXus.Reorg { }
namespace GeneXus.Preferences { }
namespace GeneXus.Search { }
namespace GeneXus.Web { }
namespace GeneXus.WebServices { }
namespace GeneXus.Storage { }
namespace GeneXus.XML { }
namespace GeneXus.Html { }
namespace GeneXus.Db { }
namespace GeneXus.Http.Server { }
namespace GeneXus.WebControls { }
