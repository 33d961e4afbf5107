/*
 * Hosts an eight-channel oscilloscope window: a dock panel holds the graph panel, a settings grid
 * and a color form, and a menu and a tool strip carry the same command ids. Menu clicks and tool
 * strip clicks both end in ProcessCommand, which flips check marks and writes values into the
 * shared newSettings object. That object's SettingsChanged events come back to OnSettingsChanged,
 * which keeps menus, buttons, channel scales and stored memories in step with the settings.
 * Acquisitions are requested through AskData, once or on a timer whose interval follows the time
 * base, and finished curves return through UpdateData. The AI* methods keep per-analog-input type
 * and range arrays that SelectInputType reads to pick each channel's units. The same readings feed
 * the printed page, the text export and the record tables built by GetTableSetting and
 * GetTableData.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.LVDacEms.LVEmsCommon;
using Translation = RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings;
using RaltaLia.Localization;
using RaltaLia.Settings;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;


namespace RaltaLia.LVDacEms.TallaRel
{
	/// <summary>
	/// Description résumée de FrmTallaRel.
	/// </summary>
	public class TallaRelModuleFrm : LVModuleForm, ITranslatableContainer
	{
		#region Declaration
		/// <summary>
		/// Tool strip whose buttons carry a menu command id in their Tag, so one click handler,
		/// OnToolstripButtonClick, routes every button to ProcessCommand just as the menu does.
		/// </summary>
		LVToolStrip lvToolStrip;
		private System.Windows.Forms.ToolStripButton tsBtnPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsBtnRefresh;
		/// <summary>
		/// Its Checked state is what ModeContinuousRefresh reports; ProcessCommand, AskData and
		/// OnSettingsChanged set it together with continuousRefreshMenuItem so both show the same
		/// state.
		/// </summary>
		private System.Windows.Forms.ToolStripButton tsBtnContinuousRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsBtnAutoScale;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Sends the StoreMem1 command, which stores the shown curves into graph panel memory slot
		/// 0 and makes the memory 1 view controls usable.
		/// </summary>
		private System.Windows.Forms.ToolStripButton tsBtnMemory1;
		private System.Windows.Forms.ToolStripButton tsBtnMemory2;
		private MenuItem toolsMenuItem;
		private MenuItem memory1MenuItem;
		private MenuItem memory2MenuItem;
		/// <summary>
		/// Enabled while an acquisition can be interrupted: single and continuous refresh starts
		/// enable it, and interrupts, AskData errors and UpdateData outside continuous refresh
		/// disable it again.
		/// </summary>
		private MenuItem interruptMenuItem;
		private StatusStrip statusStrip;
		/// <summary>
		/// Shows the serial number prefix followed by the serial number that SetModule9063Index
		/// reads from the controller.
		/// </summary>
		private ToolStripStatusLabel toolStripStatusLabelSerialNumber;
		/// <summary>
		/// Hosts the graph panel as the single document and the settings and color panels as
		/// dockable windows; Initialize attaches all three to it.
		/// </summary>
		private DockPanel dockPanel;
		private MenuItem menuHorCursors;
		private MenuItem menuVertCursors;
		private MenuItem menuBothCursorsHor;
		private MenuItem menuBothCursorsVert;
		private MenuItem menuItem9;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton tsBtnHorCursors;
		private ToolStripButton tsBtnVertCursors;
		private ToolStripButton tsBtnBothCursorsHor;
		private ToolStripButton tsBtnBothCursorsVert;
		private MenuItem menuViewLastAcq;
		private MenuItem menuViewMem1;
		private MenuItem menuViewMem2;
		private MenuItem menuItem7;
		private ToolStripSeparator toolStripSeparator5;
		/// <summary>
		/// Starts checked, matching menuViewLastAcq; both follow the ShowLastAcq setting through
		/// ProcessCommand and OnSettingsChanged.
		/// </summary>
		private ToolStripButton tsBtnViewLastAcq;
		/// <summary>
		/// The two memory view buttons start disabled; the StoreMem1 and StoreMem2 commands enable
		/// them and ClearMemories disables and unchecks them again.
		/// </summary>
		private ToolStripButton tsBtnViewMem1;
		private ToolStripButton tsBtnViewMem2;
		private MenuItem menuZoomPanel;
		private MenuItem menuItem4;
		private ToolStripButton tsBtnZoomPanel;
		private ToolStripSeparator toolStripSeparator6;
		/// <summary>
		/// Shows connected in black or unconnected in red, written by SetModule9063Index and
		/// SetConnectionState.
		/// </summary>
		private ToolStripStatusLabel toolStripStatusLabelConnectState;

		// The graphic panel to be printed
		protected LVScopeGraphicPanel scopeGraphicPanel;

		// The settings panel to be printed
		protected TallaRelNewSettingsPanel scopeNewSettingsPanel;

		// Used to know where we are in the process of printing both the graphic and
		// the settings panels
		protected bool printedPanel = false;

		// The timer
		System.Windows.Forms.Timer timer;

		/// <summary>
		/// Used as a one-shot timer: DisplayTrigHardwareMsg sets its interval and starts it, and
		/// OnHardDelayTick closes the waiting message and stops it on the first tick.
		/// </summary>
		System.Windows.Forms.Timer timerHardDelay;

		/// <summary>
		/// Unit system code set by UnitsChanged and 0 until then. SelectInputType, GetAIUnits and
		/// GetChannelsUnits branch on it: codes 2 and 3 pick the TORQUE_LBFIN types, codes 0 and 2
		/// pick POWER for input 21, and codes 0 and 1 pick LKEY_558 for analog type 5.
		/// </summary>
		int unitsType;

		// The document that will be printed
		PrintDocument printDocument;

		#endregion Declaration

		#region Attributes
		// Container used in the ExportData function to store the calculated data
		ArrayList saveData;

		// Required designer variable.
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Module menu whose items are identified through idProvider; OnMenuItemClick and
		/// OnMenuPopUp read those string ids from LVModuleMenuEventArgs instead of comparing menu
		/// item objects.
		/// </summary>
		private LVModuleMenu mainMenu;
		private MenuItem fileMenuItem;
		private MenuItem printMenuItem;
		private MenuItem printPreviewMenuItem;
		private MenuItem printSetupMenuItem;
		/// <summary>
		/// Starts disabled; OnSettingsChanged enables it as soon as any channel input is not zero
		/// and disables it when all eight are zero.
		/// </summary>
		private MenuItem exportDataMenuItem;
		private MenuItem menuItem1;
		private MenuItem closeMenuItem;
		private MenuItem viewMenuItem;
		private MenuItem colorSettingsMenuItem;
		private MenuItem menuItem3;
		/// <summary>
		/// Starts disabled and is enabled and disabled together with tsBtnRefresh by
		/// OnSettingsChanged, depending on whether any channel has an input.
		/// </summary>
		private MenuItem refreshMenuItem;
		private MenuItem continuousRefreshMenuItem;
		private MenuItem optionsMenuItem;
		private MenuItem autoScaleMenuItem;
		private MenuItem helpMenuItem;
		private MenuItem contentsAndIndexMenuItem;
		private LVLanguagePropertyProvider languageProvider;
		private ImageList tbBtnImageList;
		/// <summary>
		/// Created, shown floating and then hidden in Initialize; Dispose disposes it and sets the
		/// field to null, which is why SortColorSettingsForm checks it for null.
		/// </summary>
		private TallaRelColorSettingsForm colorSettingsForm;
		private MenuItem scopeSettingsMenuItem;

		/// <summary>
		/// Maps menu items to string ids such as View.Refresh; the tool strip buttons' Tag values
		/// use the same strings, so both paths reach the same ProcessCommand case.
		/// </summary>
		private LVIdPropertyProvider idProvider;
		
		// Remaining attributes
		private bool dataInProgress = false;


		/// <summary>
		/// Application object stored in Initialize; OnSettingsChanged calls it to announce that the
		/// settings used by the data table changed.
		/// </summary>
		protected TallaRel scope;
		/// <summary>
		/// Settings object shared by the grid panel, the menus and the acquisition: values are read
		/// and written by name through its indexer, and changes to the names subscribed in
		/// Initialize raise OnSettingsChanged.
		/// </summary>
		private TallaRelNewSettings newSettings;
		/// <summary>
		/// Index of the acquisition controller this window uses, set by SetModule9063Index and
		/// passed on to newSettings so both address the same controller.
		/// </summary>
		private int module9063Index;

		// Définition des constantes
		private const uint  PROCESS_ALL_ACCESS = 0x1F0FFF;

		/// <summary>
		/// Last state reported for this window's serial number; GetConnectionState reads it back on
		/// the UI thread.
		/// </summary>
		private LVEmsGlobal.ConnectionState connectionState;

		/// <summary>
		/// Stored by SetACNetwork and returned unchanged by GetACNetwork.
		/// </summary>
		private LVEmsGlobal.ACNetwork acNetwork;
		/// <summary>
		/// Signal type of each of the eight analog inputs, indexed by the channel input code minus
		/// 13, so input code 13 uses slot 0 and code 20 uses slot 7. SelectInputType adds
		/// BASE_AI_TYPES to these values, and AIChanged replaces the whole array.
		/// </summary>
		private int[] aiTypes = new int[8];
		/// <summary>
		/// Upper range of each analog input, indexed like aiTypes; SelectInputType compares it with
		/// 30 to choose between the analog voltage type and the generic voltage type.
		/// </summary>
		private float[] aiMax = new float[8];
		/// <summary>
		/// Lower range of each analog input, indexed like aiTypes; SelectInputType compares it with
		/// -30 in the same test as aiMax.
		/// </summary>
		private float[] aiMin = new float[8];

		// Used to know whether initialization is in progress
		private bool initializing = true;

		// The serial number of the 9063 module
		private string serialNumber = "";
		#endregion
		[DllImport ("kernel32.dll", SetLastError=true)]
		static extern int GetProcessAffinityMask (int hProcess, ref int lpProcessAffinityMask, ref int systemAffinityMask);
		[DllImport ("KERNEL32.DLL",
			CharSet = CharSet.Auto,PreserveSig=true)]
		static extern int SetProcessAffinityMask (
			int hProcess, int systemAffinityMask);
		[DllImport ("KERNEL32.DLL",
			 CharSet = CharSet.Auto, PreserveSig=true)]
		static extern int CloseHandle (
			 int hProcess);
		[DllImport ("KERNEL32.DLL",
			 CharSet = CharSet.Auto, PreserveSig=true)]
		public static extern int OpenProcess (uint dwDesiredAccess, int bInheritHandle,  uint dwProcessId);

		#region Constructor
		///<summary>
		///<para>Constructor of this class</para>
		///<para>Creates the class, the print document, the graphic panel and the timers</para>
		///</summary>
		public TallaRelModuleFrm(IntPtr hParent) 
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// Created right after the designer code, before the language registration, the graph
			// panel and the timers, so every later step and handler finds the settings in place.
			newSettings = new TallaRelNewSettings();
			// Registers this form's language provider in the shared table so the language code can
			// find and translate the controls tagged with translation ids.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			// Must be called since the LVModuleMenu is an ItemPopup type
			mainMenu.EnableItemEvents();
			// Calls the base class's Initialize, not this class's override; the override runs
			// later from OnLoad, once the form is loading.
			base.Initialize();
			
			// These docking values replace the ones set in InitializeComponent, which sets the
			// tool window value to false.
			dockPanel.DockTabStatusDocument = false;
			dockPanel.DockTabStatusToolWindow = true;
			// Sets the parent of this module to be the other one so it stays displayed
			// on top of it without being on taskbar
			Win32.SetWindowLong(Handle,Win32.GWW_HWNDPARENT,hParent);

			//Initializes the printdocument
			printDocument = new PrintDocument();
			// Zero default margins; the Page Setup dialog in ProcessCommand also uses zero minimum
			// margins and turns margin editing off, so these stay as set.
			printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			// OnPrintPage draws every page for both printing and preview, and keeps track of the
			// page in printedPanel.
			printDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);

			// Initializes the graphic panel
			this.InitGraphicPanel();

			// Initializes the timer
			this.timer = new System.Windows.Forms.Timer();
			// Sets the interval to 100ms
			this.timer.Interval = 100;
			// Each tick launches the next continuous-refresh sweep; RefreshInContinuousRefresh
			// recomputes this interval from the time base before the timer is first started, so
			// the 100 ms here is only a starting value.
			this.timer.Tick += new EventHandler(OnTick);

			// Initializes the timer used to display a message if the
			// hardware trigger is delayed for a long time
			this.timerHardDelay = new System.Windows.Forms.Timer();
			// No interval is set here; DisplayTrigHardwareMsg sets it from the computed trigger
			// delay before each start.
			this.timerHardDelay.Tick += new EventHandler(OnHardDelayTick);

			// Both activation handlers call SetWindowPos on this form's handle with fixed
			// arguments each time activation changes.
			this.Activated += new EventHandler(this.TallaRelModuleFrm_Activated);
			this.Deactivate += new EventHandler(this.TallaRelModuleFrm_Deactivate);
		}
		#endregion Constructor

		/// <summary>
		/// Initializes the graphic panel
		/// </summary>
		public virtual void InitGraphicPanel()
		{
			// Creates an eight-channel graph panel. The constructor calls this virtual method, so
			// an override in a derived form runs before that form's own constructor body and
			// cannot rely on fields set there.
			scopeGraphicPanel = new LVScopeGraphicPanel(8);
		}

		/// <summary>
		///	Returns the value returned in the new settings used to configure this Object
		/// </summary>
		public TallaRelNewSettings NewSettings
		{
			// Returns the live settings instance held by this form, so changes a caller makes
			// through it raise this form's setting handlers.
			get{ return newSettings; }
		}

		/// <summary>
		///	Sets the number of points to display and refreshes the display
		/// </summary>
		/// <param name="nbrPoints">Number of points to display</param>
		public void SetNbrPointsToDisplayed(int nbrPoints)
		{
			// Passes the count straight to the graph panel; MakeExportFile later reads it back as
			// NbrDisplayedPoints to size the exported data rows.
			this.scopeGraphicPanel.NbrDisplayedPoints = nbrPoints;
		}


		/// <summary>
		///	Sets the number of points of an acquisition and refreshes the display
		/// </summary>
		/// <param name="nbrPoints">Number of points of an acquisition</param>
		public void SetNbrAcqPoints(int nbrPoints)
		{
			// Stored on the graph panel only; this form keeps no copy of the acquisition point
			// count.
			this.scopeGraphicPanel.NbrAcqPoints = nbrPoints;

		}
	

		/// <summary>
		/// When the signal type of a channel [ar an analog input] has changed, we must
		/// modify the Type attribute and change the units and scale of this 
		/// analog input channel
		/// </summary>
		/// <param name="types">Analog input signal types</param>
		public void AIChanged(int[] types)
		{
			// Reads each channel's selected input from the settings; codes 13 to 20 are the analog
			// inputs whose type may have changed.
			LVEmsScope.Input[] channelInput = 
				{
					(LVEmsScope.Input)this.newSettings["Ch1Input"].Value, 
					(LVEmsScope.Input)this.newSettings["Ch2Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch3Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch4Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch5Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch6Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch7Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch8Input"].Value
				};

			// Both arrays hold one entry per analog input, so a call with another length throws
			// before any stored state changes.
			if (aiTypes.Length != types.Length)
			{
				throw new Exception("Array sizes differ");
			}

			// Keeps the old array to compare against. The caller must pass a new array: if types
			// were the same instance as aiTypes, previous and types would hold the same values and
			// no channel would be rescaled.
			int[] previous = aiTypes;

			// Stored before the loop because SelectInputType reads aiTypes, so the units chosen
			// below already use the new types.
			aiTypes = types;

			// Slot in aiTypes for a channel's analog input: input code 15 gives slot 2, code 20
			// gives slot 7.
			int index;
			// Traverses the channel input array
			for (int i=0;i<8;i++)
			{
				// Analog input channel
				if ((int)channelInput[i] >= 13 && (int)channelInput[i] <= 20)
				{
					// Do not use LVConstant.ChannelToAi() because it remaps the
					// channels by skipping the non-installed analog inputs
					index = (int)channelInput[i]-13;
					// The type has changed
					if (index >= 0 && index < aiTypes.Length)
					{
						// Only channels routed to an analog input whose type changed get a new
						// scale list and graph units. Example: channel index i uses input 15,
						// previous[2] was 0 and types[2] is 5, so channel i is rescaled from
						// SelectInputType(15).
						if (previous[index] != types[index])
						{
							// Changes units and scale settings
							this.newSettings.ChangeScaleList(i, this.SelectInputType((int)channelInput[i]));
							// Changes graphic panel units
							this.ScopeGraphicPanel.SetChannelUnits( i, this.SelectInputType((int)channelInput[i]));
						}
					}
				}
			}

			// Rebuilds the settings interface and redraws the curves on every call, even when no
			// channel's type changed.
			RecreateSettingsModulePanel();

			// Shrinks the settings panel
			if (initializing)
			{
				// Happens only on the first call, while initializing is still true; later calls
				// leave the panel's expanded items as the user left them.
				this.ScopeNewSettingsPanel.CollapseAllItems();
				initializing = false;
			}
		}

		/// <summary>
		/// When the max of a channel [ar an analog input] is changed, we must
		/// modify the Max attribute and change the units and scale of this 
		/// analog input channel
		/// </summary>
		/// <param name="max">Maximum of the analog input range</param>
		public void AIMaxChanged(float[] max)
		{
			// Reads each channel's selected input so only channels routed to an analog input,
			// codes 13 to 20, are checked below.
			LVEmsScope.Input[] channelInput = 
				{
					(LVEmsScope.Input)this.newSettings["Ch1Input"].Value, 
					(LVEmsScope.Input)this.newSettings["Ch2Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch3Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch4Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch5Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch6Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch7Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch8Input"].Value
				};

			// One maximum per analog input; a different length throws before any maximum is
			// stored.
			if (this.aiMax.Length != max.Length)
			{
				throw new Exception("Array sizes differ");
			}

			// Traverses the channel input array
			for (int i=0;i<8;i++)
			{
				// Analog input channel
				if ((int)channelInput[i] >= 13 && (int)channelInput[i] <= 20)
				{
					// The maximum has changed
					if (aiMax[(int)channelInput[i]-13] != max[(int)channelInput[i]-13])
					{
						// The new maximum is written into the stored array before SelectInputType
						// runs, because SelectInputType compares aiMax with 30. Example: raising a
						// maximum from 10 to 100 on a VOLTAGE_AI input makes that channel switch
						// to the generic VOLTAGE scale list.
						aiMax[(int)channelInput[i]-13] = max[(int)channelInput[i]-13];
						// Changes units and scale settings
						this.newSettings.ChangeScaleList(i, this.SelectInputType((int)channelInput[i]));
						// Changes graphic panel units
						this.ScopeGraphicPanel.SetChannelUnits( i, this.SelectInputType((int)channelInput[i]));
					}
				}
			}

			// The caller's array then replaces the stored one, so inputs not used by any channel
			// take the new values too, and the next call compares against it.
			aiMax = max;

			// The settings interface and curves are refreshed after every call, changed or not.
			RecreateSettingsModulePanel();
		}
		
		/// <summary>
		/// When the min of a channel [ar an analog input] is changed, we must
		/// modify the Min attribute and change the units and scale of this 
		/// analog input channel
		/// </summary>
		/// <param name="min">Minimum of the analog input range</param>
		public void AIMinChanged(float[] min)
		{
			// Reads each channel's selected input so only channels routed to an analog input,
			// codes 13 to 20, are checked below.
			LVEmsScope.Input[] channelInput = 
				{
					(LVEmsScope.Input)this.newSettings["Ch1Input"].Value, 
					(LVEmsScope.Input)this.newSettings["Ch2Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch3Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch4Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch5Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch6Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch7Input"].Value,
					(LVEmsScope.Input)this.newSettings["Ch8Input"].Value
				};

			// One minimum per analog input; a different length throws before any minimum is
			// stored.
			if (this.aiMin.Length != min.Length)
			{
				throw new Exception("Array sizes differ");
			}

			// Traverses the channel input array
			for (int i=0;i<8;i++)
			{
				// Analog input channel
				if ((int)channelInput[i] >= 13 && (int)channelInput[i] <= 20)
				{
					// The minimum has changed
					if (aiMin[(int)channelInput[i]-13] != min[(int)channelInput[i]-13])
					{
						// Written before SelectInputType runs, which tests aiMin against -30.
						// Example: lowering a minimum from -10 to -100 on a VOLTAGE_AI input gives
						// that channel the generic VOLTAGE scale list.
						aiMin[(int)channelInput[i]-13] = min[(int)channelInput[i]-13];
						// Changes units and scale settings
						this.newSettings.ChangeScaleList(i, this.SelectInputType((int)channelInput[i]));
						// Changes graphic panel units
						this.ScopeGraphicPanel.SetChannelUnits( i, this.SelectInputType((int)channelInput[i]));
					}
				}
			}

			// The caller's array replaces the stored one, including inputs no channel uses, and
			// becomes the reference for the next call.
			aiMin = min;

			// The settings interface and curves are refreshed after every call, changed or not.
			RecreateSettingsModulePanel();
		}

		/// <summary>
		///	When the units of the analog input signals are changed, we must change 
		///	the names of the channels in the graphic panel and the scale in the DataGrid
		/// </summary>
		/// <param name="units">Units of the analog input signal</param>
		public void UnitsChanged(int units)
		{
			// Stored first so later SelectInputType and unit-name lookups use the new code; this
			// method itself does not recompute channel scale lists.
			this.unitsType = units;

			// The graph panel and the settings each receive the same code.
			this.scopeGraphicPanel.UnitsChanged(units);
			this.newSettings.UnitsChanged(units);
		}

		/// <summary>
		///	Sets the AC network frequency and voltage.
		///	Must be called to tell the newSettings class how to calculate 
		///	periodic signals.
		/// </summary>
		/// <param name="network">AC network frequency and voltage</param>
		public virtual void SetACNetwork(LVEmsGlobal.ACNetwork network)
		{
			acNetwork = network;
		}

		/// <summary>
		/// Sets the index of the 9063 module used by this panel.
		/// </summary>
		/// <param name="index">Module index</param>
		public void SetModule9063Index(int index)
		{
			LVModule module = TallaRel.GetApp().Module;
			// Gets the controller instance for this index from the acquisition factory, asked for
			// by the controller interface type and the index.
			IEmsDaiController emsDaiController = (IEmsDaiController)module.AcqFactory.GetMultiInstanceOf(typeof(IEmsDaiController), index);
			module9063Index = index;
			// The serial number is kept so SetConnectionState can ignore state reports for other
			// modules.
			serialNumber = emsDaiController.GetModuleSerialNumber();
			this.toolStripStatusLabelSerialNumber.Text = Translation.SerialNumberPrefix + serialNumber;
			// The status shows connected as soon as a module index is assigned; later reports
			// change it through SetConnectionState.
			this.toolStripStatusLabelConnectState.Text = Translation.StateConnected;
			this.toolStripStatusLabelConnectState.ForeColor = Color.Black;

			// Passed on last so the settings address the same controller as this window.
			newSettings.SetModule9063Index(this.module9063Index);
		}

		/// <summary>
		/// Sets the connection state for the module identified by its serial number
		/// </summary>
		/// <param name="sn">Serial number</param>
		/// <param name="state">Connection state</param>
		public void SetConnectionState(string sn, LVEmsGlobal.ConnectionState state)
		{
			// May be called from a non-UI thread; it then re-enters itself on the form's thread
			// through Invoke, which waits for that call to finish, and returns.
			if (this.InvokeRequired)
			{
				this.Invoke(new SetConnectionStateThreadSafe(SetConnectionState), new object[] { sn, state });
				return;
			}
			// Reports for other serial numbers leave the stored state and labels unchanged.
			if (this.serialNumber == sn)
			{
				this.connectionState = state;
				// Every state other than Connected is shown as unconnected in red.
				if (state == LVEmsGlobal.ConnectionState.Connected)
				{
					this.toolStripStatusLabelConnectState.Text = Translation.StateConnected;
					this.toolStripStatusLabelConnectState.ForeColor = Color.Black;
				}
				else
				{
					this.toolStripStatusLabelConnectState.Text = Translation.StateUnconnected;
					this.toolStripStatusLabelConnectState.ForeColor = Color.Red;
				}
			}
		}

		public LVEmsGlobal.ConnectionState GetConnectionState()
		{
			// Read on the UI thread, through Invoke when needed, and the returned object is
			// unboxed to the enum.
			if (this.InvokeRequired)
			{
				return (LVEmsGlobal.ConnectionState)this.Invoke(new GetConnectionStateThreadSafe(GetConnectionState), null);
			}
			return this.connectionState;
		}

		/// <summary>
		///	Gets the AC network frequency and voltage
		/// </summary>
		/// <returns>AC network frequency and voltage</returns>
		public LVEmsGlobal.ACNetwork GetACNetwork()
		{
			return this.acNetwork;
		}

		/// <summary>
		///	Resets settings
		/// </summary>
		public void ResetSettings() 
		{			
			// Marshals to the UI thread because the setting writes below raise handlers that
			// update controls.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(ResetSettings));
				return;
			}
			// Every setting that declares a default goes back to it through the settings indexer,
			// so the change handlers write it to the module and redraw the screen.
			foreach (PropertyInfo property in this.newSettings.GetType().GetProperties())
			{
				// Properties without a DefaultValueAttribute keep their current value.
				DefaultValueAttribute defaultValue = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
				if (defaultValue != null)
					this.newSettings[property.Name].Value = defaultValue.Value;
			}
		}

		/// <summary>
		///	Gets the format of the information to save
		/// </summary>
		/// <param name="instrument">Instrument</param>
		/// <param name="instrumentName">Instrument name</param>
		/// <param name="setting">Name of the setting</param>
		public void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting) 
		{
			// Unit name per analog input slot, then mapped below to a unit name per channel from
			// each channel's input code.
			string[] aiUnits = this.GetAIUnits(); 
			string[] channelsUnits = this.GetChannelsUnits(aiUnits);
			// Initial instance only; each row below creates its own record.
			LVRecordSetting recordData = new LVRecordSetting();
			LVModule module = TallaRel.GetApp().Module;
			string[] channelsData = new string[8];
			TallaRelNewSettings.TimeUnitsEnum timeUnits;

			// The time units decide the titles and unit of the three cursor rows.
			timeUnits = (TallaRelNewSettings.TimeUnitsEnum)this.newSettings["TimeUnits"].Value;

			// Each channel's input enum name goes into the last field of every row that belongs to
			// that channel.
			channelsData[0] = ((LVEmsScope.Input)this.newSettings["Ch1Input"].Value).ToString();
			channelsData[1] = ((LVEmsScope.Input)this.newSettings["Ch2Input"].Value).ToString();
			channelsData[2] = ((LVEmsScope.Input)this.newSettings["Ch3Input"].Value).ToString();
			channelsData[3] = ((LVEmsScope.Input)this.newSettings["Ch4Input"].Value).ToString();
			channelsData[4] = ((LVEmsScope.Input)this.newSettings["Ch5Input"].Value).ToString();
			channelsData[5] = ((LVEmsScope.Input)this.newSettings["Ch6Input"].Value).ToString();
			channelsData[6] = ((LVEmsScope.Input)this.newSettings["Ch7Input"].Value).ToString();
			channelsData[7] = ((LVEmsScope.Input)this.newSettings["Ch8Input"].Value).ToString();

			float ech;

			// ech is the horizontal step in seconds: the TimeBase enum value divided by 1,000,000
			// when XYMode is 0, otherwise the XYSampling value divided the same way. Example: a
			// value of 50000 gives 0.05.
			if ((int)(LVEmsScope.OnOffEnumFullText)this.newSettings["XYMode"].Value == 0)
			{
				// Calculates the time base in s
				ech = (int)(TallaRelNewSettings.TimeBaseEnum)this.newSettings["TimeBase"].Value/1000000.0f;
			}
			else
			{
				// Calculates the XY sampling in s
				ech = (int)(TallaRelNewSettings.XYSamplingEnum)this.newSettings["XYSampling"].Value/1000000.0f;
			}
			// The instrument id is the runtime type name of the application object; AddRecord uses
			// the same name so both tables carry the same id.
			instrument = TallaRel.GetApp().GetType().Name;
			instrumentName = Translation.LKEY_205;

			// The caller's list is emptied and refilled with 51 rows: three cursor rows, then six
			// rows for each of the eight channels.
			setting.Clear();
			string unit;
			string cur1Title;
			string cur2Title;
			string curDiffTitle;
			switch (timeUnits)
			{
				case TallaRelNewSettings.TimeUnitsEnum.Seconds :
					cur1Title = Translation.LKEY_241; 
					cur2Title = Translation.LKEY_242; 
					curDiffTitle = Translation.LKEY_243; 
					// In seconds mode ech picks one of three unit labels: below 0.0001, below 0.1,
					// or anything larger. Example: ech 0.05 gives LKEY_197 and ech 0.00005 gives
					// LKEY_196.
					if (ech < 0.0001)
					{
						unit = Translation.LKEY_196;
					}
					else if (ech < 0.1)
					{
						unit = Translation.LKEY_197;
					}
					else
					{
						unit = Translation.LKEY_198;
					}

					break;
				case TallaRelNewSettings.TimeUnitsEnum.Degrees :
					cur1Title = Translation.Cursor1Angle; 
					cur2Title = Translation.Cursor2Angle; 
					curDiffTitle = Translation.CursorDiffAngle; 
					unit = "°";
					break;
				case TallaRelNewSettings.TimeUnitsEnum.Hertz :
					cur1Title = Translation.Cursor1Freq; 
					cur2Title = Translation.Cursor2Freq; 
					curDiffTitle = Translation.CursorDiffFreq; 
					unit = "Hz";
					break;
				// Any other time unit value uses the seconds titles with the plain unit s.
				default :
					cur1Title = Translation.LKEY_241; 
					cur2Title = Translation.LKEY_242; 
					curDiffTitle = Translation.LKEY_243; 
					unit = "s";
					break;
			}

			// The three cursor rows share the unit chosen above and carry no channel data.
			recordData = new LVRecordSetting(instrument, cur1Title,"",unit,"","");
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, cur2Title,"",unit,"","");
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, curDiffTitle,"",unit,"","");
			setting.Add(recordData);

			// Six rows per channel in the order GetTableData fills them: C1, C2, Diff, RMS, AVG
			// and Freq; the first five use the channel's unit and the sixth uses LKEY_234.
			recordData = new LVRecordSetting(instrument, Translation.LKEY_244,"",channelsUnits[0],"",channelsData[0]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_245,"",channelsUnits[0],"",channelsData[0]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_246,"",channelsUnits[0],"",channelsData[0]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_247,"",channelsUnits[0],"",channelsData[0]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_248,"",channelsUnits[0],"",channelsData[0]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_249,"",Translation.LKEY_234,"",channelsData[0]);
			setting.Add(recordData);

			// Channel 2 rows follow the same six-row pattern with index 1; each later block moves
			// one index up until channel 8 uses index 7.
			recordData = new LVRecordSetting(instrument, Translation.LKEY_250,"",channelsUnits[1],"",channelsData[1]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_251,"",channelsUnits[1],"",channelsData[1]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_252,"",channelsUnits[1],"",channelsData[1]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_253,"",channelsUnits[1],"",channelsData[1]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_254,"",channelsUnits[1],"",channelsData[1]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_255,"",Translation.LKEY_234,"",channelsData[1]);
			setting.Add(recordData);

			recordData = new LVRecordSetting(instrument, Translation.LKEY_256,"",channelsUnits[2],"",channelsData[2]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_257,"",channelsUnits[2],"",channelsData[2]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_258,"",channelsUnits[2],"",channelsData[2]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_259,"",channelsUnits[2],"",channelsData[2]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_260,"",channelsUnits[2],"",channelsData[2]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_261,"",Translation.LKEY_234,"",channelsData[2]);
			setting.Add(recordData);

			recordData = new LVRecordSetting(instrument, Translation.LKEY_262,"",channelsUnits[3],"",channelsData[3]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_263,"",channelsUnits[3],"",channelsData[3]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_264,"",channelsUnits[3],"",channelsData[3]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_265,"",channelsUnits[3],"",channelsData[3]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_266,"",channelsUnits[3],"",channelsData[3]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_267,"",Translation.LKEY_234,"",channelsData[3]);
			setting.Add(recordData);

			recordData = new LVRecordSetting(instrument, Translation.LKEY_268,"",channelsUnits[4],"",channelsData[4]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_269,"",channelsUnits[4],"",channelsData[4]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_270,"",channelsUnits[4],"",channelsData[4]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_271,"",channelsUnits[4],"",channelsData[4]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_272,"",channelsUnits[4],"",channelsData[4]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_273,"",Translation.LKEY_234,"",channelsData[4]);
			setting.Add(recordData);

			recordData = new LVRecordSetting(instrument, Translation.LKEY_274,"",channelsUnits[5],"",channelsData[5]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_275,"",channelsUnits[5],"",channelsData[5]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_276,"",channelsUnits[5],"",channelsData[5]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_277,"",channelsUnits[5],"",channelsData[5]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_278,"",channelsUnits[5],"",channelsData[5]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_279,"",Translation.LKEY_234,"",channelsData[5]);
			setting.Add(recordData);

			recordData = new LVRecordSetting(instrument, Translation.LKEY_280,"",channelsUnits[6],"",channelsData[6]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_281,"",channelsUnits[6],"",channelsData[6]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_282,"",channelsUnits[6],"",channelsData[6]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_283,"",channelsUnits[6],"",channelsData[6]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_284,"",channelsUnits[6],"",channelsData[6]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_285,"",Translation.LKEY_234,"",channelsData[6]);
			setting.Add(recordData);

			recordData = new LVRecordSetting(instrument, Translation.LKEY_286,"",channelsUnits[7],"",channelsData[7]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_287,"",channelsUnits[7],"",channelsData[7]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_288,"",channelsUnits[7],"",channelsData[7]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_289,"",channelsUnits[7],"",channelsData[7]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_290,"",channelsUnits[7],"",channelsData[7]);
			setting.Add(recordData);
			recordData = new LVRecordSetting(instrument, Translation.LKEY_291,"",Translation.LKEY_234,"",channelsData[7]);
			setting.Add(recordData);
		}
	
		/// <summary>
		///	Gets the datarecord to save
		/// </summary>
		/// <param name="data">Datarecord</param>
		public void GetTableData(ref ArrayList data) 
		{
			// Emptied first, as in GetTableSetting, so the two lists line up position by position.
			data.Clear();

			// These records are added in the same order as the rows built in GetTableSetting, so
			// they line up by position. The cursor rows take its titles for the time units.
			TallaRelNewSettings.TimeUnitsEnum timeUnits = (TallaRelNewSettings.TimeUnitsEnum)this.newSettings["TimeUnits"].Value;
			// The nested conditions pick the same titles as the switch in GetTableSetting:
			// Degrees, then Hertz, and every other value the seconds titles.
			AddRecord(ref data, timeUnits == TallaRelNewSettings.TimeUnitsEnum.Degrees ? Translation.Cursor1Angle : timeUnits == TallaRelNewSettings.TimeUnitsEnum.Hertz ? Translation.Cursor1Freq : Translation.LKEY_241, this.scopeGraphicPanel.TextLabelTimeC1);
			AddRecord(ref data, timeUnits == TallaRelNewSettings.TimeUnitsEnum.Degrees ? Translation.Cursor2Angle : timeUnits == TallaRelNewSettings.TimeUnitsEnum.Hertz ? Translation.Cursor2Freq : Translation.LKEY_242, this.scopeGraphicPanel.TextLabelTimeC2);
			AddRecord(ref data, timeUnits == TallaRelNewSettings.TimeUnitsEnum.Degrees ? Translation.CursorDiffAngle : timeUnits == TallaRelNewSettings.TimeUnitsEnum.Hertz ? Translation.CursorDiffFreq : Translation.LKEY_243, this.scopeGraphicPanel.TextLabelTimeDiff);
	
			// Each value is the text of a graph panel label, turned into a number by AddRecord.
			AddRecord(ref data, Translation.LKEY_244, this.scopeGraphicPanel.TextLabelCh1C1);
			AddRecord(ref data, Translation.LKEY_245, this.scopeGraphicPanel.TextLabelCh1C2);
			AddRecord(ref data, Translation.LKEY_246, this.scopeGraphicPanel.TextLabelCh1Diff);
			AddRecord(ref data, Translation.LKEY_247, this.scopeGraphicPanel.TextLabelCh1RMS);
			AddRecord(ref data, Translation.LKEY_248, this.scopeGraphicPanel.TextLabelCh1AVG);
			AddRecord(ref data, Translation.LKEY_249, this.scopeGraphicPanel.TextLabelCh1Freq);

			AddRecord(ref data, Translation.LKEY_250, this.scopeGraphicPanel.TextLabelCh2C1);
			AddRecord(ref data, Translation.LKEY_251, this.scopeGraphicPanel.TextLabelCh2C2);
			AddRecord(ref data, Translation.LKEY_252, this.scopeGraphicPanel.TextLabelCh2Diff);
			AddRecord(ref data, Translation.LKEY_253, this.scopeGraphicPanel.TextLabelCh2RMS);
			AddRecord(ref data, Translation.LKEY_254, this.scopeGraphicPanel.TextLabelCh2AVG);
			AddRecord(ref data, Translation.LKEY_255, this.scopeGraphicPanel.TextLabelCh2Freq);

			AddRecord(ref data, Translation.LKEY_256, this.scopeGraphicPanel.TextLabelCh3C1);
			AddRecord(ref data, Translation.LKEY_257, this.scopeGraphicPanel.TextLabelCh3C2);
			AddRecord(ref data, Translation.LKEY_258, this.scopeGraphicPanel.TextLabelCh3Diff);
			AddRecord(ref data, Translation.LKEY_259, this.scopeGraphicPanel.TextLabelCh3RMS);
			AddRecord(ref data, Translation.LKEY_260, this.scopeGraphicPanel.TextLabelCh3AVG);
			AddRecord(ref data, Translation.LKEY_261, this.scopeGraphicPanel.TextLabelCh3Freq);

			AddRecord(ref data, Translation.LKEY_262, this.scopeGraphicPanel.TextLabelCh4C1);
			AddRecord(ref data, Translation.LKEY_263, this.scopeGraphicPanel.TextLabelCh4C2);
			AddRecord(ref data, Translation.LKEY_264, this.scopeGraphicPanel.TextLabelCh4Diff);
			AddRecord(ref data, Translation.LKEY_265, this.scopeGraphicPanel.TextLabelCh4RMS);
			AddRecord(ref data, Translation.LKEY_266, this.scopeGraphicPanel.TextLabelCh4AVG);
			AddRecord(ref data, Translation.LKEY_267, this.scopeGraphicPanel.TextLabelCh4Freq);

			AddRecord(ref data, Translation.LKEY_268, this.scopeGraphicPanel.TextLabelCh5C1);
			AddRecord(ref data, Translation.LKEY_269, this.scopeGraphicPanel.TextLabelCh5C2);
			AddRecord(ref data, Translation.LKEY_270, this.scopeGraphicPanel.TextLabelCh5Diff);
			AddRecord(ref data, Translation.LKEY_271, this.scopeGraphicPanel.TextLabelCh5RMS);
			AddRecord(ref data, Translation.LKEY_272, this.scopeGraphicPanel.TextLabelCh5AVG);
			AddRecord(ref data, Translation.LKEY_273, this.scopeGraphicPanel.TextLabelCh5Freq);

			AddRecord(ref data, Translation.LKEY_274, this.scopeGraphicPanel.TextLabelCh6C1);
			AddRecord(ref data, Translation.LKEY_275, this.scopeGraphicPanel.TextLabelCh6C2);
			AddRecord(ref data, Translation.LKEY_276, this.scopeGraphicPanel.TextLabelCh6Diff);
			AddRecord(ref data, Translation.LKEY_277, this.scopeGraphicPanel.TextLabelCh6RMS);
			AddRecord(ref data, Translation.LKEY_278, this.scopeGraphicPanel.TextLabelCh6AVG);
			AddRecord(ref data, Translation.LKEY_279, this.scopeGraphicPanel.TextLabelCh6Freq);

			AddRecord(ref data, Translation.LKEY_280, this.scopeGraphicPanel.TextLabelCh7C1);
			AddRecord(ref data, Translation.LKEY_281, this.scopeGraphicPanel.TextLabelCh7C2);
			AddRecord(ref data, Translation.LKEY_282, this.scopeGraphicPanel.TextLabelCh7Diff);
			AddRecord(ref data, Translation.LKEY_283, this.scopeGraphicPanel.TextLabelCh7RMS);
			AddRecord(ref data, Translation.LKEY_284, this.scopeGraphicPanel.TextLabelCh7AVG);
			AddRecord(ref data, Translation.LKEY_285, this.scopeGraphicPanel.TextLabelCh7Freq);

			AddRecord(ref data, Translation.LKEY_286, this.scopeGraphicPanel.TextLabelCh8C1);
			AddRecord(ref data, Translation.LKEY_287, this.scopeGraphicPanel.TextLabelCh8C2);
			AddRecord(ref data, Translation.LKEY_288, this.scopeGraphicPanel.TextLabelCh8Diff);
			AddRecord(ref data, Translation.LKEY_289, this.scopeGraphicPanel.TextLabelCh8RMS);
			AddRecord(ref data, Translation.LKEY_290, this.scopeGraphicPanel.TextLabelCh8AVG);
			AddRecord(ref data, Translation.LKEY_291, this.scopeGraphicPanel.TextLabelCh8Freq);
		}

		/// <summary>
		/// Returns the analog input array
		/// </summary>
		public int[] AITypes
		{
			// Returns the stored array itself, which AIChanged replaces with the caller's array on
			// each call.
			get { return aiTypes; }
		}

		/// <summary>
		/// Gives the unit code which can also be seen in the LVEmsScope class
		/// </summary>
		public int UnitsType
		{
			// Code last set by UnitsChanged, 0 until the first call.
			get{ return unitsType; }
		}

		/// <summary>
		/// Gets the scope panel
		/// </summary>
		public TallaRelNewSettingsPanel ScopeNewSettingsPanel
		{
			get { return scopeNewSettingsPanel; }
		}

		/// <summary>
		/// Gets the graphic panel
		/// </summary>
		public LVScopeGraphicPanel ScopeGraphicPanel
		{
			get { return scopeGraphicPanel; }
		}

		/// <summary>
		/// True if the "Continuous Refresh" mode 
		/// is checked in the tool strip
		/// </summary>
		public bool ModeContinuousRefresh
		{
			// Reads the tool strip button, which ProcessCommand keeps in step with the menu item.
			get{ return this.tsBtnContinuousRefresh.Checked; }
		}

		#region implements ITranslatableContainer

		/// <summary>
		/// Translates strings in the application to the given language
		/// </summary>
		/// <param name="language">Name of the language</param>
		public void Translate(string language)
		{
			LVLanguage.SetLanguage(language);
		}

		/// <summary>
		///	Removes the relation between this Object and its parent
		///	in order to allow a standard deletion of this Object
		/// </summary>
		public void releaseParent()
		{
			// Clears the owner window set in the constructor, using the same SetWindowLong index
			// with a zero handle.
			Win32.SetWindowLong(Handle, Win32.GWW_HWNDPARENT, (IntPtr)0);
		}

		/// <summary>
		///	Gets the string manager containing strings translations
		///	of this module
		/// </summary>
		/// <returns></returns>
		public ResourceManager GetRessMgr()
		{
			// Looks up the translation resources of the assembly this code runs in.
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		#endregion

		/// <summary>
		///	Sends data from the graphic panel
		/// </summary>
		/// <param name="curveData">Data in the graphic panel</param>
		public void UpdateData(ArrayList curveData)
		{
			// Marks the pending sweep as finished; ProcessCommand reads this flag when continuous
			// refresh is switched off.
			this.dataInProgress = false;
			// Unchecks the refresh button; RefreshInContinuousRefresh asks for data only while it
			// is unchecked, so this lets the next tick start a sweep.
			this.tsBtnRefresh.Checked = false;

			// Used to give the good behaviour to the interrupt command when in 
			// continuous refresh mode has been interrupted and then selected again
			if (!this.continuousRefreshMenuItem.Checked)
				this.interruptMenuItem.Enabled = false;
			// The curves reach the graph panel after the controls are reset.
			this.scopeGraphicPanel.UpdateData(curveData);

			// Disables viewing last acquisition since we made a new acquisition
			// and display this one instead
			if ((TallaRelNewSettings.CurrentDataEnum)this.newSettings["CurrentData"].Value != TallaRelNewSettings.CurrentDataEnum.LastAcquisition)
			{
				// When a memory was the current data, new data makes the last acquisition current
				// again; nothing is written when it already is.
				this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.LastAcquisition;
			}
		}
		
		/// <summary>
		/// Translates user interface elements
		/// </summary>
		public override void OnTranslate(object sender, EventArgs e)
		{
			// Base translation runs first; the texts set below are ones the language provider does
			// not reach.
			base.OnTranslate(sender, e);

			/*
			 * Here comes the translation using the LVLanguagePropertyProvider...
			*/
			Type translationResources = typeof(Resources.Translation.Strings);

			// ... for the toolbar buttons' tooltips...
			// Since the LVToolStrip doesn't have a property for changing the language,
			// it must be done manually
			tsBtnPrint.ToolTipText = Translation.LKEY_171;
			tsBtnRefresh.ToolTipText = Translation.LKEY_172;
			tsBtnContinuousRefresh.ToolTipText = Translation.LKEY_173;
			tsBtnAutoScale.ToolTipText = Translation.LKEY_174;
			tsBtnMemory1.ToolTipText = Translation.LKEY_175;
			tsBtnMemory2.ToolTipText = Translation.LKEY_176;
			tsBtnZoomPanel.ToolTipText = Translation.ZoomPanel;
			tsBtnHorCursors.ToolTipText = Translation.HorCursors;
			tsBtnVertCursors.ToolTipText = Translation.VertCursors;
			tsBtnBothCursorsHor.ToolTipText = Translation.BothCursorsHor;
			tsBtnBothCursorsVert.ToolTipText = Translation.BothCursorsVert;
			tsBtnViewLastAcq.ToolTipText = Translation.ViewLastAcq;
			tsBtnViewMem1.ToolTipText = Translation.ViewMem1;
			tsBtnViewMem2.ToolTipText = Translation.ViewMem2;

			// This way we are sure that something will be displayed if the language cannot
			// be changed
			// Renames all the titles in the titles panel in the graphic panel
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_75", "TextLabelCh1Title", null);
			// Each call reads a resource key through the translation class type and writes it to
			// the named graph panel property.
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_76", "TextLabelCh2Title", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_350", "TextLabelCh3Title", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_351", "TextLabelCh4Title", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_352", "TextLabelCh5Title", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_353", "TextLabelCh6Title", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_354", "TextLabelCh7Title", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_355", "TextLabelCh8Title", null);

			// Renames all the titles in the titles panel in the graphic panel
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_131", "TextLabelCurs1Title", null);
			// Column titles of the measurement table shown under the graph.
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_132", "TextLabelCurs2Title", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_133", "TextLabelDiffTitle", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_134", "TextLabelRMSTitle", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_135", "TextLabelAVGTitle", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_136", "TextLabelFreqTitle", null);

			// Renames the titles
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_130", "TextLabelTimeTitle", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "LKEY_137", "TextLabelTimeBaseDesc", null);
			LVThreadSafe.SetPropertyFromResKey(ScopeGraphicPanel, translationResources, "ChannelData", "TextLabelChannelData", null);

			// Renames the captions
			try 
			{
				// Channel units are applied again so their names follow the new language. Any
				// exception in this block is swallowed, so the titles set above stay in place even
				// if the units cannot be set.
				LVModule module = TallaRel.GetApp().Module;
				int[] channelsInputs= new int[8];
				channelsInputs[0] = (int)this.newSettings["Ch1Input"].Value;
				channelsInputs[1] = (int)this.newSettings["Ch2Input"].Value;
				channelsInputs[2] = (int)this.newSettings["Ch3Input"].Value;
				channelsInputs[3] = (int)this.newSettings["Ch4Input"].Value;
				channelsInputs[4] = (int)this.newSettings["Ch5Input"].Value;
				channelsInputs[5] = (int)this.newSettings["Ch6Input"].Value;
				channelsInputs[6] = (int)this.newSettings["Ch7Input"].Value;
				channelsInputs[7] = (int)this.newSettings["Ch8Input"].Value;

				// SelectInputType maps each channel's input code to the type that SetChannelUnits
				// expects.
				for (int i=0;i<8;i++)
				{
					ScopeGraphicPanel.SetChannelUnits( i, this.SelectInputType(channelsInputs[i]));
				}
			}
			catch (Exception) {}
		}

		/// <summary>
		///	Recreates the settings panel
		/// </summary>
		public void RecreateSettingsModulePanel()
		{
			// The settings interface is rebuilt before the curves are redrawn.
			this.newSettings.UpdateInterface();
			this.scopeGraphicPanel.DisplayCurves();
		}

		/// <summary>
		///	Sorts the property list of the Color Settings panel
		/// </summary>
		/// <param name="sort">Sorting type</param>
		public void SortColorSettingsForm(PropertySort sort)
		{
			// The color form is null after Dispose, so the call is skipped then.
			if (this.colorSettingsForm != null)
				this.colorSettingsForm.SortColorSettings(sort);
		}

		/// <summary>
		/// Gets the color settings form
		/// </summary>
		public TallaRelColorSettingsForm ColorSettingsForm
		{
			get { return this.colorSettingsForm; }
		}


		/// <summary>
		/// Gets the type of the selected input.
		/// </summary>
		/// <param name="input">Selected input</param>
		/// <returns>Type of the selected input</returns>
		public int SelectInputType(int input)
		{
			// Input codes map to types by range: 0 off, 1 to 4 voltage, 5 to 8 current, 9 to 12
			// power, 21 power by unit system, 13 to 20 the analog inputs, and any other code
			// returns 0.
			LVModule module = TallaRel.GetApp().Module;

			if(input == 0)
				// Input = None
				return TallaRelNewSettings.OFF;
			if(input >=1 && input <=4)
				// Input = Toggle1, Toggle2 Toggle3, Toggle4
				return TallaRelNewSettings.VOLTAGE;
			if(input >= 5 && input <= 8)
				// Input = Channel1, Channel2, Channel3, Channel4
				return TallaRelNewSettings.CURRENT;
			if(input >= 9 && input <= 12)
				// Input = Ch1, Ch2, Ch3, Ch4
				// Pulses Edge/Electrovalves
				return TallaRelNewSettings.POWER;
			// Input 21 gives POWER under unit codes 0 and 2 and POWER_PM under any other code.
			if(input == 21)
				// Input = AI4
				if(this.unitsType == 0 || this.unitsType == 2)
					return TallaRelNewSettings.POWER;
				else
					return TallaRelNewSettings.POWER_PM;
			if(input >= 13 && input <= 20)
			{
				// Analog inputs use slot input minus 13. Example: input 19 uses slot 6; with
				// aiTypes[6] equal to 3 and no branch below applying, the result is 3 plus
				// BASE_AI_TYPES.
				int type = aiTypes[input-13] + TallaRelNewSettings.BASE_AI_TYPES;

				// A type 5 input whose range goes beyond +/-30 is treated as a generic input
				if(type == TallaRelNewSettings.VOLTAGE_AI && (this.aiMax[input-13] > 30 || this.aiMin[input-13] < -30))
					// Generic input
					return TallaRelNewSettings.VOLTAGE;

				// Speed sensor : in OMKS units, rad/s ; in unit world, tr/min
				if(this.unitsType == 2 || this.unitsType == 3)					
				{
					// Types 4 and 5 become torque types: input 19 gets the plain torque type and
					// the other analog inputs the AI variant, with the TORQUE_LBFIN pair for unit
					// codes 2 and 3 and the other pair for the rest.
					if(aiTypes[input-13] == 4 || aiTypes[input-13] == 5)
					{
						if (input == 19)
							return TallaRelNewSettings.TORQUE_LBFIN;

						return TallaRelNewSettings.TORQUE_AI_LBFIN;
					}
				}
				else 
				{
					if(aiTypes[input-13] == 4 || aiTypes[input-13] == 5)
					{
						if(input == 19)
							return TallaRelNewSettings.TORQUE;

						return TallaRelNewSettings.TORQUE_AI;
					}
				}
				// Any other analog type returns the same offset value computed as type above.
				return aiTypes[input-13] + TallaRelNewSettings.BASE_AI_TYPES;
			}
			// Input input valid
			return 0;
		}

		#region Methods
		///<summary>
		///<para>Initializes the main window</para>
		///<para>Attaches the SettingsChanged events.</para>
		///</summary>
		protected override void Initialize()
		{
			LVModule module = TallaRel.GetApp().Module;
			Type translationResources = typeof(Resources.Translation.Strings);

			// The application object is stored before the setting handlers are attached, since
			// OnSettingsChanged calls it.
			this.scope = TallaRel.GetApp();

			// Creates the new settings and Input settings panels
			this.scopeNewSettingsPanel = new TallaRelNewSettingsPanel();

			// Registers the panel's translation key, and the next line sets its title now so it
			// shows a text before any language change.
			this.languageProvider.SetTranslationID(this.scopeNewSettingsPanel, "LKEY_108");
			// Texts not provided by the LVNewSettingsPanel must be translated here
			LVThreadSafe.SetPropertyFromResKey(this.scopeNewSettingsPanel, translationResources, "LKEY_108", "Text", null);

			// Creates the Color Settings panel
			this.colorSettingsForm = new TallaRelColorSettingsForm();

			// Same registration and immediate title for the color form.
			this.languageProvider.SetTranslationID(this.colorSettingsForm, "LKEY_211");
			LVThreadSafe.SetPropertyFromResKey(this.colorSettingsForm, translationResources, "LKEY_211", "Text", null);

			// All dockable sides are allowed for the color form
			this.colorSettingsForm.DockAreas = DockAreas.Float | DockAreas.DockBottom 
				| DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop;
			// Shown once in the float state and then hidden, so ShowColorSettingsPanel can show it
			// again with Show(dockPanel) and OnMenuPopUp can read its IsHidden.
			this.colorSettingsForm.Show(this.dockPanel, DockState.Float);

			// The form must be hidden since it is not visible by default
			this.colorSettingsForm.Hide();

			// Dock floating allowed for the RaltaLia settings form
			this.scopeNewSettingsPanel.DockAreas = DockAreas.Float | DockAreas.DockBottom 
				| DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop;

			// Initializes the RaltaLia settings panel
			this.scopeNewSettingsPanel.InitGrid(this.newSettings);

			// The grid is filled from newSettings before the panel is shown docked on the right.
			this.scopeNewSettingsPanel.Show(this.dockPanel, DockState.DockRight);

			// The graphic panel can only be docked as a document
			this.scopeGraphicPanel.DockAreas = DockAreas.Document;
			// Shown as the document of the dock panel, the only area it may use.
			this.scopeGraphicPanel.Show(this.dockPanel, DockState.Document);

			// Manages the Input1 to Input8 and ShowLastAcq settings
			this.newSettings["Ch1Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			// All eight channel inputs share OnSettingsChanged, which tells them apart by the
			// setting name in its event arguments.
			this.newSettings["Ch2Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["Ch3Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["Ch4Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["Ch5Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["Ch6Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["Ch7Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["Ch8Input"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			// The display settings below also go to OnSettingsChanged, which mirrors their values
			// into menu and tool strip check marks; TimeUnits only sends the data table settings
			// again.
			this.newSettings["ShowLastAcq"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["ZoomPanel"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["ViewMemories"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["Cursors"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);
			this.newSettings["TimeUnits"].SettingsChanged += new SettingsHandler(this.OnSettingsChanged);

			// Sorts by alphabetical order
			SortColorSettingsForm(PropertySort.Alphabetical);
			// Sorts by category
			SortColorSettingsForm(PropertySort.CategorizedAlphabetical);

			// Writes the settings once, after the panels exist and the handlers are attached.
			this.newSettings.Write();

			// Sets the current language
			base.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

			// Fin d'initialisation
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The color form is disposed whether or not disposing is true, and the field is
			// cleared so later null checks skip it.
			if (this.colorSettingsForm != null)
			{
				this.colorSettingsForm.Dispose();
				this.colorSettingsForm = null;
			}
			base.Dispose( disposing );
		}

		///<summary>
		///<para>Called when the form is loaded</para>
		///<para>Initializes the panels and the settings</para>
		///</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The Initialize override runs here, after the base load handling, so the panels are
			// built once the form loads rather than in the constructor.
			Initialize();
		}

		///<summary>
		///<para>Called at menu clic</para>
		///<para>Calls the ProcessCommand method with  the Id of the clicked menu item</para>
		///<para>[See also]</para>
		///<para><see cref="ProcessCommand"/></para>
		///</summary>
		protected override void OnMenuItemClick(object sender, EventArgs e)
		{
			string id = ((LVModuleMenuEventArgs)e).Id;
			// The tool strip refresh button toggles itself through CheckOnClick; a menu click
			// toggles it here, so ProcessCommand reads the new state from the button on both
			// paths.
			if (id == "View.Refresh")
			{
				tsBtnRefresh.Checked = !tsBtnRefresh.Checked;
			}
			// Every id, including View.Refresh, then goes to ProcessCommand unchanged.
			ProcessCommand(id);
		}

		///<summary>
		///<para>Called when a menu pops up</para>
		///<para>Updates the check marks of the panels in the View menu</para>
		///</summary>
		protected override void OnMenuPopUp(object sender, EventArgs e)
		{
			string id = ((LVModuleMenuEventArgs)e).Id;

			switch (id)
			{
				case "View":
					// Each time the View menu opens, its two panel items are checked to match
					// whether their panels are visible; ShowScopeSettingsPanel and
					// ShowColorSettingsPanel read these checks as the current visibility.
					for (int i = 0;i<((LVModuleMenuEventArgs)e).Item.MenuItems.Count;i++)
					{
						if ( 	this.idProvider.GetId(((LVModuleMenuEventArgs)e).Item.MenuItems[i]) == "View.ScopeSettings")
						{
							this.scopeSettingsMenuItem.Checked = !this.scopeNewSettingsPanel.IsHidden;
						}
						else if ( this.idProvider.GetId(((LVModuleMenuEventArgs)e).Item.MenuItems[i]) == "View.ColorSettings")
						{
							this.colorSettingsMenuItem.Checked = !this.colorSettingsForm.IsHidden;
						}
					}
					break;
			}
		}

		///<summary>
		///<para>Required method for Designer support - do not modify</para>
		///<para>the contents of this method with the code editor.</para>
		///</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::RaltaLia.LVDacEms.TallaRel.TallaRelModuleFrm));
			WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
			WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
			WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
			WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
			WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
			global::WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new global::WeifenLuo.WinFormsUI.Docking.TabGradient();
			global::WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new global::WeifenLuo.WinFormsUI.Docking.TabGradient();
			this.idProvider = new RaltaLia.Windows.Forms.LVIdPropertyProvider(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.printMenuItem = new System.Windows.Forms.MenuItem();
			this.printPreviewMenuItem = new System.Windows.Forms.MenuItem();
			this.printSetupMenuItem = new System.Windows.Forms.MenuItem();
			this.exportDataMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.closeMenuItem = new System.Windows.Forms.MenuItem();
			this.viewMenuItem = new System.Windows.Forms.MenuItem();
			this.scopeSettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.colorSettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuZoomPanel = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.refreshMenuItem = new System.Windows.Forms.MenuItem();
			this.continuousRefreshMenuItem = new System.Windows.Forms.MenuItem();
			this.interruptMenuItem = new System.Windows.Forms.MenuItem();
			this.optionsMenuItem = new System.Windows.Forms.MenuItem();
			this.autoScaleMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.contentsAndIndexMenuItem = new System.Windows.Forms.MenuItem();
			this.memory1MenuItem = new System.Windows.Forms.MenuItem();
			this.memory2MenuItem = new System.Windows.Forms.MenuItem();
			this.menuHorCursors = new System.Windows.Forms.MenuItem();
			this.menuVertCursors = new System.Windows.Forms.MenuItem();
			this.menuBothCursorsHor = new System.Windows.Forms.MenuItem();
			this.menuBothCursorsVert = new System.Windows.Forms.MenuItem();
			this.menuViewLastAcq = new System.Windows.Forms.MenuItem();
			this.menuViewMem1 = new System.Windows.Forms.MenuItem();
			this.menuViewMem2 = new System.Windows.Forms.MenuItem();
			this.mainMenu = new RaltaLia.Windows.Forms.LVModuleMenu();
			this.toolsMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.tbBtnImageList = new System.Windows.Forms.ImageList(this.components);
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.lvToolStrip = new RaltaLia.Windows.Forms.LVToolStrip();
			this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsBtnContinuousRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnAutoScale = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnZoomPanel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnMemory1 = new System.Windows.Forms.ToolStripButton();
			this.tsBtnMemory2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnViewLastAcq = new System.Windows.Forms.ToolStripButton();
			this.tsBtnViewMem1 = new System.Windows.Forms.ToolStripButton();
			this.tsBtnViewMem2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsBtnHorCursors = new System.Windows.Forms.ToolStripButton();
			this.tsBtnVertCursors = new System.Windows.Forms.ToolStripButton();
			this.tsBtnBothCursorsHor = new System.Windows.Forms.ToolStripButton();
			this.tsBtnBothCursorsVert = new System.Windows.Forms.ToolStripButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelSerialNumber = new System.Windows.Forms.ToolStripStatusLabel();
			this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.toolStripStatusLabelConnectState = new System.Windows.Forms.ToolStripStatusLabel();
			this.lvToolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = "LVDacEmsScope0.chm";
			// 
			// fileMenuItem
			// 
			this.idProvider.SetId(this.fileMenuItem, "File");
			this.fileMenuItem.Index = 0;
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.printMenuItem,
            this.printPreviewMenuItem,
            this.printSetupMenuItem,
            this.exportDataMenuItem,
            this.menuItem1,
            this.closeMenuItem});
			this.fileMenuItem.Text = "&File";
			this.languageProvider.SetTranslationID(this.fileMenuItem, "LKEY_10");
			// 
			// printMenuItem
			// 
			this.idProvider.SetId(this.printMenuItem, "File.Print");
			this.printMenuItem.Index = 0;
			this.printMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.printMenuItem.Text = "&Print...";
			this.languageProvider.SetTranslationID(this.printMenuItem, "LKEY_11");
			// 
			// printPreviewMenuItem
			// 
			this.idProvider.SetId(this.printPreviewMenuItem, "File.PrintPreview");
			this.printPreviewMenuItem.Index = 1;
			this.printPreviewMenuItem.Text = "Print Pre&view...";
			this.languageProvider.SetTranslationID(this.printPreviewMenuItem, "LKEY_12");
			// 
			// printSetupMenuItem
			// 
			this.idProvider.SetId(this.printSetupMenuItem, "File.PrintSetup");
			this.printSetupMenuItem.Index = 2;
			this.printSetupMenuItem.Text = "Print &Setup...";
			this.languageProvider.SetTranslationID(this.printSetupMenuItem, "LKEY_13");
			// 
			// exportDataMenuItem
			// 
			this.exportDataMenuItem.Enabled = false;
			this.idProvider.SetId(this.exportDataMenuItem, "File.ExportData");
			this.exportDataMenuItem.Index = 3;
			this.exportDataMenuItem.Text = "&Export Data...";
			this.languageProvider.SetTranslationID(this.exportDataMenuItem, "LKEY_474");
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// closeMenuItem
			// 
			this.idProvider.SetId(this.closeMenuItem, "File.Close");
			this.closeMenuItem.Index = 5;
			this.closeMenuItem.Text = "&Close";
			this.languageProvider.SetTranslationID(this.closeMenuItem, "LKEY_14");
			// 
			// viewMenuItem
			// 
			this.idProvider.SetId(this.viewMenuItem, "View");
			this.viewMenuItem.Index = 1;
			this.viewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.scopeSettingsMenuItem,
            this.colorSettingsMenuItem,
            this.menuItem3,
            this.menuZoomPanel,
            this.menuItem4,
            this.refreshMenuItem,
            this.continuousRefreshMenuItem,
            this.interruptMenuItem});
			this.viewMenuItem.Text = "&View";
			this.languageProvider.SetTranslationID(this.viewMenuItem, "LKEY_15");
			// 
			// scopeSettingsMenuItem
			// 
			this.scopeSettingsMenuItem.Checked = true;
			this.idProvider.SetId(this.scopeSettingsMenuItem, "View.ScopeSettings");
			this.scopeSettingsMenuItem.Index = 0;
			this.scopeSettingsMenuItem.Text = "&Oscilloscope Settings";
			this.languageProvider.SetTranslationID(this.scopeSettingsMenuItem, "LKEY_17");
			// 
			// colorSettingsMenuItem
			// 
			this.idProvider.SetId(this.colorSettingsMenuItem, "View.ColorSettings");
			this.colorSettingsMenuItem.Index = 1;
			this.colorSettingsMenuItem.Text = "&Color Settings";
			this.languageProvider.SetTranslationID(this.colorSettingsMenuItem, "LKEY_18");
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// menuZoomPanel
			// 
			this.idProvider.SetId(this.menuZoomPanel, "View.ZoomPanel");
			this.menuZoomPanel.Index = 3;
			this.menuZoomPanel.Text = "Zoom Panel";
			this.languageProvider.SetTranslationID(this.menuZoomPanel, "MenuZoomPanel");
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 4;
			this.menuItem4.Text = "-";
			// 
			// refreshMenuItem
			// 
			this.refreshMenuItem.Enabled = false;
			this.idProvider.SetId(this.refreshMenuItem, "View.Refresh");
			this.refreshMenuItem.Index = 5;
			this.refreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.refreshMenuItem.Text = "&Refresh";
			this.languageProvider.SetTranslationID(this.refreshMenuItem, "LKEY_19");
			// 
			// continuousRefreshMenuItem
			// 
			this.continuousRefreshMenuItem.Enabled = false;
			this.idProvider.SetId(this.continuousRefreshMenuItem, "View.ContinuousRefresh");
			this.continuousRefreshMenuItem.Index = 6;
			this.continuousRefreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.F6;
			this.continuousRefreshMenuItem.Text = "Con&tinuous Refresh";
			this.languageProvider.SetTranslationID(this.continuousRefreshMenuItem, "LKEY_20");
			// 
			// interruptMenuItem
			// 
			this.interruptMenuItem.Enabled = false;
			this.idProvider.SetId(this.interruptMenuItem, "View.Interrupt");
			this.interruptMenuItem.Index = 7;
			this.interruptMenuItem.Shortcut = System.Windows.Forms.Shortcut.F7;
			this.interruptMenuItem.Text = "Interrupt";
			this.languageProvider.SetTranslationID(this.interruptMenuItem, "MenuViewInterrupt");
			// 
			// optionsMenuItem
			// 
			this.idProvider.SetId(this.optionsMenuItem, "Options");
			this.optionsMenuItem.Index = 2;
			this.optionsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.autoScaleMenuItem});
			this.optionsMenuItem.Text = "&Options";
			this.languageProvider.SetTranslationID(this.optionsMenuItem, "LKEY_21");
			// 
			// autoScaleMenuItem
			// 
			this.idProvider.SetId(this.autoScaleMenuItem, "Options.AutoScale");
			this.autoScaleMenuItem.Index = 0;
			this.autoScaleMenuItem.Text = "&Auto Scale";
			this.languageProvider.SetTranslationID(this.autoScaleMenuItem, "LKEY_22");
			// 
			// helpMenuItem
			// 
			this.idProvider.SetId(this.helpMenuItem, "Help");
			this.helpMenuItem.Index = 4;
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.contentsAndIndexMenuItem});
			this.helpMenuItem.Text = "&Help";
			this.languageProvider.SetTranslationID(this.helpMenuItem, "LKEY_31");
			// 
			// contentsAndIndexMenuItem
			// 
			this.idProvider.SetId(this.contentsAndIndexMenuItem, "Help.Contents");
			this.contentsAndIndexMenuItem.Index = 0;
			this.contentsAndIndexMenuItem.Text = "&Contents and Index...";
			this.languageProvider.SetTranslationID(this.contentsAndIndexMenuItem, "LKEY_32");
			// 
			// memory1MenuItem
			// 
			this.idProvider.SetId(this.memory1MenuItem, "StoreMem1");
			this.memory1MenuItem.Index = 9;
			this.memory1MenuItem.Text = "Store in Memory &1";
			this.languageProvider.SetTranslationID(this.memory1MenuItem, "LKEY_237");
			// 
			// memory2MenuItem
			// 
			this.idProvider.SetId(this.memory2MenuItem, "StoreMem2");
			this.memory2MenuItem.Index = 10;
			this.memory2MenuItem.Text = "Store in Memory &2";
			this.languageProvider.SetTranslationID(this.memory2MenuItem, "LKEY_238");
			// 
			// menuHorCursors
			// 
			this.idProvider.SetId(this.menuHorCursors, "Tools.HorCursors");
			this.menuHorCursors.Index = 0;
			this.menuHorCursors.Text = "Horizontal Cursors";
			this.languageProvider.SetTranslationID(this.menuHorCursors, "HorCursors");
			// 
			// menuVertCursors
			// 
			this.idProvider.SetId(this.menuVertCursors, "Tools.VertCursors");
			this.menuVertCursors.Index = 1;
			this.menuVertCursors.Text = "Vertical Cursors";
			this.languageProvider.SetTranslationID(this.menuVertCursors, "VertCursors");
			// 
			// menuBothCursorsHor
			// 
			this.idProvider.SetId(this.menuBothCursorsHor, "Tools.BothCursorsHor");
			this.menuBothCursorsHor.Index = 2;
			this.menuBothCursorsHor.Text = "Both Cursors (Horizontal Active)";
			this.languageProvider.SetTranslationID(this.menuBothCursorsHor, "BothCursorsHor");
			// 
			// menuBothCursorsVert
			// 
			this.idProvider.SetId(this.menuBothCursorsVert, "Tools.BothCursorsVert");
			this.menuBothCursorsVert.Index = 3;
			this.menuBothCursorsVert.Text = "Both Cursors (Vertical Active)";
			this.languageProvider.SetTranslationID(this.menuBothCursorsVert, "BothCursorsVert");
			// 
			// menuViewLastAcq
			// 
			this.menuViewLastAcq.Checked = true;
			this.idProvider.SetId(this.menuViewLastAcq, "Tools.ViewLastAcq");
			this.menuViewLastAcq.Index = 5;
			this.menuViewLastAcq.Text = "View Last Acquisition";
			this.languageProvider.SetTranslationID(this.menuViewLastAcq, "ViewLastAcq");
			// 
			// menuViewMem1
			// 
			this.menuViewMem1.Enabled = false;
			this.idProvider.SetId(this.menuViewMem1, "Tools.ViewMem1");
			this.menuViewMem1.Index = 6;
			this.menuViewMem1.Text = "View Memory 1";
			this.languageProvider.SetTranslationID(this.menuViewMem1, "ViewMem1");
			// 
			// menuViewMem2
			// 
			this.menuViewMem2.Enabled = false;
			this.idProvider.SetId(this.menuViewMem2, "Tools.ViewMem2");
			this.menuViewMem2.Index = 7;
			this.menuViewMem2.Text = "View Memory 2";
			this.languageProvider.SetTranslationID(this.menuViewMem2, "ViewMem2");
			// 
			// mainMenu
			// 
			this.mainMenu.IdProvider = this.idProvider;
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.fileMenuItem,
            this.viewMenuItem,
            this.optionsMenuItem,
            this.toolsMenuItem,
            this.helpMenuItem});
			this.mainMenu.ItemPopup +=new System.EventHandler(this.OnMenuPopUp);
			// 
			// toolsMenuItem
			// 
			this.toolsMenuItem.Index = 3;
			this.toolsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuHorCursors,
            this.menuVertCursors,
            this.menuBothCursorsHor,
            this.menuBothCursorsVert,
            this.menuItem9,
            this.menuViewLastAcq,
            this.menuViewMem1,
            this.menuViewMem2,
            this.menuItem7,
            this.memory1MenuItem,
            this.memory2MenuItem});
			this.toolsMenuItem.Text = "&Tools";
			this.languageProvider.SetTranslationID(this.toolsMenuItem, "LKEY_236");
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 4;
			this.menuItem9.Text = "-";
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 8;
			this.menuItem7.Text = "-";
			// 
			// tbBtnImageList
			// 
			this.tbBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tbBtnImageList.ImageStream")));
			this.tbBtnImageList.TransparentColor = System.Drawing.Color.Magenta;
			this.tbBtnImageList.Images.SetKeyName(0, "");
			this.tbBtnImageList.Images.SetKeyName(1, "");
			this.tbBtnImageList.Images.SetKeyName(2, "");
			this.tbBtnImageList.Images.SetKeyName(3, "");
			this.tbBtnImageList.Images.SetKeyName(4, "");
			this.tbBtnImageList.Images.SetKeyName(5, "");
			// 
			// lvToolStrip
			// 
			this.lvToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.lvToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnPrint,
            this.toolStripSeparator1,
            this.tsBtnRefresh,
            this.tsBtnContinuousRefresh,
            this.toolStripSeparator2,
            this.tsBtnAutoScale,
            this.toolStripSeparator3,
            this.tsBtnZoomPanel,
            this.toolStripSeparator6,
            this.tsBtnMemory1,
            this.tsBtnMemory2,
            this.toolStripSeparator5,
            this.tsBtnViewLastAcq,
            this.tsBtnViewMem1,
            this.tsBtnViewMem2,
            this.toolStripSeparator4,
            this.tsBtnHorCursors,
            this.tsBtnVertCursors,
            this.tsBtnBothCursorsHor,
            this.tsBtnBothCursorsVert});
			this.lvToolStrip.Location = new System.Drawing.Point(0, 0);
			this.lvToolStrip.Name = "lvToolStrip";
			this.lvToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.lvToolStrip.Size = new System.Drawing.Size(792, 25);
			this.lvToolStrip.TabIndex = 6;
			this.lvToolStrip.Text = "lvToolStrip1";
			// 
			// tsBtnPrint
			// 
			this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnPrint.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.print;
			this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnPrint.Name = "tsBtnPrint";
			this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
			this.tsBtnPrint.Tag = "File.Print";
			this.tsBtnPrint.Text = "toolStripButton1";
			this.tsBtnPrint.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnRefresh
			// 
			this.tsBtnRefresh.CheckOnClick = true;
			this.tsBtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnRefresh.Enabled = false;
			this.tsBtnRefresh.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.refresh;
			this.tsBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnRefresh.Name = "tsBtnRefresh";
			this.tsBtnRefresh.Size = new System.Drawing.Size(23, 22);
			this.tsBtnRefresh.Tag = "View.Refresh";
			this.tsBtnRefresh.Text = "toolStripButton1";
			this.tsBtnRefresh.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// tsBtnContinuousRefresh
			// 
			this.tsBtnContinuousRefresh.CheckOnClick = true;
			this.tsBtnContinuousRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnContinuousRefresh.Enabled = false;
			this.tsBtnContinuousRefresh.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.cont_refresh;
			this.tsBtnContinuousRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnContinuousRefresh.Name = "tsBtnContinuousRefresh";
			this.tsBtnContinuousRefresh.Size = new System.Drawing.Size(23, 22);
			this.tsBtnContinuousRefresh.Tag = "View.ContinuousRefresh";
			this.tsBtnContinuousRefresh.Text = "toolStripButton1";
			this.tsBtnContinuousRefresh.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnAutoScale
			// 
			this.tsBtnAutoScale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnAutoScale.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.autoscal;
			this.tsBtnAutoScale.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnAutoScale.Name = "tsBtnAutoScale";
			this.tsBtnAutoScale.Size = new System.Drawing.Size(23, 22);
			this.tsBtnAutoScale.Tag = "Options.AutoScale";
			this.tsBtnAutoScale.Text = "toolStripButton1";
			this.tsBtnAutoScale.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnZoomPanel
			// 
			this.tsBtnZoomPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnZoomPanel.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZoomPanel.Image")));
			this.tsBtnZoomPanel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnZoomPanel.Name = "tsBtnZoomPanel";
			this.tsBtnZoomPanel.Size = new System.Drawing.Size(23, 22);
			this.tsBtnZoomPanel.Tag = "View.ZoomPanel";
			this.tsBtnZoomPanel.Text = "toolStripButton1";
			this.tsBtnZoomPanel.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnMemory1
			// 
			this.tsBtnMemory1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnMemory1.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.memory1;
			this.tsBtnMemory1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnMemory1.Name = "tsBtnMemory1";
			this.tsBtnMemory1.Size = new System.Drawing.Size(23, 22);
			this.tsBtnMemory1.Tag = "StoreMem1";
			this.tsBtnMemory1.Text = "toolStripButton1";
			this.tsBtnMemory1.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// tsBtnMemory2
			// 
			this.tsBtnMemory2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnMemory2.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.memory2;
			this.tsBtnMemory2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnMemory2.Name = "tsBtnMemory2";
			this.tsBtnMemory2.Size = new System.Drawing.Size(23, 22);
			this.tsBtnMemory2.Tag = "StoreMem2";
			this.tsBtnMemory2.Text = "toolStripButton1";
			this.tsBtnMemory2.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnViewLastAcq
			// 
			this.tsBtnViewLastAcq.Checked = true;
			this.tsBtnViewLastAcq.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsBtnViewLastAcq.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnViewLastAcq.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.lastacq;
			this.tsBtnViewLastAcq.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnViewLastAcq.Name = "tsBtnViewLastAcq";
			this.tsBtnViewLastAcq.Size = new System.Drawing.Size(23, 22);
			this.tsBtnViewLastAcq.Tag = "Tools.ViewLastAcq";
			this.tsBtnViewLastAcq.Text = "toolStripButton1";
			this.tsBtnViewLastAcq.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// tsBtnViewMem1
			// 
			this.tsBtnViewMem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnViewMem1.Enabled = false;
			this.tsBtnViewMem1.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.viewmem1;
			this.tsBtnViewMem1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnViewMem1.Name = "tsBtnViewMem1";
			this.tsBtnViewMem1.Size = new System.Drawing.Size(23, 22);
			this.tsBtnViewMem1.Tag = "Tools.ViewMem1";
			this.tsBtnViewMem1.Text = "toolStripButton2";
			this.tsBtnViewMem1.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// tsBtnViewMem2
			// 
			this.tsBtnViewMem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnViewMem2.Enabled = false;
			this.tsBtnViewMem2.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.viewmem2;
			this.tsBtnViewMem2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnViewMem2.Name = "tsBtnViewMem2";
			this.tsBtnViewMem2.Size = new System.Drawing.Size(23, 22);
			this.tsBtnViewMem2.Tag = "Tools.ViewMem2";
			this.tsBtnViewMem2.Text = "toolStripButton3";
			this.tsBtnViewMem2.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// tsBtnHorCursors
			// 
			this.tsBtnHorCursors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnHorCursors.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.curshor;
			this.tsBtnHorCursors.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnHorCursors.Name = "tsBtnHorCursors";
			this.tsBtnHorCursors.Size = new System.Drawing.Size(23, 22);
			this.tsBtnHorCursors.Tag = "Tools.HorCursors";
			this.tsBtnHorCursors.Text = "toolStripButton1";
			this.tsBtnHorCursors.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// tsBtnVertCursors
			// 
			this.tsBtnVertCursors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnVertCursors.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.cursvert;
			this.tsBtnVertCursors.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnVertCursors.Name = "tsBtnVertCursors";
			this.tsBtnVertCursors.Size = new System.Drawing.Size(23, 22);
			this.tsBtnVertCursors.Tag = "Tools.VertCursors";
			this.tsBtnVertCursors.Text = "toolStripButton2";
			this.tsBtnVertCursors.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// tsBtnBothCursorsHor
			// 
			this.tsBtnBothCursorsHor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnBothCursorsHor.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.cursbothhor;
			this.tsBtnBothCursorsHor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnBothCursorsHor.Name = "tsBtnBothCursorsHor";
			this.tsBtnBothCursorsHor.Size = new System.Drawing.Size(23, 22);
			this.tsBtnBothCursorsHor.Tag = "Tools.BothCursorsHor";
			this.tsBtnBothCursorsHor.Text = "toolStripButton3";
			this.tsBtnBothCursorsHor.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// tsBtnBothCursorsVert
			// 
			this.tsBtnBothCursorsVert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnBothCursorsVert.Image = global::RaltaLia.LVDacEms.TallaRel.Properties.Resources.cursbothvert;
			this.tsBtnBothCursorsVert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnBothCursorsVert.Name = "tsBtnBothCursorsVert";
			this.tsBtnBothCursorsVert.Size = new System.Drawing.Size(23, 22);
			this.tsBtnBothCursorsVert.Tag = "Tools.BothCursorsVert";
			this.tsBtnBothCursorsVert.Text = "toolStripButton4";
			this.tsBtnBothCursorsVert.Click += new System.EventHandler(this.OnToolstripButtonClick);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelSerialNumber,
            this.toolStripStatusLabelConnectState});
			this.statusStrip.Location = new System.Drawing.Point(0, 476);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(792, 22);
			this.statusStrip.TabIndex = 13;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripStatusLabelSerialNumber
			// 
			this.toolStripStatusLabelSerialNumber.Name = "toolStripStatusLabelSerialNumber";
			this.toolStripStatusLabelSerialNumber.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabelSerialNumber.Text = "toolStripStatusLabel1";
			// 
			// dockPanel
			// 
			this.dockPanel.ActiveAutoHideContent = null;
			this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
			this.dockPanel.DockTabStatusDocument = false;
			this.dockPanel.DockTabStatusToolWindow = false;
			this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
			this.dockPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dockPanel.Location = new System.Drawing.Point(0, 25);
			this.dockPanel.Name = "dockPanel";
			this.dockPanel.Size = new System.Drawing.Size(792, 451);
			dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
			autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
			tabGradient1.EndColor = System.Drawing.SystemColors.Control;
			tabGradient1.StartColor = System.Drawing.SystemColors.Control;
			tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			autoHideStripSkin1.TabGradient = tabGradient1;
			dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
			tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
			tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
			dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
			dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
			dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
			tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
			dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
			tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
			tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
			tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
			dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
			tabGradient5.EndColor = System.Drawing.SystemColors.Control;
			tabGradient5.StartColor = System.Drawing.SystemColors.Control;
			tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
			dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
			dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
			dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
			tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.LinearGradientMode = global::System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
			tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
			dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
			tabGradient7.EndColor = System.Drawing.Color.Transparent;
			tabGradient7.StartColor = System.Drawing.Color.Transparent;
			tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
			dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
			dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
			dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
			this.dockPanel.Skin = dockPanelSkin1;
			this.dockPanel.TabIndex = 14;
			// 
			// toolStripStatusLabelConnectState
			// 
			this.toolStripStatusLabelConnectState.Name = "toolStripStatusLabelConnectState";
			this.toolStripStatusLabelConnectState.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabelConnectState.Text = "toolStripStatusLabel1";
			// 
			// TallaRelModuleFrm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 498);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.lvToolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.HelpFileName = "LVDacEmsScope0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Display.htm");
			this.HelpKeyword = "Html/Display.htm";
			this.HelpNamespace = "LVDacEmsScope0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu;
			this.Name = "TallaRelModuleFrm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Oscilloscope";
			this.languageProvider.SetTranslationID(this, "LKEY_205");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TallaRelModuleFrm_Closing);
			this.lvToolStrip.ResumeLayout(false);
			this.lvToolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();


		}
		#endregion

		#region Methods

		
		/// <summary>
		/// The check mark set by OnMenuPopUp stands for the current visibility: unchecked shows the
		/// panel, checked hides it, and a null field gets a new panel instead.
		/// </summary>
		private void ShowScopeSettingsPanel()
		{
			if (!this.scopeSettingsMenuItem.Checked)
			{
				if (this.scopeNewSettingsPanel == null)
					this.scopeNewSettingsPanel = new TallaRelNewSettingsPanel();
				else
					this.scopeNewSettingsPanel.Show();
			}
			else
				this.scopeNewSettingsPanel.Hide();
		}

		/// <summary>
		/// Same rule as the settings panel: unchecked shows the color form in the dock panel,
		/// checked hides it, and a null field gets a new form.
		/// </summary>
		private void ShowColorSettingsPanel()
		{
			if (!this.colorSettingsMenuItem.Checked)
			{
				if (this.colorSettingsForm == null)
					this.colorSettingsForm = new TallaRelColorSettingsForm();
				else
					this.colorSettingsForm.Show(dockPanel);
			}
			else
				this.colorSettingsForm.Hide();
		}

		/// <summary>
		/// Dispatches a command id from a menu item or from a tool strip button's Tag. Many cases
		/// write a setting through newSettings, which raises OnSettingsChanged and syncs the other
		/// controls. Any exception is traced and shown in a message box titled with the window
		/// name, so a failed command stays inside this method.
		/// </summary>
		private void ProcessCommand(string id)
		{
			try
			{
				switch (id)
				{
					case "File.Close":
						this.Close();
						break;

					case "File.Print":
					{
						// Pending window messages are processed before the dialog opens.
						Application.DoEvents();
						// Displays the dialog box
						PrintDialog dlg = new PrintDialog();
						dlg.Document = this.printDocument;
						// Sends the document to the default printer
						if (dlg.ShowDialog() == DialogResult.OK)
						{
							// Printing goes through OnPrintPage; the form is repainted afterwards
							// whether or not the dialog was accepted.
							this.printDocument.Print();
						}
						this.Refresh();
						break;
					}

					case "File.PrintSetup":
					{
						Application.DoEvents();
						PageSetupDialog pageSetupDlg = new PageSetupDialog();
						// Zero minimum margins match the document's zero default margins, and
						// margins cannot be edited in this dialog.
						pageSetupDlg.MinMargins = new Margins(0, 0, 0, 0);
						pageSetupDlg.AllowMargins = false;
						pageSetupDlg.Document = this.printDocument;
						pageSetupDlg.ShowDialog();
						break;
					}

					case "File.PrintPreview":
					{
						Application.DoEvents();
						// Displays the Print Preview dialog box
						PrintPreviewDialog previewDlg = new PrintPreviewDialog();
						previewDlg.Document = this.printDocument;
						ComponentResourceManager resources = new ComponentResourceManager(typeof(TallaRelModuleFrm));
						// The preview uses the form's own icon from its resources and shows one
						// page at a time.
						previewDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
						previewDlg.PrintPreviewControl.Columns = 1;
						previewDlg.PrintPreviewControl.Rows = 1;
						previewDlg.FormBorderStyle = FormBorderStyle.Sizable;
						// A maximized form opens the preview maximized; otherwise the preview
						// takes the form's width and height at position 20, 20.
						if(WindowState==System.Windows.Forms.FormWindowState.Maximized)
							previewDlg.WindowState = System.Windows.Forms.FormWindowState.Maximized;
						else
							previewDlg.SetBounds(20,20,this.Width,this.Height);
						previewDlg.ShowDialog();
						this.Refresh();
						break;
					}

					case "File.ExportData":
						this.MakeExportFile();
						break;

					case "View.ScopeSettings":
						this.ShowScopeSettingsPanel();
						break;

					case "View.ColorSettings":
						this.ShowColorSettingsPanel();
						break;

					case "View.ZoomPanel":
					{
						// Toggles from the menu's check; writing ZoomPanel raises
						// OnSettingsChanged, which sets the same two checks from the new value.
						if (this.menuZoomPanel.Checked)
						{
							this.menuZoomPanel.Checked = false;
							this.tsBtnZoomPanel.Checked = false;
							this.newSettings["ZoomPanel"].Value = LVEmsScope.OnOffEnumFullText.Off;
						}
						else
						{
							this.menuZoomPanel.Checked = true;
							this.tsBtnZoomPanel.Checked = true;
							this.newSettings["ZoomPanel"].Value = LVEmsScope.OnOffEnumFullText.On;
						}
						break;
					}

					case "View.Refresh" :
					{
						// tsBtnRefresh already holds the new state, toggled by CheckOnClick or by
						// OnMenuItemClick. Checked starts one sweep: continuous refresh stops, the
						// old active data is cleared and the time base recorded before AskData.
						// Unchecked interrupts the running acquisition and resets the refresh
						// controls.
						if (this.tsBtnRefresh.Checked)
						{
							this.timer.Stop();
							this.continuousRefreshMenuItem.Checked = false;
							this.tsBtnContinuousRefresh.Checked = false;
							this.interruptMenuItem.Enabled = true;
							this.scopeGraphicPanel.ClearActiveData();
							this.scopeGraphicPanel.RecordTimeBase();
							this.AskData();
							// Called after the request so the waiting popup appears only for a
							// hardware trigger with a long delay.
							this.DisplayTrigHardwareMsg();
						}
						else
						{
							this.timer.Stop();
							this.newSettings.InterruptAcq();
							this.tsBtnContinuousRefresh.Checked = false;
							this.continuousRefreshMenuItem.Checked = false;
							this.interruptMenuItem.Enabled = false;
						}
						break;
					}

					case "View.ContinuousRefresh" :
						// The menu item's check is the state before this click; the tool strip
						// button, which toggles itself, is overwritten below to match.
						if (this.continuousRefreshMenuItem.Checked)
						{
							this.timer.Stop();
							this.continuousRefreshMenuItem.Checked = false;
							this.tsBtnContinuousRefresh.Checked = false;
							// With a sweep still pending, dataInProgress being cleared only by
							// UpdateData, the refresh button is checked again below as for a
							// single refresh.
							this.interruptMenuItem.Enabled = false;
							// Put cursor in default state
							if (this.dataInProgress)
								this.tsBtnRefresh.Checked = true;
						}
						else
						{
							// Starting: one sweep is requested at once, and
							// RefreshInContinuousRefresh also sets the timer interval before the
							// timer starts.
							this.continuousRefreshMenuItem.Checked = true;
							this.tsBtnContinuousRefresh.Checked = true;
							// Let acquisition process begin
							this.RefreshInContinuousRefresh();
							this.timer.Start();
						}
						break;

					case "View.Interrupt" :
						// Stops every kind of refresh, tells the settings to interrupt the
						// acquisition, and clears all refresh check marks.
						this.timer.Stop();
						this.newSettings.InterruptAcq();
						this.tsBtnRefresh.Checked = false;
						this.tsBtnContinuousRefresh.Checked = false;
						this.continuousRefreshMenuItem.Checked = false;
						this.interruptMenuItem.Enabled = false;
						break;

					case "Options.AutoScale" :
						// Rescales the curves on the graph panel; no setting or check mark
						// changes.
						this.scopeGraphicPanel.DoAutoScale();
						break;

					case "Tools.HorCursors" :
						// The four cursor modes act as a radio group: clicking the active one
						// turns cursors off, clicking another checks it alone. The Cursors setting
						// is written last, and OnSettingsChanged sets the same checks again from
						// its value.
						if (this.menuHorCursors.Checked)
						{
							this.menuHorCursors.Checked = false;
							this.tsBtnHorCursors.Checked = false;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.Off;
						}
						else
						{
							// Disables all other cursors modes
							this.menuHorCursors.Checked = true;
							this.menuVertCursors.Checked = false;
							this.menuBothCursorsHor.Checked = false;
							this.menuBothCursorsVert.Checked = false;
							this.tsBtnHorCursors.Checked = true;
							this.tsBtnVertCursors.Checked = false;
							this.tsBtnBothCursorsHor.Checked = false;
							this.tsBtnBothCursorsVert.Checked = false;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.Horizontal;
						}
						break;

					case "Tools.VertCursors" :
						if (this.menuVertCursors.Checked)
						{
							this.menuVertCursors.Checked = false;
							this.tsBtnVertCursors.Checked = false;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.Off;
						}
						else
						{
							// Disables all other cursors modes
							this.menuHorCursors.Checked = false;
							this.menuVertCursors.Checked = true;
							this.menuBothCursorsHor.Checked = false;
							this.menuBothCursorsVert.Checked = false;
							this.tsBtnHorCursors.Checked = false;
							this.tsBtnVertCursors.Checked = true;
							this.tsBtnBothCursorsHor.Checked = false;
							this.tsBtnBothCursorsVert.Checked = false;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.Vertical;
						}
						break;

					case "Tools.BothCursorsHor" :
						if (this.menuBothCursorsHor.Checked)
						{
							this.menuBothCursorsHor.Checked = false;
							this.tsBtnBothCursorsHor.Checked = false;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.Off;
						}
						else
						{
							// Disables all other cursors modes
							this.menuHorCursors.Checked = false;
							this.menuVertCursors.Checked = false;
							this.menuBothCursorsHor.Checked = true;
							this.menuBothCursorsVert.Checked = false;
							this.tsBtnHorCursors.Checked = false;
							this.tsBtnVertCursors.Checked = false;
							this.tsBtnBothCursorsHor.Checked = true;
							this.tsBtnBothCursorsVert.Checked = false;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.BothH;
						}
						break;

					case "Tools.BothCursorsVert" :
						if (this.menuBothCursorsVert.Checked)
						{
							this.menuBothCursorsVert.Checked = false;
							this.tsBtnBothCursorsVert.Checked = false;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.Off;
						}
						else
						{
							// Disables all other cursors modes
							this.menuHorCursors.Checked = false;
							this.menuVertCursors.Checked = false;
							this.menuBothCursorsHor.Checked = false;
							this.menuBothCursorsVert.Checked = true;
							this.tsBtnHorCursors.Checked = false;
							this.tsBtnVertCursors.Checked = false;
							this.tsBtnBothCursorsHor.Checked = false;
							this.tsBtnBothCursorsVert.Checked = true;
							this.newSettings["Cursors"].Value = TallaRelNewSettings.CursorsEnum.BothV;
						}
						break;

					case "Tools.ViewLastAcq":
						// Hiding the last acquisition makes a viewed memory the current data,
						// memory 1 before memory 2; with no memory viewed CurrentData keeps its
						// value.
						if (this.menuViewLastAcq.Checked)
						{
							this.menuViewLastAcq.Checked = false;
							this.tsBtnViewLastAcq.Checked = false;
							this.newSettings["ShowLastAcq"].Value = LVEmsScope.OnOffEnumFullText.Off;
							if (this.menuViewMem1.Checked)
								this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.Memory1;
							else if (this.menuViewMem2.Checked)
								this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.Memory2;
						}
						else
						{
							this.menuViewLastAcq.Checked = true;
							this.tsBtnViewLastAcq.Checked = true;
							this.newSettings["ShowLastAcq"].Value = LVEmsScope.OnOffEnumFullText.On;
							this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.LastAcquisition;
						}
						break;

					case "Tools.ViewMem1":
						// Toggles the memory 1 view. CurrentData then follows the order memory 1,
						// last acquisition, memory 2; for example turning memory 1 off while the
						// last acquisition and memory 2 are shown makes the last acquisition
						// current.
						this.menuViewMem1.Checked = !this.menuViewMem1.Checked;
						this.tsBtnViewMem1.Checked = this.menuViewMem1.Checked;
						if (this.menuViewMem1.Checked)
							this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.Memory1;
						else if (this.menuViewLastAcq.Checked)
							this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.LastAcquisition;
						else if (this.menuViewMem2.Checked)
							this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.Memory2;
						// ViewMemories is rebuilt from both memory checks after each toggle.
						this.UpdateViewMemories();
						break;

					case "Tools.ViewMem2":
						// Mirror of the memory 1 case with memory 2 first, then the last
						// acquisition, then memory 1.
						this.menuViewMem2.Checked = !this.menuViewMem2.Checked;
						this.tsBtnViewMem2.Checked = this.menuViewMem2.Checked;
						if (this.menuViewMem2.Checked)
							this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.Memory2;
						else if (this.menuViewLastAcq.Checked)
							this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.LastAcquisition;
						else if (this.menuViewMem1.Checked)
							this.newSettings["CurrentData"].Value = TallaRelNewSettings.CurrentDataEnum.Memory1;
						this.UpdateViewMemories();
						break;

					case "Help.Contents" :
						// Opens the help file named by the help provider's namespace.
						Help.ShowHelp(this, this.mHelpProvider.HelpNamespace);
						break;

					case "StoreMem1" :
						// Slot 0 of StoreMemory is memory 1 and slot 1 is memory 2.
						this.scopeGraphicPanel.StoreMemory(0);
						// Storing makes ViewMemories editable, flags the memory as enabled and
						// enables the matching view controls; ClearMemories reverses all of this.
						this.newSettings["ViewMemories"].ReadOnly = false;
						this.newSettings["Mem1Enabled"].Value = EnabledDisabledEnum.Enabled;

						this.menuViewMem1.Enabled = true;
						this.tsBtnViewMem1.Enabled = true;

						// Refreshes the display of the settings panel
						this.scopeNewSettingsPanel.Refresh();
						break;

					case "StoreMem2" :
						this.scopeGraphicPanel.StoreMemory(1);
						this.newSettings["ViewMemories"].ReadOnly = false;
						this.newSettings["Mem2Enabled"].Value = EnabledDisabledEnum.Enabled;

						this.menuViewMem2.Enabled = true;
						this.tsBtnViewMem2.Enabled = true;
						this.scopeNewSettingsPanel.Refresh();
						break;

					default :
						// Unknown ids are only traced; nothing is shown to the user.
						Trace.WriteLine("OnMenuItemClick - Id de menu invalide : " + id);
						break;
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine("Command failed: " + e.ToString());
				MessageBox.Show(e.Message, Translation.LKEY_205);
			}
		}
		
		private void UpdateViewMemories()
		{
			// Encodes the two check marks: both checked gives Both, one gives that memory, none
			// gives Off.
			if (this.menuViewMem1.Checked && this.menuViewMem2.Checked)
			{
				this.newSettings["ViewMemories"].Value = TallaRelNewSettings.ViewMemoriesEnum.Both;
			}
			else if (this.menuViewMem1.Checked)
			{
				this.newSettings["ViewMemories"].Value = TallaRelNewSettings.ViewMemoriesEnum.Memory1;
			}
			else if (this.menuViewMem2.Checked)
			{
				this.newSettings["ViewMemories"].Value = TallaRelNewSettings.ViewMemoriesEnum.Memory2;
			}
			else
			{
				this.newSettings["ViewMemories"].Value = TallaRelNewSettings.ViewMemoriesEnum.Off;
			}
		}

		private void ClearMemories()
		{
			// Runs after any channel input change: memory views are switched off, their controls
			// disabled and ViewMemories made read-only until a memory is stored again.
			this.newSettings["ViewMemories"].ReadOnly = true;
			this.newSettings["Mem1Enabled"].Value = EnabledDisabledEnum.Disabled;
			this.newSettings["Mem2Enabled"].Value = EnabledDisabledEnum.Disabled;

			this.menuViewMem1.Checked = false;
			this.menuViewMem2.Checked = false;
			this.menuViewMem1.Enabled = false;
			this.menuViewMem2.Enabled = false;
			this.tsBtnViewMem1.Checked = false;
			this.tsBtnViewMem2.Checked = false;
			this.tsBtnViewMem1.Enabled = false;
			this.tsBtnViewMem2.Enabled = false;

			// Writes Off to ViewMemories because both checks were just cleared.
			this.UpdateViewMemories();
		}

		private void OnToolstripButtonClick(object sender, System.EventArgs e)
		{
			ToolStripButton tsBtn = (ToolStripButton)sender;

			// The Tag holds the same id as the matching menu item, so the button and the menu run
			// the same ProcessCommand case.
			string id = (string)tsBtn.Tag;
			this.ProcessCommand(id);
		}

		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			// Draws one page per call. When the usable area is wider than tall, printedPanel
			// carries over between calls and splits the output over two pages, the graph first and
			// the data second.
			string titleText = Translation.LKEY_205;
			RectangleF r;

			SolidBrush brush = new SolidBrush( Color.Black );
			Font titleFont = new Font("Arial", 12.0f, FontStyle.Bold);

			// A clip area larger than the page, or an empty one (a printer's Graphics under Mono),
			// identifies real printer output. In preview, the usable rectangle is taken from the
			// visible clip bounds minus the left and top margins.
			if (e.Graphics.VisibleClipBounds.IsEmpty || e.Graphics.VisibleClipBounds.Width > e.PageBounds.Width || e.Graphics.VisibleClipBounds.Height > e.PageBounds.Height)
			{
				// This is a printout to a printer
				r = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height);
			}
			else
			{
				// In preview the width and height come from the visible clip less the left and top
				// margins.
				r = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.Graphics.VisibleClipBounds.Width - e.MarginBounds.Left, 
					e.Graphics.VisibleClipBounds.Height - e.MarginBounds.Top);
			}

			string logoText = "A";

			// A family name that is not installed makes Font fall back to another family, which
			// the name check below detects.
			Font fLogoRaltaLia = new Font("LVSoft", 30.0f, FontStyle.Regular );

			// Checks whether the LVSoft.ttf font has installed
			// If not we write the name as plain text instead. Checking by name and not
			// using the FontFamily.IsStyleAvailable(FontStyle.Bold) method
			// a bug prevent us to recognize the real LVSoft font
			// It's important to use the same case to make the comparison
			if (fLogoRaltaLia.FontFamily.Name.ToLower() != "lvsoft")
			{
				// Draws using RaltaLia
				logoText = "RaltaLia";
			}

			// The logo text is right-aligned to the usable width and drawn 25 units from the top;
			// the title is centred 25 units below the usable top.
			e.Graphics.DrawString(logoText, fLogoRaltaLia, brush , r.Width-e.Graphics.MeasureString(logoText, fLogoRaltaLia).Width , 25 );

			//Create Title Raltalia
			if( titleText.Length > 0 )
				e.Graphics.DrawString( titleText, titleFont, brush, r.Left+(r.Width-e.Graphics.MeasureString(titleText, titleFont).Width)/2, r.Top+25.0f );


			// Margin used around the graph.
			int gap=15;

			if (r.Width > r.Height)
			{
				// Two prints will be needed ti print the complete panel and the data
				if (this.printedPanel)
				{
					// Prints the data
					scopeGraphicPanel.PrintData(e.Graphics, new Point(100, 25 +(int)e.Graphics.MeasureString(logoText, fLogoRaltaLia).Height+ 25));


					// It is not the perfect way to know if the page can hold all the data
					// Since the graphic can contain between 4 to 12 channels
					e.HasMorePages = false;
					// Resetting printedPanel makes the next print or preview start with the graph
					// again.
					this.printedPanel = false;
				}
				else
				{
					// On the first page of a wide layout the graph height fills what is left under
					// the header and its width is 4/3 of that. Example: r.Height 700 and a logo 40
					// high give 700 - (25 + 40 + 25 + 30) = 580, so a 773 by 580 graph.
					int sizeGraph = (int)r.Height - ( 25 +(int)e.Graphics.MeasureString(logoText, fLogoRaltaLia).Height+ 25 + 2*gap);

					this.scopeGraphicPanel.PrintScopeGraphicPanel(e,new Point(gap,30 + (int)e.Graphics.MeasureString(logoText, fLogoRaltaLia).Height+ 25),
						new Size((int)(sizeGraph*4/3.0f),sizeGraph));
					// Asks for a second page; the next call sees printedPanel true and prints the
					// data.
					e.HasMorePages = true;
					this.printedPanel = true;
				}
			}
			else
			{
				// Tall layout: one page, graph width r.Width less two gaps and height three
				// quarters of that, with the data 25 units under it. Example: r.Width 600 gives a
				// 570 by 427 graph.
				this.scopeGraphicPanel.PrintScopeGraphicPanel(e, new Point(gap,30 + (int)e.Graphics.MeasureString(logoText, fLogoRaltaLia).Height+ 25),
					new Size((int)(r.Width-2*gap), (int)((r.Width-2*gap)*3/4.0f)));


				// Prints the data
				scopeGraphicPanel.PrintData(e.Graphics, new Point(57,25 +(int)e.Graphics.MeasureString(logoText, fLogoRaltaLia).Height+ 25+ (int)((r.Width-2*gap)*3/4.0f) + 25));
				e.HasMorePages = false;
			}
			// The brush and both fonts are created for each page and released here.
			brush.Dispose();
			titleFont.Dispose();
			fLogoRaltaLia.Dispose();

		}


		/// <summary>
		///	Called when the timer is finished.
		/// </summary>
		private void OnTick(object sender, EventArgs e)
		{
			// Each tick starts the next sweep unless one is still shown as running.
			this.RefreshInContinuousRefresh();
		}

		/// <summary>
		///	Called when the hard trigger delay tick has elapsed.
		/// </summary>
		private void OnHardDelayTick(object sender, EventArgs e)
		{
			// The waiting popup is closed after the expected delay, and stopping the timer makes
			// it fire once.
			LVMessagePopper.Close();
			this.timerHardDelay.Stop();
		}

		private void RefreshInContinuousRefresh()
		{
			int milliSec;
			// milliSec is the sweep time in milliseconds: in time mode the TimeBase enum value
			// over 1000, in integer division, times 20; in XY mode the XYSampling value over 1000.
			// Example: TimeBase 5000 gives 5 * 20 = 100, and 500 gives 0.
			if ((int)(LVEmsScope.OnOffEnumFullText)this.newSettings["XYMode"].Value == 0)
			{
				milliSec = (int)((TallaRelNewSettings.TimeBaseEnum)this.newSettings["TimeBase"].Value)/1000*20;
			}
			else
			{
				// The timer interval is then 100 ms for any milliSec under 100 and milliSec plus
				// 100 otherwise: 0 gives 100, 100 gives 200, 2000 gives 2100.
				milliSec = (int)((TallaRelNewSettings.XYSamplingEnum)this.newSettings["XYSampling"].Value)/1000;
			}
			// To prevent error
			this.timer.Interval = milliSec < 100 ? 100 : milliSec + 100;
			// Even if the last acquisition is not finished, the refresh can launch a second acquisition
			// That's why the stop was never displayed
			this.interruptMenuItem.Enabled = true;

			// There is already an acquisition in progress
			if (!this.tsBtnRefresh.Checked)
			{
				// If the refresh is very long, then we display it
				if (milliSec > 1000)
				{
					// Sweeps over one second, such as 2000 ms, check the refresh button so it
					// shows as running, which also makes later ticks skip the request until
					// UpdateData unchecks it.
					this.tsBtnRefresh.Checked = true;
				}
				this.scopeGraphicPanel.RecordTimeBase();
				this.AskData();
				// Marks a sweep as pending; UpdateData clears the flag.
				this.dataInProgress = true;
				this.DisplayTrigHardwareMsg();
			 }		 
		}

		/// <summary>
		///	Display "Waiting for hardware trigger" message
		///	if we can be aware that the hardware trigger timer will last for
		///	more than 200 ms
		/// </summary>
		private void DisplayTrigHardwareMsg()
		{
			// numSec is the time base in seconds times ten, scaled by TrigDelay as a fraction of
			// 65535. Example: TrigDelay 65535 and a TimeBase value of 100000 give 1 * 0.1 * 10 = 1
			// s.
			float numSec = this.newSettings.TrigDelay/65535.0f*((int)(TallaRelNewSettings.TimeBaseEnum)this.newSettings["TimeBase"].Value/1000000.0f)*10;
			if ((TallaRelNewSettings.TrigTypeEnum)this.newSettings["TrigType"].Value == TallaRelNewSettings.TrigTypeEnum.Hardware 
				&& numSec > 0.2f)
			{
				// For a hardware trigger above 0.2 s the popup timer gets that delay in
				// milliseconds, 1000 in the example.
				this.timerHardDelay.Interval = (int)(numSec * 1000);
				this.timerHardDelay.Start();
				// Displays a message
				LVMessagePopper.Show(Translation.MsgTrigHardDelay);
			}
		}


		#region Screen /Messages Box

		/// <summary>
		///	Asks data from module
		/// </summary>
		private void AskData()
		{
			LVEmsGlobal.ErrorType error;

			// Refresh on the settings starts the request and reports a configuration error code in
			// place of data when it cannot run.
			error  = this.newSettings.Refresh();

			if(error != LVEmsGlobal.ErrorType.NoError)
			{

				// Any error stops the timer and clears every refresh control, so continuous
				// refresh does not try again on the next tick.
				this.timer.Stop();
				this.continuousRefreshMenuItem.Checked = false;
				this.tsBtnRefresh.Checked = false;
				this.tsBtnContinuousRefresh.Checked = false;
				this.interruptMenuItem.Enabled = false;
			}
			// Each listed error shows its translated text in a message box titled with the window
			// name; an error not listed shows nothing, after the controls are reset above.
			switch(error)
			{
				case LVEmsGlobal.ErrorType.NoError :
					break;

				case LVEmsGlobal.ErrorType.ErrorChopperE2 : // See 4.1.3.4 : dialog 3 catch
					MessageBox.Show(Translation.ErrorChopperE2, Translation.LKEY_205);
					break;
				case LVEmsGlobal.ErrorType.ErrorChopperI2 : // See 4.1.3.4 : dialog 4 catch
					MessageBox.Show(Translation.ErrorChopperI2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorChopperE3 : // See 4.3.7.3 : dialog 5 catch
					MessageBox.Show(Translation.ErrorChopperE3, Translation.LKEY_205);
					break;
				case LVEmsGlobal.ErrorType.ErrorChopperI3 : // See 4.3.7.3 : dialog 6 catch
					MessageBox.Show(Translation.ErrorChopperI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorChopperE4 : // See 4.3.7.3 : dialog 7 catch
					MessageBox.Show(Translation.ErrorChopperE4, Translation.LKEY_205);
					break;
				case LVEmsGlobal.ErrorType.ErrorChopperI4 : // See 4.3.7.3 : dialog 8 catch
					MessageBox.Show(Translation.ErrorChopperI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorFeedbackE4 : // See 4.3.7.4 : dialog 1 catch
					MessageBox.Show(Translation.ErrorFeedbackE4, Translation.LKEY_205);
					break;
				case LVEmsGlobal.ErrorType.ErrorFeedbackI4 : // See 4.3.7.4 : dialog 2 catch
					MessageBox.Show(Translation.ErrorFeedbackI4, Translation.LKEY_205);
					break;
				case LVEmsGlobal.ErrorType.ErrorFeedbackAI2 : // See 4.3.8.11 : dialog 3 catch
					MessageBox.Show(Translation.ErrorFeedbackAI2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorFeedbackE4I4 : // See 4.3.9.1 : dialog 3 catch
					MessageBox.Show(Translation.ErrorFeedbackE4I4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorRefInputAI1 : // See 4.3.9.2 : dialog 7 catch
					MessageBox.Show(Translation.ErrorRefInputAI1, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorChopperAI1AI2AI3 : // See 4.3.17.3 : dialog 3 catch
					MessageBox.Show(Translation.ErrorChopperAI1AI2AI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorTooManyChannels : // See 4.3.19.1 : dialog 7
					MessageBox.Show(Translation.ErrorTooManyChannels, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorThyristorE4 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorThyristorE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorThyristorAI1 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorThyristorAI1, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorThyristorE3 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorThyristorE3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorThyristorI4 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorThyristorI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorThyristorAI2 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorThyristorAI2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorThyristorE3I4 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorThyristorE3I4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectE1 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectE1, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectE2 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectE2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectE3 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectE3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectE4 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectI1 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectI1, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectI2 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectI2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectI3 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPWMRectI4 : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorPWMRectI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorChopperSync : // See "Svc stitch"
					MessageBox.Show(Translation.ErrorChopperSync, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorHomeE2 : // 4.5.1
					MessageBox.Show(Translation.ErrorHomeE2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorHomeE3 : // 4.5.1.1
					MessageBox.Show(Translation.ErrorHomeE3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorHomeE4 : // 4.5.1.1
					MessageBox.Show(Translation.ErrorHomeE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorHomeI2 : // 4.5.2
					MessageBox.Show(Translation.ErrorHomeI2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorHomeI3 : // 4.5.2.1
					MessageBox.Show(Translation.ErrorHomeI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorHomeI4 : // 4.5.2.1
					MessageBox.Show(Translation.ErrorHomeI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComE1 : // 4.5.7
					MessageBox.Show(Translation.ErrorStatComE1, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComE2 : // 4.5.7.2
					MessageBox.Show(Translation.ErrorStatComE2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComE3 : // 4.5.7.2
					MessageBox.Show(Translation.ErrorStatComE3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComE4 : // 4.5.7.3
					MessageBox.Show(Translation.ErrorStatComE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComI1 : // 4.5.8
					MessageBox.Show(Translation.ErrorStatComI1, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComI2 : // 4.5.8.2
					MessageBox.Show(Translation.ErrorStatComI2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComI3 : // 4.5.8.2
					MessageBox.Show(Translation.ErrorStatComI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorStatComI4 : // 4.5.8.3
					MessageBox.Show(Translation.ErrorStatComI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorSvcE4 : // 4.5.15
					MessageBox.Show(Translation.ErrorSvcE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorSvcE3 : // 4.5.15.1
					MessageBox.Show(Translation.ErrorSvcE3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorSvcI4 : // 4.5.15.1
					MessageBox.Show(Translation.ErrorSvcI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorSvcI3 : // 4.5.15.2
					MessageBox.Show(Translation.ErrorSvcI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmAI1 : // 4.5.21.2
					MessageBox.Show(Translation.ErrorPmsmAI1, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmAI2 : // 4.5.21.0
					MessageBox.Show(Translation.ErrorPmsmAI2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmAI3 : // 4.5.21.3
					MessageBox.Show(Translation.ErrorPmsmAI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmAI4 : // 4.5.21.3
					MessageBox.Show(Translation.ErrorPmsmAI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmE4 : // 4.5.21.0
					MessageBox.Show(Translation.ErrorPmsmE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmI3 : // 4.5.21.0
					MessageBox.Show(Translation.ErrorPmsmI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmI4 : // 4.5.21.0
					MessageBox.Show(Translation.ErrorPmsmI4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorPmsmSync : // 4.5.21.4
					MessageBox.Show(Translation.ErrorPmsmSync, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorSyncE3 : // 4.5.6.3
					MessageBox.Show(Translation.ErrorSyncE3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorSyncE4 : // 4.5.6.2
					MessageBox.Show(Translation.ErrorSyncE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorGeneratorE2 : // 4.5.32
					MessageBox.Show(Translation.ErrorGeneratorE2, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorGeneratorE3 : // 4.5.32.1
					MessageBox.Show(Translation.ErrorGeneratorE3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorGeneratorE4 : // 4.5.32.1
					MessageBox.Show(Translation.ErrorGeneratorE4, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorGeneratorI3 : // 4.5.32.2
					MessageBox.Show(Translation.ErrorGeneratorI3, Translation.LKEY_205);
					break;

				case LVEmsGlobal.ErrorType.ErrorGeneratorI4 : // 4.5.32.2
					MessageBox.Show(Translation.ErrorGeneratorI4, Translation.LKEY_205);
					break;
			}
		}
		#endregion
		#endregion

		#region CallBack
		/// <summary>
		///	Called when a setting's value has been changed
		/// </summary>
		/// <param name="sender">Setting</param>
		/// <param name="args">Event arguments</param>
		private void OnSettingsChanged(object sender, SettingEventArgs args)
		{
			// All eight inputs are read on every change to decide whether acquisitions can run at
			// all.
			int input1 = (int)this.newSettings["Ch1Input"].Value; 
			int input2 = (int)this.newSettings["Ch2Input"].Value;
			int input3 = (int)this.newSettings["Ch3Input"].Value;
			int input4 = (int)this.newSettings["Ch4Input"].Value;
			int input5 = (int)this.newSettings["Ch5Input"].Value;
			int input6 = (int)this.newSettings["Ch6Input"].Value;
			int input7 = (int)this.newSettings["Ch7Input"].Value;
			int input8 = (int)this.newSettings["Ch8Input"].Value;

			// All the channels are cleared, no reading will be made
			// so buttons and menuitems are disabled
			if(input1 == 0 && input2 == 0 && input3 == 0 && input4 == 0 
				&& input5 == 0 && input6 == 0 && input7 == 0 && input8 == 0)
			{
				// With every channel off, refresh and export commands are disabled and continuous
				// refresh is stopped; any single channel on enables them again.
				this.refreshMenuItem.Enabled = false;
				this.continuousRefreshMenuItem.Enabled = false;
				this.tsBtnRefresh.Enabled = false;
				this.tsBtnContinuousRefresh.Enabled = false;
				this.timer.Stop();
				this.continuousRefreshMenuItem.Checked = false;
				this.tsBtnContinuousRefresh.Checked = false;
				this.exportDataMenuItem.Enabled = false;
			}
			else
			{
				this.refreshMenuItem.Enabled = true;
				this.continuousRefreshMenuItem.Enabled = true;
				this.tsBtnRefresh.Enabled = true;
				this.tsBtnContinuousRefresh.Enabled = true;
				this.exportDataMenuItem.Enabled = true;
			}

			switch(args.Setting.Name)
			{
				case "Ch1Input" :
					// A channel input change rebuilds that channel's scale list from its new type,
					// refreshes the panels, sends the data table settings again and clears the
					// stored memories.
					this.newSettings.ChangeScaleList(0, this.SelectInputType(input1));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "Ch2Input" :
					this.newSettings.ChangeScaleList(1, this.SelectInputType(input2));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "Ch3Input" :
					this.newSettings.ChangeScaleList(2, this.SelectInputType(input3));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "Ch4Input" :
					this.newSettings.ChangeScaleList(3, this.SelectInputType(input4));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "Ch5Input" :
					this.newSettings.ChangeScaleList(4, this.SelectInputType(input5));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "Ch6Input" :
					this.newSettings.ChangeScaleList(5, this.SelectInputType(input6));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "Ch7Input" :
					this.newSettings.ChangeScaleList(6, this.SelectInputType(input7));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "Ch8Input" :
					this.newSettings.ChangeScaleList(7, this.SelectInputType(input8));
					this.RecreateSettingsModulePanel();
					this.scope.SendSettingsForDataTableChanged();
					this.ClearMemories();
					break;
				case "ShowLastAcq" :
					// These cases only mirror a setting into its menu item and button, so a change
					// made in the settings grid and one made by ProcessCommand end with the same
					// check marks.
					this.menuViewLastAcq.Checked = (LVEmsScope.OnOffEnumFullText)this.newSettings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On;
					this.tsBtnViewLastAcq.Checked = (LVEmsScope.OnOffEnumFullText)this.newSettings["ShowLastAcq"].Value == LVEmsScope.OnOffEnumFullText.On;
					break;
				case "ZoomPanel" :
					this.menuZoomPanel.Checked = (LVEmsScope.OnOffEnumFullText)this.newSettings["ZoomPanel"].Value == LVEmsScope.OnOffEnumFullText.On;
					this.tsBtnZoomPanel.Checked = (LVEmsScope.OnOffEnumFullText)this.newSettings["ZoomPanel"].Value == LVEmsScope.OnOffEnumFullText.On;
					break;
				case "ViewMemories" :
					// The memory 1 check is set for Memory1 or Both, and the memory 2 check below
					// for Memory2 or Both.
					this.menuViewMem1.Checked = (TallaRelNewSettings.ViewMemoriesEnum)this.newSettings["ViewMemories"].Value == 
						TallaRelNewSettings.ViewMemoriesEnum.Memory1 || (TallaRelNewSettings.ViewMemoriesEnum)this.newSettings["ViewMemories"].Value == 
						TallaRelNewSettings.ViewMemoriesEnum.Both;
					this.menuViewMem2.Checked = (TallaRelNewSettings.ViewMemoriesEnum)this.newSettings["ViewMemories"].Value == 
						TallaRelNewSettings.ViewMemoriesEnum.Memory2 || (TallaRelNewSettings.ViewMemoriesEnum)this.newSettings["ViewMemories"].Value == 
						TallaRelNewSettings.ViewMemoriesEnum.Both;
					this.tsBtnViewMem1.Checked = this.menuViewMem1.Checked;
					this.tsBtnViewMem2.Checked = this.menuViewMem2.Checked;
					break;
				case "Cursors" :
					// Exactly one cursor check ends up set, or none when the value is Off.
					this.menuHorCursors.Checked = (TallaRelNewSettings.CursorsEnum)this.newSettings["Cursors"].Value == TallaRelNewSettings.CursorsEnum.Horizontal;
					this.menuVertCursors.Checked = (TallaRelNewSettings.CursorsEnum)this.newSettings["Cursors"].Value == TallaRelNewSettings.CursorsEnum.Vertical;
					this.menuBothCursorsHor.Checked = (TallaRelNewSettings.CursorsEnum)this.newSettings["Cursors"].Value == TallaRelNewSettings.CursorsEnum.BothH;
					this.menuBothCursorsVert.Checked = (TallaRelNewSettings.CursorsEnum)this.newSettings["Cursors"].Value == TallaRelNewSettings.CursorsEnum.BothV;
					this.tsBtnHorCursors.Checked = this.menuHorCursors.Checked;
					this.tsBtnVertCursors.Checked = this.menuVertCursors.Checked;
					this.tsBtnBothCursorsHor.Checked = this.menuBothCursorsHor.Checked;
					this.tsBtnBothCursorsVert.Checked = this.menuBothCursorsVert.Checked;
					break;
				case "TimeUnits":
					// Time units change the cursor titles and units of the tables, so the data
					// table settings are sent again.
					this.scope.SendSettingsForDataTableChanged();
					break;
			}
		}

		/// <summary>
		///	Called when the form is activated
		/// </summary>
		private void TallaRelModuleFrm_Activated(object sender, EventArgs e)
		{
			Win32.SetWindowPos((uint)this.Handle,-2,50,50,0,0,67);
		}

		/// <summary>
		///	Called when the form is deactivated
		/// </summary>
		private void TallaRelModuleFrm_Deactivate(object sender, EventArgs e)
		{
			Win32.SetWindowPos((uint)this.Handle,-1,50,50,0,0,67);
			Win32.SetWindowPos((uint)this.Handle,-2,50,50,0,0,67);
		}

		private void TallaRelModuleFrm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			LVModule module = TallaRel.GetApp().Module;
			IntPtr hParent = TallaRel.GetApp().GetWndParent();
			// Activation and focus go back to the parent window before this form closes. Then any
			// running acquisition is interrupted, and the continuous refresh stopped, so no data
			// arrives and no sweep starts after the form is gone.
			Win32.SetActiveWindow((long)hParent.ToInt32());
			Win32.SetFocus((long)TallaRel.GetApp().GetWndParent().ToInt32());
			this.timer.Stop();
			newSettings.InterruptAcq();
		}

		/// <summary>
		///	Gets units to display
		/// </summary>
		/// <returns>Units to display</returns>
		private string[] GetAIUnits()
		{
			// Unit name per analog input slot from its type code; codes 3 and 4, and any other
			// unlisted code, leave the slot null, and type 5 depends on the unit system, codes 0
			// and 1 against the rest.
			string[] aiUnits = new string[8];
			// Analog input
			for (int i=0;i<8;i++)
			{
				switch (this.aiTypes[i])
				{
					case 0 : 
							aiUnits[i] = Translation.LKEY_233;
							break;
					case 1 : 
							aiUnits[i] = Translation.LKEY_555;
							break;
					case 5 : 
						if (this.unitsType == 0 || this.unitsType == 1)
							aiUnits[i] = Translation.LKEY_558;
						else
							aiUnits[i] = Translation.LKEY_559;
						break;
					case 2 : 
						aiUnits[i] = Translation.LKEY_560;
						break;
					case 6 : 
							aiUnits[i] = Translation.LKEY_234;
							break;
					case 7 : 
							aiUnits[i] = Translation.LKEY_561;
							break;
					case 8 : 
						aiUnits[i] = Translation.LKEY_562;
						break;
				}
			}
			return aiUnits;
		}
		

		/// <summary>
		///	Gets channels units to display
		/// </summary>
		/// <param name="aiUnits">Analog input units</param>
		/// <returns>Channels units to display</returns>
		private string[] GetChannelsUnits(string[] aiUnits)
		{
			// Ranges match SelectInputType: 1 to 4, 5 to 8 and 9 to 12 have fixed names, 13 to 20
			// take the analog unit of slot input minus 13, and 21 depends on the unit system;
			// input 0 or any other code leaves the entry null.
			string[] channelsUnits = new string[8];
			LVModule module = TallaRel.GetApp().Module;
			int[] channelsInputs= new int[8];

			channelsInputs[0] = (int)this.newSettings["Ch1Input"].Value;
			channelsInputs[1] = (int)this.newSettings["Ch2Input"].Value;
			channelsInputs[2] = (int)this.newSettings["Ch3Input"].Value;
			channelsInputs[3] = (int)this.newSettings["Ch4Input"].Value;
			channelsInputs[4] = (int)this.newSettings["Ch5Input"].Value;
			channelsInputs[5] = (int)this.newSettings["Ch6Input"].Value;
			channelsInputs[6] = (int)this.newSettings["Ch7Input"].Value;
			channelsInputs[7] = (int)this.newSettings["Ch8Input"].Value;
			// Analog input
			for (int i=0;i<8;i++)
			{
				// Toggle
				if (channelsInputs[i] >= 1 && channelsInputs[i] <= 4)
				{
					channelsUnits[i] = Translation.LKEY_233;
				}
				if (channelsInputs[i] >= 5 && channelsInputs[i] <= 8)
				{
					channelsUnits[i] = Translation.LKEY_555;
				}
				if (channelsInputs[i] >= 9 && channelsInputs[i] <= 12)
				{
					channelsUnits[i] = Translation.LKEY_556;
				}
				// Analog inputs AI1 to AI8
				if (channelsInputs[i] >= 13 && channelsInputs[i] <= 20)
				{
					// Example: input 14 takes aiUnits[1].
					channelsUnits[i] = aiUnits[channelsInputs[i]-13];
				}
				if (channelsInputs[i] == 21)
				{
					if (this.unitsType == 0 || this.unitsType == 2)
					{
						channelsUnits[i] =Translation.LKEY_556;
					}
					else
					{
						channelsUnits[i] = Translation.LKEY_557;
					}
				}
			}
			return channelsUnits;
		}

		/// <summary>
		///	Makes a record file of the acquisitions
		/// </summary>
		private void MakeExportFile()
		{
			// Builds the export as a list of rows, each row a list of cells; the result is stored
			// in saveData and SaveAsTxt writes it once a file is chosen.
			ArrayList totalContent = new ArrayList();
			ArrayList tempContent = new ArrayList();

			LVModule module = TallaRel.GetApp().Module;

			// Channels 1 to 8
			LVEmsScope.Input[] channelsInputs= new LVEmsScope.Input[8];
			TallaRelNewSettings.ScaleVert[] channelsScales = new TallaRelNewSettings.ScaleVert[8];

			// ech is the TimeBase enum value over 1000; the header below divides it again when it
			// is 1000 or more, and the time column uses the result.
			float ech = (int)this.newSettings["TimeBase"].Value/1000.0f;
			int offsetX = this.ScopeGraphicPanel.OffsetTrig;

			LVAppSettings scopeSettings = (LVAppSettings)TallaRel.GetApp().Settings;

			string romVersion = (string)scopeSettings[LVAppSettings.Setting.RomVersion].Value;
			// The version is cut one character after its first dot, so 2.345 becomes 2.3.
			int idx = romVersion.IndexOf(".");
			string romVersionReduced = romVersion.Substring(0, idx+2);

			tempContent.Add(this.Text + " Trace Export");
			totalContent.Add(tempContent);
			tempContent = new ArrayList();

			tempContent.Add("RaltaLia LVDAC-EMS " + romVersionReduced);
			totalContent.Add(tempContent);
			tempContent = new ArrayList();
			tempContent.Add("");
			// The same empty row object is added twice, giving two blank lines.
			totalContent.Add(tempContent);
			totalContent.Add(tempContent);
			tempContent = new ArrayList();

			channelsInputs[0] = (LVEmsScope.Input)this.newSettings["Ch1Input"].Value;
			channelsInputs[1] = (LVEmsScope.Input)this.newSettings["Ch2Input"].Value;
			channelsInputs[2] = (LVEmsScope.Input)this.newSettings["Ch3Input"].Value;
			channelsInputs[3] = (LVEmsScope.Input)this.newSettings["Ch4Input"].Value;
			channelsInputs[4] = (LVEmsScope.Input)this.newSettings["Ch5Input"].Value;
			channelsInputs[5] = (LVEmsScope.Input)this.newSettings["Ch6Input"].Value;
			channelsInputs[6] = (LVEmsScope.Input)this.newSettings["Ch7Input"].Value;
			channelsInputs[7] = (LVEmsScope.Input)this.newSettings["Ch8Input"].Value;

			channelsScales[0] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch1Scale"].Value;
			channelsScales[1] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch2Scale"].Value;
			channelsScales[2] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch3Scale"].Value;
			channelsScales[3] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch4Scale"].Value;
			channelsScales[4] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch5Scale"].Value;
			channelsScales[5] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch6Scale"].Value;
			channelsScales[6] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch7Scale"].Value;
			channelsScales[7] = (TallaRelNewSettings.ScaleVert)this.newSettings["Ch8Scale"].Value;

			// Header rows
			for(int y=0;y<=2;y+=1)
			{
				for(int x=0;x<=7;x+=1)
				{
					// The row title goes first, at the first channel that is on: until then the
					// row holds only the empty cells of the channels that are off.
					if (channelsInputs[x] != 0)
					{
						switch (y)
						{
							case 0  : 
								// Each earlier channel added exactly one cell, so Count equals x
								// only at the first channel that is on. Example: with channel 1
								// off and channel 2 on, row 0 becomes an empty title, an empty
								// cell, then Ch2.
								if (tempContent.Count == x)
								{
									tempContent.Insert(0, "");
								}
								tempContent.Add("Ch" + (x+1).ToString());
								break;
							case 1  : 
								if (tempContent.Count == x)
								{
									tempContent.Insert(0, Translation.LKEY_130);
								}
								// Adds the enum value itself; SaveAsTxt writes it with ToString,
								// so the cell shows the input's enum name.
								tempContent.Add(channelsInputs[x]);
								break;
							case 2 : 
								if (tempContent.Count == x)
								{
									// Runs once, at the first channel that is on. Example: ech
									// 2000 becomes 2 with title LKEY_201, and the time column
									// below counts in that unit; with every channel off ech is
									// left as it was.
									if (ech >= 1000f)
									{
										ech = ech/1000.0f;
										tempContent.Insert(0, Translation.LKEY_201);
									}
									else
									{
										tempContent.Insert(0, Translation.LKEY_200);
									}
								}
								// The unit label comes from the scale index band: 0 writes "()",
								// and each later range up to 79 maps to a fixed label. An index
								// above 79 adds no cell to this row.
								if (channelsScales[x] == TallaRelNewSettings.ScaleVert.None)
								{
									tempContent.Add("()");
								}
								else if ((int)channelsScales[x] <= 12)
								{
									tempContent.Add(Translation.LKEY_545);
								}
								else if ((int)channelsScales[x] <= 20)
								{
									tempContent.Add(Translation.LKEY_546);
								}
								else if ((int)channelsScales[x] <= 27)
								{
									tempContent.Add(Translation.LKEY_547);
								}
								else if ((int)channelsScales[x] <= 42)
								{
									tempContent.Add(Translation.LKEY_549);
								}
								else if ((int)channelsScales[x] <= 58)
								{
									tempContent.Add(Translation.LKEY_551);
								}
								else if ((int)channelsScales[x] <= 79)
								{
									tempContent.Add(Translation.LKEY_546);
								}
								break;
						}
					}
					else
					{
						// As in the data rows, a channel that is off keeps an empty cell.
						tempContent.Add("");
					}
				}
				totalContent.Add(tempContent);
				tempContent = new ArrayList();
			}



			// Data rows
			int sizeCurve = this.ScopeGraphicPanel.NbrDisplayedPoints;
			float step;
			// The time column spreads ten ech steps over the displayed points. Example: ech 2 and
			// 500 points give a step of 0.04, so the last row, xj = 500, reads about 20.
			step= ech * 10.0f/sizeCurve;

			LVGraphicPointCurve curve = new LVGraphicPointCurve();

			// sizeCurve + 1 rows, both ends included; each samples the curve at the panel's
			// OffsetTrig plus xj.
			for(int xj=0;xj<=sizeCurve;xj++)
			{
				tempContent = new ArrayList();
				tempContent.Add((xj*step).ToString("N3"));
				for (int yj = 0; yj <=7; yj++)
				{
					if (channelsInputs[yj] != 0)
					{
						curve = this.ScopeGraphicPanel.ActiveChannelData(yj);
						// Decimals follow the channel's scale: above 10000 one, above 1000 two,
						// above 100 three, otherwise four. Example: a scale of 500 writes N3.
						if (TallaRelNewSettings.GetScale(channelsScales[yj]) > 10000)
						{
							tempContent.Add(curve.GetYAtXPosition(offsetX+xj).ToString("N1"));
						}
						else if (TallaRelNewSettings.GetScale(channelsScales[yj]) > 1000)
						{
							tempContent.Add(curve.GetYAtXPosition(offsetX+xj).ToString("N2"));
						}
						else if (TallaRelNewSettings.GetScale(channelsScales[yj]) > 100)
						{
							tempContent.Add(curve.GetYAtXPosition(offsetX+xj).ToString("N3"));
						}
						else
						{
							tempContent.Add(curve.GetYAtXPosition(offsetX+xj).ToString("N4"));
						}
					}
					else
					{
						// A channel that is off keeps an empty cell so data columns stay under the
						// header columns.
						tempContent.Add("");
					}
				}
				totalContent.Add(tempContent);
			}

			// Held in a field so SaveAsTxt can read it after the dialog.
			this.saveData = totalContent;

			// Displays the save dialog
			SaveFileDialog saveDlg = new SaveFileDialog();
			saveDlg.Filter = "Text Files (*.txt)|*.txt";
			// The default file name is the window title with .txt.
			saveDlg.FileName=this.Text+".txt";

			if(saveDlg.ShowDialog() == DialogResult.OK)
			{
				SaveAsTxt(saveDlg.FileName);
			}

		}

		/// <summary>
		///	Writes the exported data as a tab-separated text file
		/// </summary>
		/// <param name="fileName">File name</param>
		private void SaveAsTxt(string fileName)
		{
			System.IO.StreamWriter objWriter = null;
			System.IO.FileStream stream;
			int len=0;
			// FileMode.Create makes a new file or overwrites an existing one.
			stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
			objWriter = new System.IO.StreamWriter(stream);
			if(this.saveData.Count<1) return;

			for(int i=0;i<this.saveData.Count;i++)
			{
				for(int j=0; j<((ArrayList)this.saveData[i]).Count;j++)
				{
					string str = ((ArrayList)this.saveData[i])[j].ToString();
					// Writes the string
					objWriter.Write(str);
					// Separates data values
					objWriter.Write("\t");
					// len is the length of the previous cell in the row and 0 at each row's start,
					// so a second tab follows a cell whose previous neighbour was shorter than 9
					// characters, and always follows the first cell. Example: cells Ch1 and
					// 12.3456 both get two tabs; a cell after a 10-character cell gets one.
					if(len<9)
					{
						objWriter.Write("\t");
					}
					len=str.Length;

				}	
				len=0;
				// Each row ends with a carriage return and a line feed.
				objWriter.Write('\r');
				objWriter.Write('\n');
			}
			// Flushes the stream
			objWriter.Close();
		}

		/// <summary>
		///	Adds a record
		/// </summary>
		/// <param name="data">Datarecord</param>
		/// <param name="text">Column header</param>
		/// <param name="valueText">Value to add</param>
		private void AddRecord(ref ArrayList data, string text, string valueText)
		{
			// The instrument id is the application type name, as in GetTableSetting.
			string instrument = TallaRel.GetApp().GetType().Name;
			LVRecordData recordData = new LVRecordData();
			float value;
	
			try 
			{
				// The label text is parsed with Convert.ToSingle under the current culture; text
				// that does not parse gives 0.
				value = Convert.ToSingle(valueText);
			}
			catch 
			{
				value = 0;
			}
			// Only one row
			recordData = new LVRecordData(instrument, text, value);
			data.Add(recordData);
		}

		/// <summary>
		/// Delegate SetConnectionState uses to call itself again on the UI thread.
		/// </summary>
		public delegate void SetConnectionStateThreadSafe(string sn, LVEmsGlobal.ConnectionState state);

		/// <summary>
		/// Delegate GetConnectionState uses to read the state on the UI thread and return it
		/// through Invoke.
		/// </summary>
		public delegate LVEmsGlobal.ConnectionState GetConnectionStateThreadSafe();
		#endregion
		
	}
}
