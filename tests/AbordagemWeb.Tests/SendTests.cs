/*
 * Runs the sending procedures end to end against the ERP and relay processes and against
 * HttpListener servers on ports 18093 and 18094. abordagemserviceweb stores the visit at the ERP
 * and then posts a chat text to the relay once. A blank user, a wrong password or an unknown
 * company ends in an error and no chat text. servicoshttpweb reports each failure as a single
 * CSR-01 message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace AbordagemWeb.Tests
{
	public class SendTests
	{
		/// <summary>
		/// Builds a complete visit for the given client code with a fixed date and time, status 2
		/// and the insurance flag set.
		/// </summary>
		static SdtsdtAbordagem Visit( string client )
		{
			return new SdtsdtAbordagem
			{
				gxTpr_Contatoscod = client, gxTpr_Loja = "01", gxTpr_Contatosnome = "Cliente Teste", gxTpr_Abordagem = "Visita de teste",
				gxTpr_Abordagemdata = new DateTime(2026, 12, 1), gxTpr_Abordagemhora = DateTimeUtil.ResetDate(new DateTime(2000, 1, 1, 9, 15, 0)),
				gxTpr_Abordagemdataprox = new DateTime(2026, 12, 20), gxTpr_Tipoabordagem = "1", gxTpr_Abordagemstatusabordagem = "2",
				gxTpr_Abordagemqtdepneus = 4, gxTpr_Abordagemofeseguro = true,
			};
		}

		[Fact]
		public void AbordagemServiceWeb_StoresTheVisitAtTheErpAndSendsTheChatText( )
		{
			Helpers.StandIns();
			var context = Helpers.SignedIn("T1");
			var visit = Visit("SEND01");
			// Quotes, a percent sign and a newline must reach the ERP unchanged and also end the
			// chat text.
			visit.gxTpr_Abordagem = "Visita \"de\" teste, 50%1\nsegunda linha";
			new abordagemserviceweb(context).execute(visit, out bool isError);
			Assert.False(isError);
			Assert.Contains("Abordagem Gravada com sucesso.", context.GX_msglist);
			var record = Helpers.Record(Helpers.ErpFile, r => (string)r["CODCLI"] == "SEND01");
			Assert.Equal(visit.gxTpr_Abordagem, (string)record["HISTORICOABORDAGEM"]);
			Assert.Equal("01/12/26 09:15", (string)record["DATACONTATO"]);
			Assert.Equal("S", (string)record["OFERECEUSEGURO"]);
			Assert.Equal("2", (string)record["STATUSDAABORDAGEM"]);
			Assert.Equal("vendedor", (string)record["USUARIO"]);
			var chat = Helpers.Record(Helpers.RelayFile, r => ((string)r["text"]).Contains("SEND01"));
			Assert.Equal("t1", (string)chat["id"]);
			Assert.EndsWith(": " + visit.gxTpr_Abordagem, (string)chat["text"]);
			// Waits a second so a late duplicate would show, then requires exactly one relay line
			// for this client.
			Thread.Sleep(1000);
			Assert.Single(File.ReadAllLines(Helpers.RelayFile), line => line.Contains("SEND01"));
		}

		[Fact]
		public void AbordagemServiceWeb_RefusesABlankUserWithoutARequest( )
		{
			Helpers.StandIns();
			// A blank user stops the procedure before any request, leaving only its single
			// message.
			var context = Helpers.SignedIn("T1", user: "");
			new abordagemserviceweb(context).execute(Visit("BLANK01"), out bool isError);
			Assert.True(isError);
			Assert.Equal(new[] { "Informe o usuário." }, context.GX_msglist);
			Assert.DoesNotContain("BLANK01", File.ReadAllText(Helpers.ErpFile));
		}

		[Theory]
		[InlineData("T1", "errada")]
		[InlineData("TU", "segredo")]
		public void AbordagemServiceWeb_ReportsAnErrorWhenTheErpRefusesOrDoesNotKnowTheCommand( string empresa, string password )
		{
			Helpers.StandIns();
			var context = Helpers.SignedIn(empresa, password: password);
			new abordagemserviceweb(context).execute(Visit("REFUSED01"), out bool isError);
			Assert.True(isError);
			Assert.DoesNotContain("Abordagem Gravada com sucesso.", context.GX_msglist);
			// The access-error message is expected for T1 only, and in neither case is a chat text
			// sent.
			Assert.Equal(empresa == "T1", context.GX_msglist.Contains("Erro de acesso ao webservice."));
			Thread.Sleep(1000);
			Assert.DoesNotContain("REFUSED01", File.ReadAllText(Helpers.RelayFile));
		}

		static SdtservicesSdt Services( string host, int port, string baseurl )
		{
			// Timeout 5 keeps a failed call short; the last test lowers it to 1.
			return new SdtservicesSdt { gxTpr_Host = host, gxTpr_Port = port, gxTpr_Baseurl = baseurl, gxTpr_Timeout = 5 };
		}

		static SdtMessages_Message Run( SdtservicesSdt services, string url, out string result )
		{
			// The messages collection may hold at most one entry, and null from this helper means
			// success.
			new servicoshttpweb(new GxContext()).execute(services, "POST", url, out result, out GXBaseCollection<SdtMessages_Message> messages);
			Assert.True(messages.Count <= 1);
			return messages.Count == 0 ? null : messages.Item(1);
		}

		[Fact]
		public void ServicosHttpWeb_ReportsAMissingHostAnErrorStatusAndAnUnreachablePort( )
		{
			Helpers.StandIns();
			// An empty host gives the "configuration not found" message and an empty result,
			// without a request.
			var m = Run(Services("", 18092, "webhook/"), "x", out string result);
			Assert.Equal("CSR-01", m.gxTpr_Id);
			Assert.Equal("Configuração não encontrada!", m.gxTpr_Description);
			Assert.Equal("", result);
			// The relay answers 404 for an unknown path, giving "404 - . Not Found".
			m = Run(Services("127.0.0.1", 18092, "nada/"), "x", out result);
			Assert.Equal("CSR-01", m.gxTpr_Id);
			Assert.Equal("404 - . Not Found", m.gxTpr_Description);
			// Nothing listens on 18099, so the status is 0, followed by some error text.
			m = Run(Services("127.0.0.1", 18099, "x/"), "", out result);
			Assert.Equal("CSR-01", m.gxTpr_Id);
			Assert.Matches(@"^0 - .+\. $", m.gxTpr_Description);
		}

		[Fact]
		public async Task ServicosHttpWeb_SendsHeadersAndBodyAsGivenAndReturnsTheReply( )
		{
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:18093/");
			listener.Start();
			// Serves exactly one request, recording its path, X-Teste header, content type and
			// body, and replies "resposta".
			var served = Task.Run(() =>
			{
				var c = listener.GetContext();
				string seen = c.Request.Url.AbsolutePath + "|" + c.Request.Headers["X-Teste"] + "|" + c.Request.ContentType + "|" + new StreamReader(c.Request.InputStream).ReadToEnd();
				byte[] reply = System.Text.Encoding.UTF8.GetBytes("resposta");
				c.Response.OutputStream.Write(reply, 0, reply.Length);
				c.Response.Close();
				return seen;
			});
			// Base URL "/base/" joined with "servico.apw" gives the path /base/servico.apw.
			var services = Services("127.0.0.1", 18093, "/base/");
			services.gxTpr_Body = "<corpo>1</corpo>";
			services.gxTpr_Headers.Add(new SdtservicesProperties { gxTpr_Key = "X-Teste", gxTpr_Value = "abc" }, 0);
			// A Content-Type entry in the headers reaches the server as the request's content
			// type.
			services.gxTpr_Headers.Add(new SdtservicesProperties { gxTpr_Key = "Content-Type", gxTpr_Value = "text/xml" }, 0);
			Assert.Null(Run(services, "servico.apw", out string result));
			Assert.Equal("resposta", result);
			Assert.Equal("/base/servico.apw|abc|text/xml|<corpo>1</corpo>", await served);
			listener.Close();
		}

		[Fact]
		public void ServicosHttpWeb_GivesUpAfterTheServicesTimeout( )
		{
			// The listener is started, but GetContext is never called, so the request gets no
			// answer and only the timeout ends it.
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:18094/");
			listener.Start();
			var services = Services("127.0.0.1", 18094, "/");
			services.gxTpr_Timeout = 1;
			var watch = Stopwatch.StartNew();
			var m = Run(services, "lento", out string result);
			// The 15-second bound shows that the timeout of 1 cut the wait short.
			Assert.True(watch.Elapsed < TimeSpan.FromSeconds(15));
			Assert.Equal("CSR-01", m.gxTpr_Id);
			listener.Close();
		}
	}
}
