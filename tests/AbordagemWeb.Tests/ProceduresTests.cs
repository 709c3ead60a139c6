/*
 * Calls procedures directly with a GxContext. They build the ERP envelope and log it with the
 * password masked, write a timestamped debug line, read the test database for a contact's
 * approaches and the approach-type combo, and store an approach list in the session.
 */
using System;
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AbordagemWeb.Tests
{
	public class ProceduresTests
	{
		[Fact]
		public void BodyAbordagemWeb_EscapesEncodesAndMasksThePasswordOnlyInTheLog( )
		{
			// The user id and password carry XML special characters and '[', so the test can check
			// how each is escaped.
			var sessao = new SdtsdtSessao { gxTpr_Userid = "u<1>", gxTpr_Password = "pw&\"[9b" };
			var abordagem = new SdtsdtAbordagem
			{
				gxTpr_Contatoscod = "C1", gxTpr_Loja = "01", gxTpr_Abordagem = "  troca <urgente> & pneus [loja]  ",
				gxTpr_Abordagemdata = new DateTime(2024, 3, 5), gxTpr_Abordagemhora = DateTimeUtil.ResetDate(new DateTime(2000, 1, 1, 14, 30, 45)),
				gxTpr_Dias = 30, gxTpr_Abordagemqtdepneus = 7, gxTpr_Abordagemcontprodutivo = true, gxTpr_Abordagemofeconsorcio = true,
			};
			new bodyabordagemweb(new GxContext()).execute(sessao, abordagem, out string body);

			Assert.Contains("<ns:_CUSERID>u&lt;1&gt;</ns:_CUSERID>", body);
			// '&' and '"' become entities and '[' becomes &#91;. As the next assertions show, ']'
			// passes through unescaped.
			Assert.Contains("<ns:_CSENHA>pw&amp;&quot;&#91;9b</ns:_CSENHA>", body);
			Assert.Contains("<ns:USUARIO>u&lt;1&gt;</ns:USUARIO>", body);
			// The history text also loses its leading and trailing spaces.
			Assert.Contains("<ns:HISTORICOABORDAGEM>troca &lt;urgente&gt; &amp; pneus &#91;loja]</ns:HISTORICOABORDAGEM>", body);
			Assert.Contains("<ns:CONTATOPRODUTIVO>1</ns:CONTATOPRODUTIVO>", body);
			Assert.Contains("<ns:OFERECEUCONSORCIO>S</ns:OFERECEUCONSORCIO>", body);
			Assert.Contains("<ns:OFERECEUSEGURO>N</ns:OFERECEUSEGURO>", body);
			// Date 2024-03-05 with time 14:30:45 gives "05/03/24 14:30", so the seconds are
			// dropped.
			Assert.Contains("<ns:DATACONTATO>05/03/24 14:30</ns:DATACONTATO>", body);
			Assert.Contains("<ns:DIASPROXIMAVISITA>30</ns:DIASPROXIMAVISITA>", body);
			// The quantity 7 is right-aligned in three characters.
			Assert.Contains("<ns:QUANTIDADEPNEUSVENDIDA>  7</ns:QUANTIDADEPNEUSVENDIDA>", body);
			Assert.Contains("xmlns:ns=\"[host]/\"", body);
			string log = Helpers.Log();
			Assert.Contains("BodyAbordagemWeb:", log);
			// The log holds the same envelope with the password element replaced by ****, and the
			// escaped password never appears there.
			Assert.Contains("<ns:_CSENHA>****</ns:_CSENHA>", log);
			Assert.DoesNotContain("pw&amp;&quot;&#91;9b", log);
		}

		[Fact]
		public void Debug_WritesOneTimestampedLogLine( )
		{
			new debug(new GxContext()).execute("marca-debug-1");
			// The line is a date, a time to the second, the "[selveria] - " tag and the message.
			Assert.Matches(@"\d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2} \[selveria\] - marca-debug-1\r?\n", Helpers.Log());
		}

		[Fact]
		public void DpAbordagens_ReadsTheContactsApproachesOldestFirst( )
		{
			var context = Helpers.SignedIn("T1");
			new dpabordagens(context).execute("C1", out GXBaseCollection<SdtsdtUltCom_sdtUltComItem> rows);
			Assert.Equal(2, rows.Count);
			var first = rows.Item(1);
			Assert.Equal(new DateTime(2026, 1, 5), first.gxTpr_Ultcondata);
			Assert.Equal("primeira", first.gxTpr_Ultconabordagem);
			// Fixed-width columns come back padded: 60 characters for the person, 5 for the store,
			// 10 for the code.
			Assert.Equal("Bruno".PadRight(60), first.gxTpr_Ultconpessoa);
			Assert.Equal("01   ", first.gxTpr_Ultconloja);
			Assert.Equal("C1".PadRight(10), first.gxTpr_Contatoscod);
			Assert.Equal("y", first.gxTpr_Ultconcret);
			Assert.Equal("segunda", rows.Item(2).gxTpr_Ultconabordagem);
			// A client with no rows gives an empty collection, not null.
			new dpabordagens(context).execute("NINGUEM", out rows);
			Assert.Equal(0, rows.Count);
		}

		/// <summary>
		/// The combo depends on the company stored in the session. T1 and T2 give code 3 different
		/// descriptions, and T4 has neither 3 nor 8.
		/// </summary>
		[Theory]
		[InlineData("T1", "1 2 3 5 6 8", "Contato realizado na Concessionária")]
		[InlineData("T2", "1 2 3 5 6", "Contato realizado por e-Mail")]
		[InlineData("T4", "1 2 5 6", null)]
		public void DpComboTipoAbd_FollowsTheSessionsCompany( string empresa, string codes, string code3 )
		{
			new dpcombotipoabd(Helpers.SignedIn(empresa)).execute(out GXBaseCollection<SdtsdtCombo_sdtComboItem> items);
			// GX collections are 1-based, hence the range from 1 to Count.
			var all = Enumerable.Range(1, items.Count).Select(i => items.Item(i)).ToList();
			Assert.Equal(codes, string.Join(" ", all.Select(i => i.gxTpr_Codigo)));
			Assert.Equal(code3, all.FirstOrDefault(i => i.gxTpr_Codigo == "3")?.gxTpr_Descricao);
		}

		[Fact]
		public void SetAbordagensWeb_StoresTheListInTheSession( )
		{
			var context = new GxContext();
			var list = new GXBaseCollection<SdtsdtAbordagem>();
			// Index 0 appends, so A1 and B2 keep their order.
			list.Add(new SdtsdtAbordagem { gxTpr_Contatoscod = "A1" }, 0);
			list.Add(new SdtsdtAbordagem { gxTpr_Contatoscod = "B2" }, 0);
			new setabordagensweb(context).execute(list);
			// The list is stored as a JSON array, with property names cased as "Contatoscod".
			var stored = JArray.Parse(context.GetSession().Get("acevabd.01"));
			Assert.Equal(new[] { "A1", "B2" }, stored.Select(t => (string)t["Contatoscod"]));
		}
	}
}
