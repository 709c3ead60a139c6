/*
 * Appends one timestamped line to the info log, which other procedures call to trace values.
 * execute writes it inline and executeSubmit writes it from a thread-pool worker.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs
{
	/// <summary>
	/// Writes one info log line, made of a timestamp, the " [selveria] - " marker and the given
	/// text.
	/// </summary>
	public class debug : GXProcedure
	{
		public debug( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false stops cleanup from closing its
		/// connections.
		/// </summary>
		public debug( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_parm1_VARCHAR )
		{
			this.AV8parm1_VARCHAR = aP0_parm1_VARCHAR;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Uses a fresh instance whose own context carries the caller's submit configuration, so
		/// the caller does not wait for the log write.
		/// </summary>
		public void executeSubmit( string aP0_parm1_VARCHAR )
		{
			debug objdebug;
			objdebug = new debug();
			objdebug.AV8parm1_VARCHAR = aP0_parm1_VARCHAR;
			objdebug.context.SetSubmitInitialConfig(context);
			objdebug.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objdebug);
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((debug)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("WebDes", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* GeneXus formulas. */
			new GeneXus.Core.genexus.common.SdtLog(context).info( StringUtil.Format( "%1", context.localUtil.TToC( DateTimeUtil.Now( context), 10, 8, 0, 3, "/", ":", " "), "", "", "", "", "", "", "", "")+" [selveria] - "+AV8parm1_VARCHAR)  ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private String AV8parm1_VARCHAR ;
	}

}
