// Stand-in for the sign-in page that the real site has and this code does not: a form with user,
// user id, password and company/branch code. It checks nothing (the ERP checks the credentials it
// is sent), stores them where getsessaoweb reads them and goes to the home page.
using System.Web;
using GeneXus.Application;
using GeneXus.Programs;

namespace GeneXus.Stubs
{
	public class signin : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		public bool IsReusable => false;

		public void ProcessRequest( HttpContext http )
		{
			if ( http.Request.HttpMethod == "POST" )
			{
				SdtsdtSessao sessao = new SdtsdtSessao { gxTpr_User = http.Request.Form["User"] ?? "", gxTpr_Userid = http.Request.Form["UserId"] ?? "", gxTpr_Password = http.Request.Form["Password"] ?? "", gxTpr_Empresafilialcod = http.Request.Form["EmpresaFilialCod"] ?? "" };
				new GxContext().GetSession().Set("acevses.01", sessao.ToJSonString(false));
				http.Response.Redirect("wwpbaseobjects.home.aspx", false);
				return;
			}
			http.Response.ContentType = "text/html";
			http.Response.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>Entrar</title></head><body><h1>Entrar</h1>\n<form method=\"post\">"
				+ "<label>Usuário <input name=\"User\"></label><br><label>Código do usuário <input name=\"UserId\"></label><br>"
				+ "<label>Senha <input type=\"password\" name=\"Password\"></label><br><label>Empresa/filial <input name=\"EmpresaFilialCod\"></label><br>"
				+ "<button type=\"submit\">Entrar</button></form></body></html>\n");
		}
	}
}
