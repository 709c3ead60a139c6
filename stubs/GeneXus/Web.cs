// Stand-in for the GeneXus runtime: the web client of a panel, written as plain HTML forms with
// no GeneXus JavaScript. A panel is an IHttpHandler with the ASP.NET session: it runs the page
// cycle (webExecute), the pressed button posts its event name in _EventName, the message list is
// shown above the form, CallWebObject and a return to the caller redirect, and the Ajax entries
// answer with JSON. A checkbox posts "true" when ticked and nothing when not.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Application
{
	public partial class GxContext
	{
		static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
		{
			{ "GXM_faildate", "Data inválida" }, { "GXM_badtime", "Hora inválida" }, { "GXM_badnum", "Número inválido" },
		};
		public readonly StringBuilder Output = new StringBuilder();
		public readonly Dictionary<string, string> Hidden = new Dictionary<string, string>();
		public readonly GxAjaxContext httpAjaxContext;
		public string RedirectUrl;
		public bool AjaxCall;
		public int nUserReturn, wbGlbDoneStart, wjLocDisableFrm;
		public HttpResponse GX_webresponse => HttpContext.Response;
		public bool isAjaxRequest( ) { return AjaxCall; }
		/// <summary>
		/// Fixed at false in this stub, where the GeneXus context reports whether the request came
		/// from a single-page navigation.
		/// </summary>
		public bool isSpaRequest( ) { return false; }
		public bool WillRedirect( ) { return RedirectUrl != null; }
		public string GetRequestMethod( ) { return HttpContext.Request.HttpMethod; }
		public string GetCookie( string name ) { return HttpContext.Request.Cookies[name]?.Value ?? ""; }
		/// <summary>
		/// Only three message ids are known here and the language is ignored, so any other id comes
		/// back as itself; GeneXus finds the text in the language's message resources.
		/// </summary>
		public string GetMessage( string id, string language ) { return Messages.TryGetValue(id, out string m) ? m : id; }
		public void DoAjaxLoad( int grid, GXWebRow row ) { }
		public void WriteHtmlText( string html ) { Output.Append(html); }
	}

	public class GxAjaxContext
	{
		readonly GxContext context;
		public GxAjaxContext( GxContext context ) { this.context = context; }
		public string getJSONContainerResponse( GXWebGrid grid ) { return grid.ToJson(); }
		public void ajax_rsp_assign_sdt_attri( string prefix, bool global, string name, GxJsonBase value ) { ajax_rsp_assign_hidden_sdt(name, value); }
		public void ajax_rsp_assign_hidden_sdt( string name, GxJsonBase value ) { context.Hidden[name] = value.ToJSonString(false); }
	}
}

namespace GeneXus.Encryption
{
	public static class Crypto
	{
		static readonly string key = GxContext.Setting("ServerKey", Guid.NewGuid().ToString("N"));
		public static string GetServerKey( ) { return key; }
	}
}

namespace GeneXus.Utils
{
	public static partial class GXUtil
	{
		/// <summary>The text as the content of a JavaScript or JSON string literal.</summary>
		public static string EncodeJSConstant( string s ) { string q = JsonConvert.ToString(s ?? ""); return q.Substring(1, q.Length - 2); }
	}
}

namespace GeneXus.Http
{
	public abstract class GXDataArea : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		public GxContext context;
		public bool IsMain;
		protected GXWebForm Form;
		readonly Dictionary<string, string> events = new Dictionary<string, string>();
		public msglist GX_msglist => context.GX_msglist;
		public bool IsReusable => false;

		public abstract void webExecute( );
		public virtual void initialize( ) { }
		public virtual void initialize_properties( ) { }
		public virtual void InitializeDynEvents( ) { }
		public virtual bool SupportAjaxEvent( ) { return false; }
		public virtual void cleanup( ) { }

