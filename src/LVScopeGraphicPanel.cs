/*
 * Builds a dockable scope display that draws several acquisition channels with fading persistence
 * traces, cursors and a table of cursor readouts. UpdateData takes one float array per channel
 * plus an external-input array. It shifts older traces one persistence slot down, loads the new
 * samples into the active slot and fades each older slot's color toward the background. It then
 * redraws and refreshes the readout labels. Settings and colors are read from the application
 * module's form on every call. RecordTimeBase stores the time base and XY sampling values so that
 * UpdateTimeBaseDesc describes the last acquisition rather than the current settings.
 */
namespace RaltaLia.LVDacEms.TallaRel
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;
	using RaltaLia;
	using RaltaLia.Acq;
	using RaltaLia.Localization;
	using RaltaLia.Settings;
	using RaltaLia.Windows.Forms;
	using RaltaLia.Windows.GuiComponents;
	using RaltaLia.LVDacEms.TallaRel.Resources.Translation;
	using RaltaLia.LVDacEms.LVEmsCommon;
	using WeifenLuo.WinFormsUI.Docking;



	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
		#region Public and protected members


		/// <summary>
		/// Parameterless constructor: nbrChannels keeps its field default of 2, and the cursor
		/// table and information panel keep their default position and height.
		/// </summary>
		public LVScopeGraphicPanel()
		{
			InitializeComponent();

			// The panel is registered with its language provider before any text is set, and the
			// language is applied last, once traces and channel graphics exist.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			this.CreateTraces();
			this.InitGraphicChannels();
			base.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		public LVScopeGraphicPanel(int channels)
		{
			// The channel count is assigned before every other initialization call, so all the
			// code that follows sees the requested count rather than the default 2.
			nbrChannels = channels;
			InitializeComponent();

			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			this.CreateTraces();
			this.InitGraphicChannels();

			// Moves the cursor table 32 pixels up; from the default (24, 50) it becomes (24, 18).
			cursorTablePos = new Point(cursorTablePos.X, cursorTablePos.Y - 32);
			// Replaces the default height of 130 with the combined height of three labels plus an
			// 8-pixel margin.
			this.informationPanelHeight = this.labelCurs1Title.Height + this.labelTimeTitle.Height + 
				this.labelTimeBaseDesc.Height + 8;
			base.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		#endregion Public and protected members

		public int OffsetTrig
		{
			get { return this.offsetTrig; }
		}

		#region Public Methods


		/// <summary>
		/// Gets the ressource manager.
		/// </summary>
		/// <returns>The ressource manager.</returns>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager( Assembly.GetExecutingAssembly() );
		}


		/// <summary>
		/// Called when the acquisition thread receives new data.
		/// </summary>
		/// <param name="curveData">The ArrayList that contains one array per channel curve, followed by the external curve.</param>
		public void UpdateData(ArrayList curveData)
		{
			// Module, form, settings and colors are looked up on every call, so changes made
			// between acquisitions take effect on the next update.
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm form = (TallaRelModuleFrm)module.ModuleForm;
			TallaRelNewSettings settings = form.NewSettings;
			TallaRelColorSettings colorSettings = TallaRel.GetApp().Module.ColorSettings;
			LVInstrumentsCalcul[] instrumentsCalcul = new LVInstrumentsCalcul[this.NbrChannels];
			// Coupling and pen color arrays are sized for eight channels, and the loops below use
			// only the first NbrChannels entries.
			AcDcEnum[] coupling = new AcDcEnum[8];
			Color[] penColor = new Color[8];
			Color tmpColor;
			Color bgColor;
			float partColor;
			int R, G, B;


			// Background color is the target that older persistence traces fade toward.
			bgColor = (Color)colorSettings[TallaRelColorSettings.Setting.BackgroundColor].Value;

			coupling[0] = (AcDcEnum)settings["Ch1Coupling"].Value;
			coupling[1] = (AcDcEnum)settings["Ch2Coupling"].Value;
			coupling[2] = (AcDcEnum)settings["Ch3Coupling"].Value;
			coupling[3] = (AcDcEnum)settings["Ch4Coupling"].Value;
			coupling[4] = (AcDcEnum)settings["Ch5Coupling"].Value;
			coupling[5] = (AcDcEnum)settings["Ch6Coupling"].Value;
			coupling[6] = (AcDcEnum)settings["Ch7Coupling"].Value;
			coupling[7] = (AcDcEnum)settings["Ch8Coupling"].Value;

			// For AC-coupled channels, the value returned by CalculDC is subtracted from every
			// point of that channel's LVInstrumentsCalcul. With an offset of 2, a point of 1.5
			// becomes -0.5.
			for(int i = 0; i < this.NbrChannels; ++i)
			{
				instrumentsCalcul[i] = new LVInstrumentsCalcul((float[])curveData[i]);
				if(coupling[i] == AcDcEnum.AC)
				{
					double offset = instrumentsCalcul[i].CalculDC();
					for(int j = 0; j < instrumentsCalcul[i].Points.Length; ++j)
						instrumentsCalcul[i].Points[j] -= (float)offset;
				}
			}

			
			penColor[0] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition1Color].Value;
			penColor[1] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition2Color].Value;
			penColor[2] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition3Color].Value;
			penColor[3] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition4Color].Value;
			penColor[4] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition5Color].Value;
			penColor[5] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition6Color].Value;
			penColor[6] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition7Color].Value;
			penColor[7] = (Color)colorSettings[(int)TallaRelColorSettings.Setting.LastAcquisition8Color].Value;

			// Shifts persistence slots from the last one down to slot 1, copying slot i-1 into
			// slot i; going downward means each slot is copied on before it is overwritten. With
			// nbrTrace = 1 the loop does not run. The horizontal axis limits move together with
			// the XY curve.
			for (int i = this.nbrTrace - 1; i > 0; i--)
			{
				for(int j = 0; j < this.nbrChannels; ++j)
				{
					this.CurveCh(j)[i].CopyDataFrom(this.CurveCh(j)[i-1]);
				}
				this.curveXY[i].CopyDataFrom(this.curveXY[i - 1]);
				this.curveHAxis[i].Max = this.curveHAxis[i - 1].Max;
				this.curveHAxis[i].Min = this.curveHAxis[i - 1].Min;
			}
			// Trace Active data associations

			for(int i=0; i < this.nbrChannels; ++i)
				((LVGraphicCurve)this.CurveCh(i)[traceActive]).ClearData();


			// The length of channel 0 is used for every channel, so each channel array must hold
			// at least that many samples. The sample index becomes the X coordinate.
			int dataLength = ((Array)curveData[0]).Length;

			for (int i = 0; i < dataLength; i++)
			{
                for (int j = 0; j < this.nbrChannels; j++)
                {
                    ((LVGraphicCurve)this.CurveCh(j)[traceActive]).AddData((float)i, ((float[])(curveData[j]))[i]);
                }

				
			}
			// External Input data associations
			
			((LVGraphicCurve)this.curveExt).ClearData();

			// The external curve sits just after the channel arrays, at index nbrChannels, and
			// uses its own length.
			dataLength = ((Array)curveData[this.nbrChannels]).Length;

			for (int i = 0; i < dataLength; i++)
				((LVGraphicCurve)this.curveExt).AddData((float)i, ((float[])(curveData[this.nbrChannels]))[i]);

			// The slots traceActive to traceActive + nbrTrace - 1 are recolored, so that sum must
			// stay within NBR_TRACE_MAX_PERSISTENCE slots.
			for(int p = 0; p < this.nbrChannels; ++p)
			{
			// Trace persistence color association
				for (int i = this.traceActive; i < this.traceActive + this.nbrTrace; i++)
				{
					// Weight goes from 1 for the active slot down to 1/nbrTrace for the oldest.
					// With nbrTrace = 4 and traceActive = 0, slot 3 gets 0.25, and a pen red of
					// 255 over a background red of 0 gives (int)63.75 = 63.
					partColor = ((float)this.traceActive + (float)this.nbrTrace - (float)i) / (float)this.nbrTrace;

					R = (int)(partColor * (penColor[p].R - bgColor.R) + bgColor.R);
					G = (int)(partColor * (penColor[p].G - bgColor.G) + bgColor.G);
					B = (int)(partColor * (penColor[p].B - bgColor.B) + bgColor.B);

					tmpColor = Color.FromArgb(R, G, B);

					this.CurveCh(p)[i].ItemColor = tmpColor;
					this.CurveCh(p)[i].DotColor = tmpColor;
				}
			}


			// XY traces fade the same way, using the configured XY color instead of a per-channel
			// pen.
			for (int i = this.traceActive; i < this.traceActive + this.nbrTrace; i++)
			{
				partColor = ((float)this.traceActive + (float)this.nbrTrace - (float)i) / (float)this.nbrTrace;

				Color cXY = (Color)colorSettings[TallaRelColorSettings.Setting.XYColor].Value;
				R = (int)(partColor * (cXY.R - bgColor.R) + bgColor.R);
				G = (int)(partColor * (cXY.G - bgColor.G) + bgColor.G);
				B = (int)(partColor * (cXY.B - bgColor.B) + bgColor.B);

				tmpColor = Color.FromArgb(R, G, B);

				((LVGraphicDrawable)this.curveXY[i]).ItemColor = tmpColor;
				this.curveXY[i].DotColor = tmpColor;
			}

			// After the curves are redrawn, cursors or the zoom window, cursor readouts, channel
			// data and the time base label are all refreshed from the new data.
			this.DisplayCurves();

			this.DisplayCursorsOrZoomWindow();

			this.UpdateCursorsData();
			this.UpdateChannelData();
			this.UpdateTimeBaseDesc();
		}

		/// <summary>
		/// Methode that clears the active curves.
		/// </summary>
		public void ClearActiveData()
		{
			// Only the active slot of each channel is cleared; older persistence slots and the
			// external curve keep their data until the next UpdateData.
			for(int i = 0; i < this.nbrChannels; ++i)
				((LVGraphicCurve)this.CurveCh(i)[traceActive]).ClearData();
			this.Refresh();
		}

		/// <summary>
		/// Called when the user modifies the instruments settings or releases the mouse button over a graphic item.
		/// </summary>
		public void UpdateCursorsData()
		{
			LVModule module;
			TallaRelModuleFrm form;
			TallaRelNewSettings settings;
			TallaRelNewSettings.CursorsEnum curs;

			module = TallaRel.GetApp().Module;
			form = (TallaRelModuleFrm)module.ModuleForm;
			settings = form.NewSettings;

			// Vertical and BothV select vertical readouts, and Horizontal and BothH select
			// horizontal ones. Any other value blanks the readouts.
			curs = (TallaRelNewSettings.CursorsEnum)settings["Cursors"].Value;

			if (curs == TallaRelNewSettings.CursorsEnum.Vertical || curs == TallaRelNewSettings.CursorsEnum.BothV)
			{
				this.UpdateVerticalCursorsData();
				return;
			}
			else if (curs == TallaRelNewSettings.CursorsEnum.Horizontal || curs == TallaRelNewSettings.CursorsEnum.BothH)
			{
				this.UpdateHorizontalCursorsData();
				return;
			}
			else
			{
				// All eight channel rows and the time row are blanked regardless of nbrChannels.
				// Text is set through LVThreadSafe, as this method also runs at the end of
				// UpdateData.
				LVThreadSafe.SetText(this.labelCh1C1, "");
				LVThreadSafe.SetText(this.labelCh1C2, "");
				LVThreadSafe.SetText(this.labelCh1Diff, "");
				LVThreadSafe.SetText(this.labelCh2C1, "");
				LVThreadSafe.SetText(this.labelCh2C2, "");
				LVThreadSafe.SetText(this.labelCh2Diff, "");
				LVThreadSafe.SetText(this.labelCh3C1, "");
				LVThreadSafe.SetText(this.labelCh3C2, "");
				LVThreadSafe.SetText(this.labelCh3Diff, "");
				LVThreadSafe.SetText(this.labelCh4C1, "");
				LVThreadSafe.SetText(this.labelCh4C2, "");
				LVThreadSafe.SetText(this.labelCh4Diff, "");
				LVThreadSafe.SetText(this.labelCh5C1, "");
				LVThreadSafe.SetText(this.labelCh5C2, "");
				LVThreadSafe.SetText(this.labelCh5Diff, "");
				LVThreadSafe.SetText(this.labelCh6C1, "");
				LVThreadSafe.SetText(this.labelCh6C2, "");
				LVThreadSafe.SetText(this.labelCh6Diff, "");
				LVThreadSafe.SetText(this.labelCh7C1, "");
				LVThreadSafe.SetText(this.labelCh7C2, "");
				LVThreadSafe.SetText(this.labelCh7Diff, "");
				LVThreadSafe.SetText(this.labelCh8C1, "");
				LVThreadSafe.SetText(this.labelCh8C2, "");
				LVThreadSafe.SetText(this.labelCh8Diff, "");
				LVThreadSafe.SetText(this.labelTimeC1, "");
				LVThreadSafe.SetText(this.labelTimeC2, "");
				LVThreadSafe.SetText(this.labelTimeDiff, "");
			}
		}

		/// <summary>
		/// Record, after each acquisition, the time base and the XY sampling period settings.
		/// </summary>
		public void RecordTimeBase()
		{
			LVModule module;
			TallaRelModuleFrm form;
			TallaRelNewSettings settings;
			module = TallaRel.GetApp().Module;
			form = (TallaRelModuleFrm)module.ModuleForm;
			settings = form.NewSettings;

			// The enum's integer value is scaled by one millionth, so 2000 becomes 0.002. Keeping
			// it here lets the description follow the last acquisition even if the settings change
			// afterward.
			this.tbOfLastAcq = (int)(TallaRelNewSettings.TimeBaseEnum)settings["TimeBase"].Value / 1000000.0F;
			this.swOfLastAcq = (int)(TallaRelNewSettings.XYSamplingEnum)settings["XYSampling"].Value / 1000000.0F;
		}

		/// <summary>
		/// Display the time base description.
		/// </summary>
		public virtual void UpdateTimeBaseDesc()
		{
			LVModule module;
			TallaRelModuleFrm form;
			TallaRelNewSettings settings;
			module = TallaRel.GetApp().Module;
			form = (TallaRelModuleFrm)module.ModuleForm;
			settings = form.NewSettings;
			string s, u;
			float t = tbOfLastAcq;

			// The XYMode setting chooses between describing the stored time base and the stored XY
			// sampling value, each with its own label and unit strings.
			if ((int)(LVEmsScope.OnOffEnumFullText)settings["XYMode"].Value == 0)
			{//means XY is off

				t = tbOfLastAcq;
				s = Strings.LKEY_137 + " ";
				// Picks a scale. Values below 0.0001 are multiplied by 1,000,000, values below 0.1
				// by 1000, and larger values are shown unchanged. For example, 0.002 is shown as
				// 2.00 with the LKEY_194 unit, and 0.00005 as 50.00 with LKEY_193.
				if (t < 0.0001F)
				{
					u = Strings.LKEY_193;
					t *= 1000000.0F;
				}
				else
				{
					if (t < 0.1F)
					{
						u = Strings.LKEY_194;
						t *= 1000.0F;
					}
					else
					{
						u = Strings.LKEY_195;
					}
				}
			}
			else
			{
				// Same thresholds and multipliers as the time base branch, applied to the stored
				// XY sampling value with the LKEY_196 to LKEY_198 units.
				t = swOfLastAcq;
				s = Strings.LKEY_170 + ": ";
				if (t < 0.0001F)
				{
					u = Strings.LKEY_196;
					t *= 1000000.0F;
				}
				else
				{
					if (t < 0.1F)
					{
						u = Strings.LKEY_197;
						t *= 1000.0F;
					}
					else
					{
						u = Strings.LKEY_198;
					}
				}
			}

			// Always two decimals. Before RecordTimeBase has run the stored value is 0, which
			// falls in the first range and prints 0.00.
			s += t.ToString("0.00") + " " + u;
			LVThreadSafe.SetProperty(this.labelTimeBaseDesc, "Text", s);
		}

		/// <summary>
		/// Refresh the graphic panel without calculating the the new time base display parameter.
		/// </summary>
		public void UpdateGraphicPanelNoTimeBase()
		{
			LVModule module;
			TallaRelModuleFrm form;
			TallaRelNewSettingsPanel settingsPanel;
			module = TallaRel.GetApp().Module;
			form = (TallaRelModuleFrm)module.ModuleForm;
			settingsPanel = form.ScopeNewSettingsPanel;

			// Unlike UpdateData, this refreshes the settings grid, curves and cursor readouts but
			// leaves the channel data and time base labels untouched.
			settingsPanel.RefreshGrid();
			this.DisplayCurves();
			this.DisplayCursorsOrZoomWindow();
			this.UpdateCursorsData();
		}
		#endregion Public Methods

		#region Protected Members
		/// <summary>
		/// Sizes every per-slot curve and axis array, and so caps the number of persistence traces.
		/// </summary>
		protected const int NBR_TRACE_MAX_PERSISTENCE = 16;
		protected const float POS_TRACE_INIT = 0.5F;
		protected LVLanguagePropertyProvider languageProvider;

		#region ArrayLists of traces
		protected ArrayList curveCh = new ArrayList();
		protected ArrayList zoomCurveCh = new ArrayList();
		#endregion
		#region Curves
		protected LVGraphicPointCurve curveExt = new LVGraphicPointCurve();
		protected LVGraphicPointCurve[] curveM1Ch; 
		protected LVGraphicPointCurve[] curveM2Ch;

		/// <summary>
		/// One XY curve per persistence slot, shifted and faded along with the channel curves in
		/// UpdateData.
		/// </summary>
		protected LVGraphicPointCurve[] curveXY = new LVGraphicPointCurve[NBR_TRACE_MAX_PERSISTENCE];
		protected LVGraphicPointCurve[] curveM1XY = new LVGraphicPointCurve[NBR_TRACE_MAX_PERSISTENCE];
		protected LVGraphicPointCurve[] curveM2XY = new LVGraphicPointCurve[NBR_TRACE_MAX_PERSISTENCE];
		#endregion Curves

		#region Axis
		protected LVGraphicLinAxis[] curveVAxis;
		protected LVGraphicLinAxis[] zoomCurveVAxis;
		protected LVGraphicLinAxis[] curveVM1Axis;
		protected LVGraphicLinAxis[] curveVM2Axis;

		/// <summary>
		/// Horizontal axis limits are kept per slot so an older trace keeps the scale it was
		/// acquired with.
		/// </summary>
		protected LVGraphicLinAxis[] curveHAxis = new LVGraphicLinAxis[NBR_TRACE_MAX_PERSISTENCE];
		protected LVGraphicLinAxis[] zoomCurveHAxis = new LVGraphicLinAxis[NBR_TRACE_MAX_PERSISTENCE];
		protected LVGraphicLinAxis curveHM1Axis = new LVGraphicLinAxis();
		protected LVGraphicLinAxis curveHM2Axis = new LVGraphicLinAxis();
		#endregion
		#region Triangle  
		protected LVGraphicLinTriangleCursor[] graphicPosTrace;
		protected LVGraphicLinTriangleCursor graphicXCursor = new LVGraphicLinTriangleCursor(15.0F, 7.0F);

		protected LVGraphicLinTriangleCursor[] graphicPosTraceM1;
		protected LVGraphicLinTriangleCursor[] graphicPosTraceM2;
		protected LVGraphicLinTriangleCursor graphicXM1Cursor = new LVGraphicLinTriangleCursor(15.0F, 7.0F);
		protected LVGraphicLinTriangleCursor graphicXM2Cursor = new LVGraphicLinTriangleCursor(15.0F, 7.0F);
		
		protected LVGraphicLinTriangleCursor graphicTrigDelay = new LVGraphicLinTriangleCursor(15.0F, 7.0F);
		protected LVGraphicLinTriangleCursor graphicTrigLevel = new LVGraphicLinTriangleCursor(15.0F, 7.0F);
		#endregion
		#region Cursors
		protected LVGraphicCursor[] posTraceCursor;
		protected LVGraphicCursor[] posTraceCursorM1;
		protected LVGraphicCursor[] posTraceCursorM2;

		protected LVGraphicCursor trigDelayCursor = new LVGraphicCursor();
		protected LVGraphicCursor xCursor = new LVGraphicCursor();
		protected LVGraphicCursor xM1Cursor = new LVGraphicCursor();
		protected LVGraphicCursor xM2Cursor = new LVGraphicCursor();
		protected LVGraphicCursor trigLevelCursor = new LVGraphicCursor();

		protected LVGraphicCursor verticalCursor1 = new LVGraphicCursor();
		protected LVGraphicCursor verticalCursor2 = new LVGraphicCursor();
		protected LVGraphicCursor horizontalCursor1 = new LVGraphicCursor();
		protected LVGraphicCursor horizontalCursor2 = new LVGraphicCursor();

		protected LVGraphicCursor zoomVerticalCursor1 = new LVGraphicCursor();
		protected LVGraphicCursor zoomVerticalCursor2 = new LVGraphicCursor();
		protected LVGraphicCursor zoomHorizontalCursor1 = new LVGraphicCursor();
		protected LVGraphicCursor zoomHorizontalCursor2 = new LVGraphicCursor();
		#endregion
		#region Other graphic objects
		protected LVGraphicCenterLinAxis graphicHAxis = new LVGraphicCenterLinAxis();
		protected LVGraphicCenterLinAxis graphicVAxis = new LVGraphicCenterLinAxis();
          		
		protected LVGraphicGrid graphicGrid = new LVGraphicGrid();
		protected LVGraphicGrid zoomGraphicGrid = new LVGraphicGrid();
		#endregion

		protected LVGraphicPanel graphicPanel;

		protected bool xCursorSelected;
		protected bool xM1CursorSelected;
		protected bool xM2CursorSelected;
		protected bool trigDelayCursorSelected;
		protected bool trigLevelCursorSelected;
		protected bool[] posTraceCursorSelected;
		protected bool[] posTraceCursorM1Selected;
		protected bool[] posTraceCursorM2Selected;
		protected LVGraphicDrawable selectedCursor;
		/// <summary>
		/// Count of persistence slots in use. UpdateData shifts and recolors exactly this many
		/// slots, starting from traceActive.
		/// </summary>
		protected int nbrTrace = 1; // Number of traces

		protected bool isTriggered;
		protected int nbrAcqPoints = 600;
		protected int nbrDisplayedPoints = 301;
		protected int traceActive; // Number of the trace which displays most recent data
		protected float posTrigM1;
		protected float posTrigM2;
		protected bool[] m1ChOn;
		protected bool[] m2ChOn;
		private float tbOfLastAcq; // Lastly acquired time base value
		private float swOfLastAcq; // Lastly acquired sweep value
		protected int offsetTrig;
		/// <summary>
		/// The two-argument constructor moves this position 32 pixels up.
		/// </summary>
		protected Point cursorTablePos = new Point(24, 50);

		/// <summary>
		/// The two-argument constructor recomputes this height from label heights.
		/// </summary>
		protected int informationPanelHeight = 130;

		protected LVLabel labelTimeBaseDesc;
		protected LVLabel labelCh1Title;
		protected LVLabel labelCh2Title;
		protected LVLabel labelTimeTitle;
		protected LVLabel labelCurs1Title;
		protected LVLabel labelCh1C1;
		protected LVLabel labelCh2C1;
		protected LVLabel labelTimeC1;
		protected LVLabel labelCurs2Title;
		protected LVLabel labelCh1C2;
		protected LVLabel labelCh2C2;
		protected LVLabel labelTimeC2;
		protected LVLabel labelDiffTitle;
		protected LVLabel labelCh1Diff;
		protected LVLabel labelCh2Diff;
		protected LVLabel labelTimeDiff;
		protected LVLabel labelRMSTitle;
		protected LVLabel labelCh1RMS;
		protected LVLabel labelCh2RMS;
		protected LVLabel labelAVGTitle;
		protected LVLabel labelCh1AVG;
		protected LVLabel labelCh2AVG;
		protected LVLabel labelFreqTitle;
		protected LVLabel labelCh1Freq;
		protected LVLabel labelCh2Freq;
		private LVLabel labelCh8Freq;
		private LVLabel labelCh8AVG;
		private LVLabel labelCh8RMS;
		private LVLabel labelCh8Diff;
		private LVLabel labelCh8C2;
		private LVLabel labelCh8C1;
		private LVLabel labelCh8Title;
		private LVLabel labelCh7Freq;
		private LVLabel labelCh7AVG;
		private LVLabel labelCh7RMS;
		private LVLabel labelCh7Diff;
		private LVLabel labelCh7C2;
		private LVLabel labelCh7C1;
		private LVLabel labelCh7Title;
		private LVLabel labelCh6Freq;
		private LVLabel labelCh6AVG;
		private LVLabel labelCh6RMS;
		private LVLabel labelCh6Diff;
		private LVLabel labelCh6C2;
		private LVLabel labelCh6C1;
		private LVLabel labelCh6Title;
		private LVLabel labelCh5Freq;
		private LVLabel labelCh5AVG;
		private LVLabel labelCh5RMS;
		private LVLabel labelCh5Diff;
		private LVLabel labelCh5C2;
		private LVLabel labelCh5C1;
		private LVLabel labelCh5Title;
		private LVLabel labelCh4Freq;
		private LVLabel labelCh4AVG;
		private LVLabel labelCh4RMS;
		private LVLabel labelCh4Diff;
		private LVLabel labelCh4C2;
		private LVLabel labelCh4C1;
		private LVLabel labelCh4Title;
		private LVLabel labelCh3Freq;
		private LVLabel labelCh3AVG;
		private LVLabel labelCh3RMS;
		private LVLabel labelCh3Diff;
		private LVLabel labelCh3C2;
		private LVLabel labelCh3C1;
		private LVLabel labelCh3Title;
        protected LVLabel labelChannelData;
        protected LVGraphicPanel zoomPanel;

		/// <summary>
		/// Default channel count used by the parameterless constructor; the other constructor
		/// overwrites it before initialization.
		/// </summary>
		protected int nbrChannels = 2;

        private int unitsType;

		/// <summary>
		/// Obtiene el numero de canales.
		/// </summary>
		public int NbrChannels
		{
			get { return nbrChannels; }
		}


		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
