// Stand-in for the GeneXus runtime: the host of the generated REST services (*_services), which
// WCF under Mono cannot serve. Each service is an IHttpHandler with the ASP.NET session: the
// wrapped JSON body ({"name": value, ...}) is bound to the operation's parameters by name, through
// the _RESTInterface data members, and the out parameters go back as the JSON reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Web;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public interface IGxGenericCollectionItem
	{
		object Sdt { get; }
	}

	public class GxGenericCollection<T> : List<T> where T : IGxGenericCollectionItem
	{
		public void LoadCollection<S>( GXBaseCollection<S> collection ) where S : GxUserType
		{
			foreach ( T item in this ) collection.Add((S)item.Sdt);
		}
	}

	public class GxRestService : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		protected GxContext context = new GxContext();
		protected bool RunAsMain = true;
		bool failed;
		public bool IsReusable => false;
		protected bool ProcessHeaders( string name ) { return true; }
		protected void Cleanup( ) { context.CloseConnections(); }

		/// <summary>Answers the request with an error reply (status 500 and the error's message).</summary>
		protected void WebException( Exception e )
		{
			failed = true;
			HttpResponse response = context.HttpContext.Response;
			response.StatusCode = 500;
			response.ContentType = "application/json";
			response.Write(new JObject { ["error"] = new JObject { ["code"] = "500", ["message"] = e.Message } }.ToString(Formatting.None));
		}

		public void ProcessRequest( HttpContext httpContext )
		{
			context.HttpContext = httpContext;
			JObject body;
			try
			{
				string text = new StreamReader(httpContext.Request.InputStream).ReadToEnd();
				body = text.Trim() == "" ? new JObject() : JObject.Parse(text);
			}
			catch ( JsonException e ) { WebException(e); return; }
			MethodInfo operation = GetType().GetMethod("execute");
			ParameterInfo[] parameters = operation.GetParameters();
			object[] args = new object[parameters.Length];
			try
			{
				for ( int i = 0; i < parameters.Length; i++ )
				{
					Type type = parameters[i].ParameterType;
					JToken value = body.GetValue(parameters[i].Name, StringComparison.OrdinalIgnoreCase);
					if ( !type.IsByRef )
						args[i] = value != null && value.Type != JTokenType.Null ? value.ToObject(type) : Activator.CreateInstance(type);
				}
			}
			catch ( Exception e ) when ( e is JsonException || e is FormatException ) { WebException(e); return; }
			operation.Invoke(this, args);
			if ( failed ) return;
			JObject reply = new JObject();
			for ( int i = 0; i < parameters.Length; i++ )
				if ( parameters[i].IsOut ) reply[parameters[i].Name] = JToken.FromObject(args[i]);
			httpContext.Response.ContentType = "application/json";
			httpContext.Response.Write(reply.ToString(Formatting.None));
		}
	}
}