		public void ProcessRequest( HttpContext httpContext )
		{
			context.HttpContext = httpContext;
			HttpResponse response = httpContext.Response;
			response.ContentEncoding = Encoding.UTF8;
			if ( context.GetRequestMethod() == "GET" && httpContext.Request.UrlReferrer != null )
				context.Hidden["GXCALLERURL"] = httpContext.Request.UrlReferrer.ToString();
			else
				context.Hidden["GXCALLERURL"] = httpContext.Request.Unvalidated.Form["GXCALLERURL"] ?? "";
			InitializeDynEvents();
			webExecute();
			if ( context.RedirectUrl != null || context.nUserReturn == 1 )
			{
				if ( context.GX_msglist.Count > 0 ) context.GetSession().Set("gxmessages", string.Join("\n", context.GX_msglist));
				response.Redirect(context.RedirectUrl ?? (context.Hidden["GXCALLERURL"] != "" ? context.Hidden["GXCALLERURL"] : "wwpbaseobjects.home.aspx"), false);
			}
			else if ( context.AjaxCall )
			{
				response.ContentType = "application/json";
				response.Write(context.Output.ToString());
			}
			else
			{
				response.ContentType = "text/html";
				response.Write(Page());
			}
		}

		/// <summary>The page around what the panel wrote: title, message list, form, hidden fields.</summary>
		string Page( )
		{
			StringBuilder html = new StringBuilder();
			string title = HttpUtility.HtmlEncode(Form.Caption.Trim());
			html.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head>\n<body>\n<h1 id=\"FORM\">" + title + "</h1>\n");
			string kept = context.GetSession().Get("gxmessages");
			context.GetSession().Set("gxmessages", "");
			html.Append("<ul class=\"gx-messages\">");
			foreach ( string m in kept.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Concat(context.GX_msglist) )
				html.Append("<li>" + HttpUtility.HtmlEncode(m) + "</li>");
			html.Append("</ul>\n<form method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(context.HttpContext.Request.RawUrl) + "\">\n");
			html.Append(context.Output);
			foreach ( var h in context.Hidden )
				html.Append("<input type=\"hidden\" name=\"" + h.Key + "\" value=\"" + HttpUtility.HtmlAttributeEncode(h.Value) + "\">\n");
			return html.Append("</form>\n</body></html>\n").ToString();
		}

		/// <summary>The index-th parameter of the URL (from 0), as GeneXus links carry them: separated
		/// by commas; "" past the last.</summary>
		protected string GetPar( int index )
		{
			string[] pars = context.HttpContext.Request.Url.Query.TrimStart('?').Split(',');
			return index < pars.Length ? HttpUtility.UrlDecode(pars[index]) : "";
		}

		/// <summary>Runs the handler that the event table names for the posted event.</summary>
		protected void DispatchEvent( string name )
		{
			if ( events.TryGetValue(name, out string handler) )
				GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		}

		protected string EventHandler( string name ) { return events.TryGetValue(name, out string handler) ? handler : ""; }

		protected void setEventMetadata( string name, string metadata )
		{
			Match m = Regex.Match(metadata, @"^\{handler:'(\w+)'");
			if ( m.Success ) events[name] = m.Groups[1].Value;
		}

		protected void AddString( string s ) { context.Output.Append(s); }
		protected string cgiGet( string name ) { return context.HttpContext.Request.Unvalidated.Form[name] ?? ""; }
		/// <summary>
		/// Both are empty in this stub; in the GeneXus runtime they send the control property or
		/// the attribute value to the browser with the Ajax reply.
		/// </summary>
		protected void AssignProp( string prefix, bool global, string control, string property, string value, bool send ) { }
		protected void AssignAttri( string prefix, bool global, string name, object value ) { }
		protected void CallWebObject( string url ) { context.RedirectUrl = url; }
		protected string formatLink( string url ) { return url; }
		protected bool isAjaxCallMode( ) { return context.AjaxCall; }
		protected bool isFullAjaxMode( ) { return false; }
		/// <summary>
		/// No-ops here, as this stub writes no GeneXus JavaScript; in GeneXus these switch the
		/// page's script output on and off and flush the buffered response.
		/// </summary>
		protected void disableJsOutput( ) { }
		protected void enableJsOutput( ) { }
		protected void flushBuffer( ) { }

		protected void ajax_req_read_hidden_sdt( string json, GxJsonBase value )
		{
			if ( !string.IsNullOrWhiteSpace(json) ) value.FromJSonString(json);
		}

		/// <summary>An HMAC of the value's text under the key, so a changed hidden value shows.</summary>
		protected string GetSecureSignedToken( string prefix, object value, GxContext context )
		{
			string text = value is GxJsonBase j ? j.ToJSonString(false) : value is DateTime d ? d.ToString("yyyy-MM-dd") : Convert.ToString(value);
			using ( HMACSHA256 h = new HMACSHA256(Encoding.UTF8.GetBytes(Crypto.GetServerKey())) )
				return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(prefix + text)));
		}

		/// <summary>Decrypts a base64 AES value under the key; "" when it is not one.</summary>
		protected string Decrypt64( string value, string key )
		{
			try
			{
				using ( Aes aes = Aes.Create() )
				{
					aes.Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(key));
					aes.IV = new byte[16];
					byte[] data = Convert.FromBase64String(value);
					return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
				}
			}
			catch ( Exception e ) when ( e is FormatException || e is CryptographicException ) { return ""; }
		}
	}
}

