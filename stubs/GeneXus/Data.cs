// Stand-in for the GeneXus runtime: cursors that run the generated SQL through Npgsql with the
// parameters they declare.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using Npgsql;
using NpgsqlTypes;

namespace GeneXus.Data.NTier
{
	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
	}

	public class DataStoreHelperBase { }

	public interface ICursor { }

	public class Cursor : ICursor
	{
		public readonly CursorDef Def;
		public List<object[]> Rows;
		public int Row;
		public Cursor( CursorDef def ) { Def = def; }
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base(def) { }
	}

	public static class GxErrorMask
	{
		public const int GX_NOMASK = 1;
		public const int GX_MASKLOOPLOCK = 8;
	}

	public static class GxCacheFrequency
	{
		public const int OFF = 0;
	}

	public class CursorDef
	{
		public readonly string Sql;
		public readonly Object[] Parms;
		/// <summary>
		/// Only the SQL and the parameter list are kept; the GeneXus runtime also acts on the error
		/// mask, block size, cache frequency and the other flags given here.
		/// </summary>
		public CursorDef( string name, string stmt, bool current, int errMask, bool hold, IDataStoreHelper parent, Object[] parms, int blockSize, int cacheFrequency, bool hasNested, bool isForFirst )
		{
			Sql = stmt;
			Parms = parms;
		}
	}

	public interface IFieldGetter
	{
		string getString( int id, int size );
		string getVarchar( int id );
		DateTime getGXDate( int id );
		int getInt( int id );
	}

	public interface IFieldSetter
	{
		void SetParameter( int id, object value );
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor, Object[] parms );
		short getStatus( int cursor );
		void readNext( int cursor );
		void close( int cursor );
	}

	/// <summary>Runs a helper's cursors on the context's Default data store. The rows of a cursor
	/// are read when it is executed, so another cursor may run while one is being walked.</summary>
	public class DataStoreProvider : IDataStoreProvider, IFieldGetter, IFieldSetter
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly Object[][] buffers;
		readonly ICursor[] cursors;
		NpgsqlCommand command;
		object[] row;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
		}

		public void execute( int cursor, Object[] parms )
		{
			Cursor c = (Cursor)cursors[cursor];
			using ( command = new NpgsqlCommand(c.Def.Sql, context.GetDataStore("Default").Connection) )
			{
				foreach ( Object[] p in c.Def.Parms )
					command.Parameters.Add(new NpgsqlParameter((string)p[0], (NpgsqlDbType)p[1], Convert.ToInt32(p[2])));
				helper.setParameters(cursor, this, parms);
				c.Rows = new List<object[]>();
				using ( NpgsqlDataReader reader = command.ExecuteReader() )
				{
					while ( reader.Read() )
					{
						object[] values = new object[reader.FieldCount];
						reader.GetValues(values);
						c.Rows.Add(values);
					}
				}
			}
			c.Row = -1;
			readNext(cursor);
		}

		/// <summary>0 while a row is current; 101 after the last row.</summary>
		public short getStatus( int cursor )
		{
			Cursor c = (Cursor)cursors[cursor];
			return (short)(c.Rows != null && c.Row < c.Rows.Count ? 0 : 101);
		}

		public void readNext( int cursor )
		{
			Cursor c = (Cursor)cursors[cursor];
			c.Row++;
			if ( getStatus(cursor) == 0 )
			{
				row = c.Rows[c.Row];
				helper.getResults(cursor, this, buffers[cursor]);
			}
		}

		public void close( int cursor )
		{
			((Cursor)cursors[cursor]).Rows = null;
		}

		public void SetParameter( int id, object value )
		{
			command.Parameters[id - 1].Value = value ?? (object)DBNull.Value;
		}

		object Field( int id ) { return row[id - 1] is DBNull ? null : row[id - 1]; }

		/// <summary>Pads or cuts to size, as a CHAR column of that size reads.</summary>
		public string getString( int id, int size )
		{
			string s = getVarchar(id);
			return s.Length > size ? s.Substring(0, size) : s.PadRight(size);
		}
		public string getVarchar( int id ) { return Convert.ToString(Field(id)) ?? ""; }
		public DateTime getGXDate( int id ) { object v = Field(id); return v == null ? DateTime.MinValue : Convert.ToDateTime(v).Date; }
		public int getInt( int id ) { return Convert.ToInt32(Field(id) ?? 0); }
	}
}
