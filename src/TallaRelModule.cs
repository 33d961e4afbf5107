/*
 * Runs a scope-style module as its own process: Main reads the host's arguments, builds the module
 * with a .NET remoting proxy to the acquisition factory, adds its form and then starts
 * acquisition. The acquisition client is given InitializeData and UpdateData as delegates.
 * InitializeData creates a remote ScopeData provider for the module index, and UpdateData pushes
 * each received batch into the form. The module index must be set before StartThreads, because
 * InitializeData reads it.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;




using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Instruments;

using RaltaLia.LVDacEms;
using RaltaLia.LVDacEms.LVEmsCommon;

namespace RaltaLia.LVDacEms.TallaRel
{
	public class TallaRelModule : LVModule, IInitializable
	{
		protected TallaRelColorSettings colorSettings;
		protected IntPtr mParentWindow;

		public TallaRelModule( IntPtr hParent, int port)
			: base()
		{
			mParentWindow = hParent;
			colorSettings = new TallaRelColorSettings();
			mAcqFactory = (RaltaLia.AcqInterfaces.IFactory)Activator.GetObject(typeof(RaltaLia.AcqInterfaces.IFactory), "tcp://localhost:" + port + "/LVDacEmsAcq.rem");
		}

		~TallaRelModule()
		{
		}

		public TallaRelNewSettingsPanel SettingsForm
		{
			get 
			{
				return ((TallaRelModuleFrm)ModuleForm).ScopeNewSettingsPanel;
			}
		}

		public TallaRelColorSettings ColorSettings
		{
			get
			{
				return colorSettings;
			}
		}

		[STAThread]
		static void Main( string[] args)
		{
			Application.EnableVisualStyles();
			LVLanguage.InitializeResourceManager();
			
			TallaRelModule module;
			TallaRel moduleApp;
			// The host gives five arguments (args[0] to args[4]). With fewer, the defaults reach
			// the server on this machine's port 9165 and use module index 0.
			int module9063Index = 0;
			if (args.Length >= 5)
			{
				// args[0] is the acquisition server URI, which supplies the port. args[1] is the
				// parent window handle as an integer, args[2] the client port, args[3] the module
				// index, and args[4] a number passed to TallaRel.
				int acqServerPort = LVTcpBase.ParseURIPort(args[0]);
				int port = int.Parse(args[2]);
				module = new TallaRelModule(new IntPtr(Convert.ToInt32(args[1])), acqServerPort);
				module.ClientPort = port;
				module.Initialize();
				moduleApp = new TallaRel(module, args[0], args[1], Convert.ToInt32(args[4]));
				module9063Index = Convert.ToInt32(args[3]);
			}
			else
			{
				module = new TallaRelModule(new IntPtr(0), 9165);
				module.Initialize();
				moduleApp = new TallaRel(module, "tcp://localhost:" + 9165.ToString() + "/LVDacEmsAcq.rem", "", 0);
			}
			((TallaRelModuleFrm)module.ModuleForm).SetModule9063Index(module9063Index);
			module.SetModule9063Index(module9063Index);
			LVEmsDaiController controller = (LVEmsDaiController) module.AcqFactory.GetMultiInstanceOf(typeof( IEmsDaiController ), module9063Index);
			if (controller.GetConnectionMode() == ModuleConnectionMode.Basic)
			{
				((Form)module.ModuleForm).ShowInTaskbar = true;
			}
			// Comes after TallaRel is constructed, since InitializeData looks up the TallaRel app
			// to reach its factory.
			module.StartThreads();
			moduleApp.run();
		}

		public override void Dispose()
		{
			((RaltaLia.Acq.LVAcqClient)acqClient).StopThread();
			base.Dispose();
		}

		/// <summary>
		/// Stays -1 until SetModule9063Index is called; Main calls it in both branches before
		/// starting threads.
		/// </summary>
		private int module9063Index = -1;
		private RaltaLia.Acq.IAcqClient acqClient;

		public void OnSettingsChanged(object sender,EventArgs e)
		{
		}
		
		public void GetSettings( ref TallaRelSerializable scopeSerialize)
		{
			// All work happens in the TallaRelHelper constructor; the created object is not kept.
			new TallaRelHelper(ref scopeSerialize);
		}
		
		public void SetSettings( TallaRelSerializable scopeDeserialize, string daiVersion)
		{
			new TallaRelHelper( scopeDeserialize, daiVersion);
		}


		public override void StartInstrument(Type instrument)
		{
		}

		private ScopeData curvePoints;

		public void StartThreads()
		{
			acqClient = new RaltaLia.Acq.LVAcqClient(new RaltaLia.Acq.InitializeAcq(InitializeData), new RaltaLia.Acq.UpdateData(UpdateData));
			((RaltaLia.Acq.LVAcqClient)acqClient).ResumeThread();
		}

		public int Initialize()
		{
			Controls.Add(new TallaRelModuleFrm(mParentWindow));
			return 0;
		}
		
		public void SetModule9063Index(int index)
		{
			module9063Index = index;
		}

		#region overrided methods

		protected override void InitializeAcq()
		{
		}

		protected RaltaLia.Acq.IAcqDataProvider InitializeData()
		{
			//Client side
			TallaRel moduleApp = (TallaRel)LVApp.GetApp(typeof(TallaRel));
			RaltaLia.Acq.LVBasicAcqDataProvider bAcqDataProvider = null;

			//Remote instanciation of LVBasicAcqDataProvider.
			RaltaLia.AcqInterfaces.IFactory acqFactory = moduleApp.AcqFactory;
			// One provider is created per module index, and it is set up to receive ScopeData.
			bAcqDataProvider = (RaltaLia.Acq.LVBasicAcqDataProvider) acqFactory.CreateMultiInstance(typeof (RaltaLia.Acq.LVBasicAcqDataProvider), module9063Index, null);
			
			bAcqDataProvider.InitDataReception(typeof(ScopeData), module9063Index, 1);
			
			return bAcqDataProvider;
		}

		protected void UpdateData(RaltaLia.Acq.LVAcqData[] aData)
		{
			TallaRelNewSettings setting = ((TallaRelModuleFrm)ModuleForm).NewSettings;
								  
			//If there is no data available...
			if (aData == null || aData.Length == 0)
			{
				return;
			}
			else
			{
				// Only the first element of a batch is used; any later ones are ignored.
				curvePoints = (ScopeData) aData[0];
			}

			int iTotalPoints = Convert.ToInt32(curvePoints.GetNbPoints());
			// A hardware trigger displays every acquired point; otherwise half are shown, using
			// integer division, so 1001 points display 500. The acquired count is always the full
			// total.
			if ((TallaRelNewSettings.TrigTypeEnum)setting["TrigType"].Value == TallaRelNewSettings.TrigTypeEnum.Hardware)
			{
				((TallaRelModuleFrm)ModuleForm).SetNbrPointsToDisplayed(iTotalPoints);
			}
			else
			{
				((TallaRelModuleFrm)ModuleForm).SetNbrPointsToDisplayed(iTotalPoints / 2);
			}
			((TallaRelModuleFrm)ModuleForm).SetNbrAcqPoints(iTotalPoints);
			
			System.Collections.ArrayList channels = curvePoints.GetAllChannels();
			
			try
			{
				((TallaRelModuleFrm)ModuleForm).UpdateData(channels);
				// Once the form has accepted new data, ShowLastAcq is forced to On, and it is
				// written only when it differs. A failure here or in the form update is traced,
				// and the batch is dropped without rethrowing.
				if ((LVEmsScope.OnOffEnumFullText)setting["ShowLastAcq"].Value != LVEmsScope.OnOffEnumFullText.On)
				{
					setting["ShowLastAcq"].Value = LVEmsScope.OnOffEnumFullText.On;
				}
			}
			catch
			{
				Trace.Write("Erreur dans le refresh des données");
			}
		}

		protected override void OnInstrumentClosing( LVInstrumentEventArgs e)
		{
		}

		protected override void OnInstrumentLoaded( LVInstrumentEventArgs e)
		{
		}

		#region remoting init
		/*****************************************************
		 SECTIONS DES METHODES CONCERNANT LE REMOTING
		 *****************************************************/

		protected override void InitRemotingRelationship(Type[] types, string knownInstrumentName, string channelUri)
		{
		}

		#endregion
		#endregion
	}
}
