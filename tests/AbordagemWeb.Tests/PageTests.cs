/*
 * Drives the abordagemweb page handler through Helpers.Request with a signed-in session for client
 * C1. A GET renders the contact, the combos and both approach grids. A POST carrying the
 * DOBTNSALVAR event validates the form, then either redisplays it with messages or sends the visit
 * to the ERP and redirects home.
 */
using System.Web;
using GeneXus.Programs;
using Xunit;

namespace AbordagemWeb.Tests
{
	public class PageTests
	{
		/// <summary>
		/// Holds URL-encoded form fields: date 01/12/2026, time 10:30, status 2. The approach text
		/// and next-visit date are left out, so each test appends its own.
		/// </summary>
		const string Filled = "SDTABORDAGEM_CONTATOSCOD=C1&SDTABORDAGEM_ABORDAGEMDATA=01%2F12%2F2026&SDTABORDAGEM_ABORDAGEMHORA=10%3A30&SDTABORDAGEM_DIAS=0"
			+ "&SDTABORDAGEM_ABORDAGEMPESSOA=Joana&SDTABORDAGEM_ABORDAGEMQTDEPNEUS=8&SDTABORDAGEM_TIPOABORDAGEM=1&SDTABORDAGEM_ABORDAGEMSTATUSABORDAGEM=2&_EventName=%27DOBTNSALVAR%27";

		[Fact]
		public void Start_ShowsTheContactTheCombosAndBothGrids( )
		{
			// The query string is just "C1", with no key, and the null body makes this a GET.
			string html = Helpers.Request(new abordagemweb(), Helpers.Session(), "C1", null, out HttpResponse response);
			Assert.Contains("<h1 id=\"FORM\">Cliente Um</h1>", html);
			Assert.Contains("name=\"vCODCLI\" value=\"C1-02\"", html);
			Assert.Contains("(11) 5555-0101", html);
			Assert.Contains("Rua das Flores ,45", html);
			Assert.Contains("<option value=\"3\">Contato realizado na Concession&#225;ria</option>", html);
			Assert.Contains("<option value=\"2\">Conclu&#237;da</option>", html);
			Assert.Contains("<option value=\"NI\">Nega Informar</option>", html);
			Assert.Contains("Levar cat&#225;logo de pneus agr&#237;colas", html);
			Assert.Contains("> Ofereceu Cons&#243;rcio</label>", html);
			Assert.Contains("> Ofereceu Seguro</label>", html);
			Assert.Contains("> Contato Produtivo</label>", html);
			// The IndexOf > 0 part checks that "primeira" is present, and the comparison checks
			// that it is listed before "segunda".
			Assert.True(html.IndexOf(">primeira<") < html.IndexOf(">segunda<") && html.IndexOf(">primeira<") > 0);
		}

		[Fact]
		public void Salvar_NamesTheMissingFieldsAndKeepsTheEnteredValues( )
		{
			// Both required fields are posted empty, so the page lists two messages. The status is
			// filled, so no status message appears.
			string html = Helpers.Request(new abordagemweb(), Helpers.Session(), "C1", Filled + "&SDTABORDAGEM_ABORDAGEM=&SDTABORDAGEM_ABORDAGEMDATAPROX=", out HttpResponse response);
			Assert.Contains("<li>Informe a abordagem</li>", html);
			Assert.Contains("<li>Informe a data da pr&#243;xima visita</li>", html);
			Assert.DoesNotContain("Informe o status", html);
			Assert.Contains("name=\"SDTABORDAGEM_ABORDAGEMPESSOA\" value=\"Joana\"", html);
			// The redisplayed form keeps the posted values, including status 2 as the selected
			// option.
			Assert.Contains("<option value=\"2\" selected>", html);
		}

		[Fact]
		public void Salvar_SendsTheVisitWithItsFlagsAndGoesHome( )
		{
			// The save posts to the ERP process, so it must be running.
			Helpers.StandIns();
			Helpers.Request(new abordagemweb(), Helpers.Session(), "C1", Filled + "&SDTABORDAGEM_ABORDAGEM=Pedido+PAGE01&SDTABORDAGEM_ABORDAGEMDATAPROX=20%2F12%2F2026&SDTABORDAGEM_ABORDAGEMCONTPRODUTIVO=true", out HttpResponse response);
			Assert.Equal("/wwpbaseobjects.home.aspx", response.RedirectLocation);
			var record = Helpers.Record(Helpers.ErpFile, r => (string)r["HISTORICOABORDAGEM"] == "Pedido PAGE01");
			Assert.Equal("C1", (string)record["CODCLI"]);
			// The checkbox posted as true is sent as "1". The consortium box is not posted at all
			// and is sent as "N".
			Assert.Equal("1", (string)record["CONTATOPRODUTIVO"]);
			Assert.Equal("N", (string)record["OFERECEUCONSORCIO"]);
			// A date of 01/12/2026 and a time of 10:30 become "01/12/26 10:30", with a two-digit
			// year.
			Assert.Equal("01/12/26 10:30", (string)record["DATACONTATO"]);
		}
	}
}