namespace GeneXus.WebControls
{
	public class GXWebForm
	{
		public string Caption = "", Internalname = "", Headerrawhtml = "", Background = "";
		public int Textcolor, Backcolor;
	}

	public class GXUserControl { }

	public class GXWebColumn { }

	public class GXCheckbox
	{
		public string Name = "", WebTags = "", Caption = "", CheckedValue = "";
		public int Enabled = 1;
	}

	public class GXCombobox
	{
		public readonly List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();
		public string Name = "", WebTags = "", CurrentValue = "";
		public int Enabled = 1;
		public int ItemCount => Items.Count;
		public void addItem( string value, string description, int index ) { Items.Add(new KeyValuePair<string, string>(value, description)); }
		public void removeAllItems( ) { Items.Clear(); }
		/// <summary>The value when it is one of the items (blanks at the end aside), else the first item's.</summary>
		public string getValidValue( string value )
		{
			foreach ( var i in Items )
				if ( StringUtil.StrCmp(i.Key, value) == 0 ) return i.Key;
			return Items[0].Key;
		}
		public string ToJavascriptSource( ) { return JsonConvert.SerializeObject(Items.Select(i => new[] { i.Key, i.Value })); }
	}

	/// <summary>One row of a grid: the controls put in it, in order.</summary>
	public class GXWebRow
	{
		public readonly List<KeyValuePair<string, object[]>> Columns = new List<KeyValuePair<string, object[]>>();
		public static GXWebRow GetNew( GxContext context, GXWebGrid grid ) { return new GXWebRow(); }
		public void AddColumnProperties( string type, int column, bool ajax, object[] props ) { Columns.Add(new KeyValuePair<string, object[]>(type, props)); }

		public void Render( StringBuilder html )
		{
			foreach ( var c in Columns )
			{
				object[] p = c.Value;
				switch ( c.Key )
				{
					case "div_start": html.Append("<div class=\"" + p[6] + "\">"); break;
					case "div_end": html.Append("</div>"); break;
					case "html_label": html.Append("<label for=\"" + p[0] + "\">" + HttpUtility.HtmlEncode(p[1]) + "</label>"); break;
					case "edit": html.Append("<input type=\"text\" id=\"" + p[0] + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(p[1])) + "\" readonly>"); break;
					case "html_textarea": html.Append("<textarea id=\"" + p[0] + "\" readonly>" + HttpUtility.HtmlEncode(p[1]) + "</textarea>"); break;
				}
			}
			html.Append("\n");
		}

