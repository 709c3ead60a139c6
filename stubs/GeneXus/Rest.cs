// Stand-in for the GeneXus runtime: the base of the generated REST services (*_services).
using System;
using System.Collections.Generic;
using GeneXus.Application;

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

	public class GxRestService
	{
		protected IGxContext context = new GxContext();
		protected bool RunAsMain = true;
		protected bool ProcessHeaders( string name ) { return true; }
		protected void WebException( Exception e ) { throw e; }
		protected void Cleanup( ) { context.CloseConnections(); }
	}
}
