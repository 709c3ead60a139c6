/*
 * Builds a list of contact-type options as code and description pairs, shaped by the company
 * setting read through dpconfig. executePrivate first loads the configuration, then adds the fixed
 * entries and the entries whose presence depends on ConfigEmpresa, and cleanup ends the run. As in
 * the other procedures, the result collection is created before initialize and returned through
 * the out parameter.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;

namespace GeneXus.Programs
{
	public class dpcombotipoabd : GXProcedure
	{
		public dpcombotipoabd( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("WorkWithPlusTheme");
		}

		public dpcombotipoabd( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out GXBaseCollection<SdtsdtCombo_sdtComboItem> aP0_Gxm2rootcol )
		{
			this.Gxm2rootcol = new GXBaseCollection<SdtsdtCombo_sdtComboItem>( context, "sdtComboItem", "FenralixAppU8") ;
			initialize();
			executePrivate();
			aP0_Gxm2rootcol=this.Gxm2rootcol;
		}

		public GXBaseCollection<SdtsdtCombo_sdtComboItem> executeUdp( )
		{
			execute(out aP0_Gxm2rootcol);
			return Gxm2rootcol;
		}

		public void executeSubmit( out GXBaseCollection<SdtsdtCombo_sdtComboItem> aP0_Gxm2rootcol )
		{
			dpcombotipoabd objdpcombotipoabd;
			objdpcombotipoabd = new dpcombotipoabd();
			objdpcombotipoabd.Gxm2rootcol = new GXBaseCollection<SdtsdtCombo_sdtComboItem>( context, "sdtComboItem", "FenralixAppU8") ;
			// The new instance gets the caller's submit configuration before initialize allocates
			// its fields.
			objdpcombotipoabd.context.SetSubmitInitialConfig(context);
			objdpcombotipoabd.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objdpcombotipoabd);
			aP0_Gxm2rootcol=this.Gxm2rootcol;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((dpcombotipoabd)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("WebDes", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// dpconfig runs in this procedure's context and fills GXt_SdtsdtConfig1, which becomes
			// AV6sdtConfig. Only its Configempresa value is used afterwards.
			GXt_SdtsdtConfig1 = AV6sdtConfig;
			new dpconfig(context ).execute( out  GXt_SdtsdtConfig1) ;
			AV6sdtConfig = GXt_SdtsdtConfig1;
			AV5ConfigEmpresa = AV6sdtConfig.gxTpr_Configempresa;
			// A new item object is created before each Add, so every entry is a separate instance.
			Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
			Gxm2rootcol.Add(Gxm1sdtcombo, 0);
			Gxm1sdtcombo.gxTpr_Codigo = "1";
			Gxm1sdtcombo.gxTpr_Descricao = "Contato realizado nas Instalações do Cliente";
			Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
			Gxm2rootcol.Add(Gxm1sdtcombo, 0);
			Gxm1sdtcombo.gxTpr_Codigo = "2";
			Gxm1sdtcombo.gxTpr_Descricao = "Contato realizado via Telefone";
			// Worked cases: with ConfigEmpresa 1 or 3, the codes added are 1, 2, 3 (dealership),
			// 5, 6 and 8 (e-mail). With 2, they are 1, 2, 3 (e-mail), 5 and 6. Any other value
			// gives only 1, 2, 5 and 6. Code 3 therefore carries a different description depending
			// on the setting.
			if ( ( AV5ConfigEmpresa == 3 ) || ( AV5ConfigEmpresa == 1 ) )
			{
				Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
				Gxm2rootcol.Add(Gxm1sdtcombo, 0);
				Gxm1sdtcombo.gxTpr_Codigo = "3";
				Gxm1sdtcombo.gxTpr_Descricao = "Contato realizado na Concessionária";
			}
			if ( AV5ConfigEmpresa == 2 )
			{
				Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
				Gxm2rootcol.Add(Gxm1sdtcombo, 0);
				Gxm1sdtcombo.gxTpr_Codigo = "3";
				Gxm1sdtcombo.gxTpr_Descricao = "Contato realizado por e-Mail";
			}
			Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
			Gxm2rootcol.Add(Gxm1sdtcombo, 0);
			Gxm1sdtcombo.gxTpr_Codigo = "5";
			Gxm1sdtcombo.gxTpr_Descricao = "Cobrança";
			Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
			Gxm2rootcol.Add(Gxm1sdtcombo, 0);
			Gxm1sdtcombo.gxTpr_Codigo = "6";
			Gxm1sdtcombo.gxTpr_Descricao = "Pesquisa de Satisfação";
			if ( ( AV5ConfigEmpresa == 3 ) || ( AV5ConfigEmpresa == 1 ) )
			{
				Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
				Gxm2rootcol.Add(Gxm1sdtcombo, 0);
				Gxm1sdtcombo.gxTpr_Codigo = "8";
				Gxm1sdtcombo.gxTpr_Descricao = "Contato realizado por e-Mail";
			}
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
			AV6sdtConfig = new SdtsdtConfig(context);
			// Both config fields start as empty instances, and dpconfig's out parameter replaces
			// GXt_SdtsdtConfig1 when executePrivate runs.
			GXt_SdtsdtConfig1 = new SdtsdtConfig(context);
			Gxm1sdtcombo = new SdtsdtCombo_sdtComboItem(context);
			context.Gx_err = 0;
		}

		private short AV5ConfigEmpresa ;
		private GXBaseCollection<SdtsdtCombo_sdtComboItem> aP0_Gxm2rootcol ;
		private GXBaseCollection<SdtsdtCombo_sdtComboItem> Gxm2rootcol ;
		private SdtsdtConfig AV6sdtConfig ;
		private SdtsdtConfig GXt_SdtsdtConfig1 ;
		private SdtsdtCombo_sdtComboItem Gxm1sdtcombo ;
	}

}