		/// <summary>The row's values by control name.</summary>
		public JObject ToJson( )
		{
			JObject o = new JObject();
			foreach ( var c in Columns )
				if ( c.Key == "edit" || c.Key == "html_textarea" ) o[(string)c.Value[0]] = Convert.ToString(c.Value[1]);
			return o;
		}
	}

	public class GXWebGrid
	{
		readonly List<GXWebRow> rows = new List<GXWebRow>();
		readonly JObject properties = new JObject();
		public int PageSize;
		public GXWebGrid( GxContext context ) { }
		public void ClearRows( ) { rows.Clear(); }
		public void AddObjectProperty( string name, string value ) { properties[name] = value; }
		public int GetWrapped( ) { return 0; }
		public void CloseTag( string tag ) { }
		public void AddRow( GXWebRow row ) { rows.Add(row); }
		public string ToJson( ) { return new JObject { ["Properties"] = properties, ["Rows"] = new JArray(rows.Select(r => r.ToJson())) }.ToString(Formatting.None); }
		public void Render( StringBuilder html ) { foreach ( GXWebRow r in rows ) { html.Append("<div class=\"" + properties["Class"] + "Row\">"); r.Render(html); html.Append("</div>\n"); } }
	}

	/// <summary>Writes the form's controls as plain HTML.</summary>
	public static class GxWebStd
	{
		static string A( object s ) { return HttpUtility.HtmlAttributeEncode(Convert.ToString(s)); }
		static string Off( int enabled ) { return enabled == 1 ? "" : " readonly"; }
		/// <summary>
		/// Only turns caching off; type, charset and contentType are ignored, where GeneXus sets
		/// the response's content type and charset from them.
		/// </summary>
		public static void set_html_headers( GxContext context, int type, string charset, string contentType )
		{
			context.HttpContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
		}
		public static void gx_hidden_field( GxContext context, string name, string value ) { context.Hidden[name] = value ?? ""; }
		public static void gx_label_ctrl( GxContext context, string forName, string caption ) { context.WriteHtmlText("<label for=\"" + forName + "\">" + HttpUtility.HtmlEncode(caption) + "</label>"); }
		public static void gx_div_start( GxContext context, string id, string cssClass ) { context.WriteHtmlText("<div" + (id == "" ? "" : " id=\"" + id + "\"") + " class=\"" + cssClass + "\">"); }
		public static void gx_div_end( GxContext context ) { context.WriteHtmlText("</div>\n"); }
		public static void gx_single_line_edit( GxContext context, string name, string value, int enabled, int visible, string type )
		{
			context.WriteHtmlText("<input type=\"" + (visible == 0 ? "hidden" : type) + "\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + A(value) + "\"" + Off(enabled) + ">");
		}
		public static void gx_html_textarea( GxContext context, string name, string value, int enabled, int rows )
		{
			context.WriteHtmlText("<textarea id=\"" + name + "\" name=\"" + name + "\" rows=\"" + rows + "\"" + Off(enabled) + ">" + HttpUtility.HtmlEncode(value) + "</textarea>");
		}
		public static void gx_combobox_ctrl1( GxContext context, GXCombobox combo, string name, string value )
		{
			StringBuilder html = new StringBuilder("<select id=\"" + name + "\" name=\"" + name + "\"" + (combo.Enabled == 1 ? "" : " disabled") + ">");
			foreach ( var i in combo.Items )
				html.Append("<option value=\"" + A(i.Key) + "\"" + (StringUtil.StrCmp(i.Key, value) == 0 ? " selected" : "") + ">" + HttpUtility.HtmlEncode(i.Value) + "</option>");
			context.WriteHtmlText(html.Append("</select>").ToString());
		}
		/// <summary>A checkbox that posts checkedValue when ticked, labelled with caption.</summary>
		public static void gx_checkbox_ctrl( GxContext context, GXCheckbox box, string name, bool value, string checkedValue, string caption )
		{
			context.WriteHtmlText("<label><input type=\"checkbox\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + A(checkedValue) + "\"" + (value ? " checked" : "") + (box.Enabled == 1 ? "" : " disabled") + "> " + HttpUtility.HtmlEncode(caption) + "</label>");
		}
		/// <summary>A submit button that posts its event name.</summary>
		public static void gx_button_ctrl( GxContext context, string name, string caption, string eventName )
		{
			context.WriteHtmlText("<button type=\"submit\" id=\"" + name + "\" name=\"_EventName\" value=\"" + A(eventName) + "\">" + HttpUtility.HtmlEncode(caption) + "</button>");
		}
		public static void gx_grid( GxContext context, string name, GXWebGrid grid )
		{
			StringBuilder html = new StringBuilder("<div id=\"" + name + "\">\n");
			grid.Render(html);
			context.WriteHtmlText(html.Append("</div>\n").ToString());
		}
	}
}
