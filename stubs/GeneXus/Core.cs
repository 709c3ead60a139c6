// Stand-in for the GeneXus runtime: the modules that the generated files call (log, client
// information, progress indicator).
using System;
using System.IO;
using GeneXus.Application;

namespace GeneXus.Core.genexus.common
{
	/// <summary>Writes one line a call to the file named by the LogFile setting.</summary>
	public class SdtLog
	{
		static readonly object sync = new object();
		public SdtLog( IGxContext context ) { }
		public void info( string message ) { info(message, "General"); }
		public void info( string message, string topic )
		{
			lock ( sync )
				File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GxContext.Setting("LogFile", "abordagemweb.log")), "INFO " + topic + " " + message.Replace("\r", "").Replace("\n", " ") + Environment.NewLine);
		}
	}
}

namespace GeneXus.Core.genexus.client
{
	public class SdtClientInformation
	{
		public SdtClientInformation( IGxContext context ) { }
		public string gxTpr_Appversionname => typeof(SdtClientInformation).Assembly.GetName().Version.ToString();
	}
}

namespace GeneXus.Core.genexus.common.ui
{
	/// <summary>The progress indicator of a client device; a server run has none to show.</summary>
	public class SdtProgress
	{
		public SdtProgress( IGxContext context ) { }
		public short gxTpr_Type { get; set; }
		public string gxTpr_Description { get; set; }
		public void hide( ) { }
	}
}
