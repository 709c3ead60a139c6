// Stand-in for the GeneXus runtime: the base of the structured types (SDTs), their 1-based
// collections and their JSON form, through Newtonsoft.Json. A member gxTpr_Name is the JSON key
// Name (read back without regard to case).
using System;
using System.Collections.Generic;
using System.Reflection;
using GeneXus.Application;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public abstract class GxJsonBase
	{
		public abstract JToken ToJToken( );
		public abstract void FromJToken( JToken token );
		public string ToJSonString( bool includeState ) { return ToJToken().ToString(Formatting.None); }
		public string ToJSonString( bool includeState, bool includeNonInitialized ) { return ToJSonString(includeState); }
		public bool FromJSonString( string json )
		{
			try
			{
				JToken token = JsonConvert.DeserializeObject<JToken>(json ?? "", new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
				if ( token != null ) FromJToken(token);
				return token != null;
			}
			catch ( JsonException ) { return false; }
		}
		internal static JToken Value( object v )
		{
			return v is GxJsonBase j ? j.ToJToken() : v is DateTime d ? new JValue(d.ToString("yyyy-MM-ddTHH:mm:ss")) : v == null ? JValue.CreateNull() : JToken.FromObject(v);
		}
		internal static object Read( JToken token, Type type, object current )
		{
			if ( !typeof(GxJsonBase).IsAssignableFrom(type) ) return token.Type == JTokenType.Null ? current : token.ToObject(type);
			GxJsonBase j = (GxJsonBase)(current ?? Activator.CreateInstance(type));
			j.FromJToken(token);
			return j;
		}
	}

	public class GxUserType : GxJsonBase
	{
		IEnumerable<PropertyInfo> Members( )
		{
			foreach ( PropertyInfo p in GetType().GetProperties() )
				if ( p.Name.StartsWith("gxTpr_") ) yield return p;
		}
		public override JToken ToJToken( )
		{
			JObject o = new JObject();
			foreach ( PropertyInfo p in Members() )
				o[p.Name.Substring(6)] = Value(p.GetValue(this));
			return o;
		}
		public override void FromJToken( JToken token )
		{
			JObject o = (JObject)token;
			foreach ( PropertyInfo p in Members() )
			{
				JToken v = o.GetValue(p.Name.Substring(6), StringComparison.OrdinalIgnoreCase);
				if ( v != null && p.CanWrite ) p.SetValue(this, Read(v, p.PropertyType, p.GetValue(this)));
			}
		}
	}

	/// <summary>A collection whose Item is 1-based, as GeneXus indexes them.</summary>
	public class GxSimpleCollection<T> : GxJsonBase
	{
		protected readonly List<T> items = new List<T>();
		public int Count => items.Count;
		public T Item( int index ) { return items[index - 1]; }
		public void Add( T item ) { items.Add(item); }
		/// <summary>Index 0 appends; another index inserts at that 1-based place.</summary>
		public void Add( T item, int index ) { if ( index == 0 ) items.Add(item); else items.Insert(index - 1, item); }
		public void Clear( ) { items.Clear(); }
		public override JToken ToJToken( )
		{
			JArray a = new JArray();
			foreach ( T item in items ) a.Add(Value(item));
			return a;
		}
		public override void FromJToken( JToken token )
		{
			items.Clear();
			foreach ( JToken t in (JArray)token ) items.Add((T)Read(t, typeof(T), null));
		}
	}

	public class GxStringCollection : GxSimpleCollection<string> { }

	public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
	{
		public GXBaseCollection( ) { }
		/// <summary>
		/// The context, type and nameSpace are dropped in this stub; in the GeneXus runtime the
		/// type and nameSpace name the items' element and namespace when the collection is written
		/// as XML.
		/// </summary>
		public GXBaseCollection( IGxContext context, string type, string nameSpace ) { }
		public T CurrentItem { get; set; }
		/// <summary>Orders the items by the named member, a stable sort.</summary>
		public void Sort( string member )
		{
			PropertyInfo p = typeof(T).GetProperty("gxTpr_" + member);
			List<T> sorted = new List<T>(items);
			items.Clear();
			items.AddRange(System.Linq.Enumerable.OrderBy(sorted, i => p.GetValue(i), Comparer<object>.Default));
		}
	}

	public class SdtMessages_Message : GxUserType
	{
		public SdtMessages_Message( ) { }
		public SdtMessages_Message( IGxContext context ) { }
		public string gxTpr_Id { get; set; } = "";
		public string gxTpr_Description { get; set; } = "";
		public short gxTpr_Type { get; set; }
	}
}
