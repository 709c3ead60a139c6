/*
 * Posts JSON bodies to the procedures' _services HTTP handlers through Helpers.Request and parses
 * each reply as a JSON object. This checks that the REST path builds the same envelope, writes to
 * the caller's session, and sends only when that session is signed in.
 */
using GeneXus.Programs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AbordagemWeb.Tests
{
	public class RestTests
	{
		/// <summary>
		/// Only the time part of AbordagemHora matters: 08:05 here, paired with date 2026-12-01.
		/// </summary>
		const string Visit = "{\"ContatosCod\":\"REST01\",\"Loja\":\"01\",\"Abordagem\":\"Visita REST01\",\"AbordagemData\":\"2026-12-01\",\"AbordagemHora\":\"0001-01-01T08:05:00\",\"AbordagemOfeSeguro\":true,\"AbordagemStatusAbordagem\":\"1\"}";

		static JObject Post( System.Web.IHttpHandler service, System.Web.SessionState.HttpSessionStateContainer session, string body )
		{
			// Empty query string; the JSON body makes it a POST with that content type.
			return JObject.Parse(Helpers.Request(service, session, "", body, out System.Web.HttpResponse response, "application/json"));
		}

		[Fact]
		public void BodyAbordagemWeb_ReturnsTheEnvelopeForThePostedSessionAndVisit( )
		{
			// The credentials come from the posted sdtSessao, not the ASP.NET session, and "&" in
			// the user id is escaped.
			string body = (string)Post(new bodyabordagemweb_services(), Helpers.Session(), "{\"sdtSessao\":{\"UserId\":\"u&1\",\"Password\":\"p\"},\"sdtAbordagem\":" + Visit + "}")["body"];
			Assert.Contains("<ns:_CUSERID>u&amp;1</ns:_CUSERID>", body);
			Assert.Contains("<ns:CODCLI>REST01</ns:CODCLI>", body);
			Assert.Contains("<ns:DATACONTATO>01/12/26 08:05</ns:DATACONTATO>", body);
			Assert.Contains("<ns:OFERECEUSEGURO>S</ns:OFERECEUSEGURO>", body);
		}

		[Fact]
		public void SetAbordagensWeb_StoresThePostedListInTheCallersSession( )
		{
			var session = Helpers.Session();
			// The service answers with an empty JSON object and writes the list into the very
			// session container it was given.
			Assert.Equal("{}", Post(new setabordagensweb_services(), session, "{\"sdtAbordagens\":[{\"ContatosCod\":\"A1\"},{\"ContatosCod\":\"B2\"}]}").ToString(Newtonsoft.Json.Formatting.None));
			var stored = JArray.Parse((string)((System.Web.SessionState.IHttpSessionState)session)["acevabd.01"]);
			Assert.Equal("B2", (string)stored[1]["Contatoscod"]);
		}

		[Fact]
		public void AbordagemServiceWeb_SendsForASignedInSessionOnly( )
		{
			Helpers.StandIns();
			// A signed-in session sends the visit and reports no error. A session without the
			// sign-in value reports an error.
			Assert.False((bool)Post(new abordagemserviceweb_services(), Helpers.Session(), "{\"sdtAbordagem\":" + Visit + "}")["isError"]);
			Assert.Equal("Visita REST01", (string)Helpers.Record(Helpers.ErpFile, r => (string)r["CODCLI"] == "REST01")["HISTORICOABORDAGEM"]);
			Assert.True((bool)Post(new abordagemserviceweb_services(), Helpers.Session(user: null), "{\"sdtAbordagem\":" + Visit + "}")["isError"]);
		}
	}
}
