namespace RaltaLia.LVDacEms.TallaRel {
using System.Drawing;
using System.Windows.Forms;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

public partial class LVScopeGraphicPanel
{
	/// <summary>
	/// Applies the Cursors and ZoomPanel settings to the cursors of both panels. With the zoom
	/// panel on, the main panel shows only its two vertical cursors in a fixed grey, and the
	/// configured cursor colours move to the zoom panel's cursors.
	/// </summary>
	public void DisplayCursorsOrZoomWindow()
	{
		LVModule lvModule = TallaRel.GetApp().Module;
		TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)lvModule.ModuleForm;
		TallaRelNewSettings settings = moduleForm.NewSettings;
		TallaRelColorSettings colorSettings = TallaRel.GetApp().Module.ColorSettings;

		Color clr1 = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor1Color].Value;
		Color clr2 = (Color)colorSettings[TallaRelColorSettings.Setting.Cursor2Color].Value;
		TallaRelNewSettings.CursorsEnum cur = (TallaRelNewSettings.CursorsEnum)settings["Cursors"].Value;
		LVEmsScope.OnOffEnumFullText zoom = (LVEmsScope.OnOffEnumFullText)settings["ZoomPanel"].Value;
		// Halves each component with integer division, so (255, 128, 0) gives (127, 64, 0). Alpha
		// is 255, not the source colour's alpha.
		Color clrDark1 = Color.FromArgb(clr1.R / 2, clr1.G / 2, clr1.B / 2);
		Color clrDark2 = Color.FromArgb(clr2.R / 2, clr2.G / 2, clr2.B / 2);

		if(zoom == LVEmsScope.OnOffEnumFullText.ON)
		{
			verticalCursor1.ItemColor = Color.FromArgb(200, 200, 200);
			verticalCursor2.ItemColor = Color.FromArgb(200, 200, 200);
			horizontalCursor1.DoDraw = false;
			horizontalCursor2.DoDraw = false;
			verticalCursor1.DoDraw = true;
			verticalCursor2.DoDraw = true;
		
			// For BothH the horizontal pair keeps the full colours and the vertical pair is
			// dimmed. BothV does the reverse, and any other mode uses full colours on both pairs.
			if(cur == TallaRelNewSettings.CursorsEnum.BothH)
			{
				zoomHorizontalCursor1.ItemColor = clr1;
				zoomHorizontalCursor2.ItemColor = clr2;
				zoomVerticalCursor1.ItemColor = clrDark1;
				zoomVerticalCursor2.ItemColor = clrDark2;
			} 
			else if(cur == TallaRelNewSettings.CursorsEnum.BothV)
			{
				zoomHorizontalCursor1.ItemColor = clrDark1;
				zoomHorizontalCursor2.ItemColor = clrDark2;
				zoomVerticalCursor1.ItemColor = clr1;
				zoomVerticalCursor2.ItemColor = clr2;
			}
			else
			{
				zoomHorizontalCursor1.ItemColor = clr1;
				zoomHorizontalCursor2.ItemColor = clr2;
				zoomVerticalCursor1.ItemColor = clr1;
				zoomVerticalCursor2.ItemColor = clr2;
			}

			// Horizontal cursors show unless Cursors is Off or Vertical, and vertical ones unless
			// it is Off or Horizontal, so BothH and BothV show all four.
			zoomHorizontalCursor1.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur !=TallaRelNewSettings.CursorsEnum.Vertical);
			zoomHorizontalCursor2.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur !=TallaRelNewSettings.CursorsEnum.Vertical);
			zoomVerticalCursor1.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur != TallaRelNewSettings.CursorsEnum.Horizontal);
			zoomVerticalCursor2.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur != TallaRelNewSettings.CursorsEnum.Horizontal);
		} 
		else
		{
			if(cur == TallaRelNewSettings.CursorsEnum.BothH)
			{
				horizontalCursor1.ItemColor = clr1;
				horizontalCursor2.ItemColor = clr2;
				verticalCursor1.ItemColor = clrDark1;
				verticalCursor2.ItemColor = clrDark2;
			} 
			else if(cur == TallaRelNewSettings.CursorsEnum.BothV)
			{
				horizontalCursor1.ItemColor = clrDark1;
				horizontalCursor2.ItemColor = clrDark2;
				verticalCursor1.ItemColor = clr1;
				verticalCursor2.ItemColor = clr2;
			}
			else
			{
				horizontalCursor1.ItemColor = clr1;
				horizontalCursor2.ItemColor = clr2;
				verticalCursor1.ItemColor = clr1;
				verticalCursor2.ItemColor = clr2;
			}

			horizontalCursor1.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur !=TallaRelNewSettings.CursorsEnum.Vertical);
			horizontalCursor2.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur !=TallaRelNewSettings.CursorsEnum.Vertical);
			verticalCursor1.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur != TallaRelNewSettings.CursorsEnum.Horizontal);
			verticalCursor2.DoDraw = (cur != TallaRelNewSettings.CursorsEnum.Off && cur != TallaRelNewSettings.CursorsEnum.Horizontal);
		}

		graphicPanel.Refresh();
		zoomPanel.Refresh();
		}

	/// <summary>
	/// Sets which curves are drawn and the ranges of their axes, for XY or time mode. Each setting
	/// is unboxed by a direct cast, so a value stored as another type throws InvalidCastException.
	/// For example, a position held as a double fails the (float) cast.
	/// </summary>
	public virtual void DisplayCurves()
	{
		LVModule lvModule = TallaRel.GetApp().Module;
		TallaRelModuleFrm moduleForm = (TallaRelModuleFrm)lvModule.ModuleForm;
		TallaRelNewSettings settings = moduleForm.NewSettings;

		LVInstrumentsCalcul instrumentCalculator;
		LVEmsScope.Input[] input = new LVEmsScope.Input[8]; 
		TallaRelNewSettings.ScaleVert[] scale = new TallaRelNewSettings.ScaleVert[8]; 
		LVEmsScope.OnOffEnumFullText[] invert = new LVEmsScope.OnOffEnumFullText[8]; 
		LVEmsScope.OnOffEnumFullText zoom = (LVEmsScope.OnOffEnumFullText)settings["ZoomPanel"].Value;
		float[] pos = new float[8];
		float[] posm1 = new float[8];
		float[] posm2 = new float[8];
		float[][] vdata = new float[2][];
		float[][] m1data = new float[2][];
		float[][] m2data = new float[2][];
		double[] xyAverages = new double[2];
		input[0] = (LVEmsScope.Input)settings["Ch1Input"].Value;
		input[1] = (LVEmsScope.Input)settings["Ch2Input"].Value;
		input[2] = (LVEmsScope.Input)settings["Ch3Input"].Value;
		input[3] = (LVEmsScope.Input)settings["Ch4Input"].Value;
		input[4] = (LVEmsScope.Input)settings["Ch5Input"].Value;
		input[5] = (LVEmsScope.Input)settings["Ch6Input"].Value;
		input[6] = (LVEmsScope.Input)settings["Ch7Input"].Value;
		input[7] = (LVEmsScope.Input)settings["Ch8Input"].Value;
			
		scale[0] = (TallaRelNewSettings.ScaleVert)settings["Ch1Scale"].Value;
		scale[1] = (TallaRelNewSettings.ScaleVert)settings["Ch2Scale"].Value;
		scale[2] = (TallaRelNewSettings.ScaleVert)settings["Ch3Scale"].Value;
		scale[3] = (TallaRelNewSettings.ScaleVert)settings["Ch4Scale"].Value;
		scale[4] = (TallaRelNewSettings.ScaleVert)settings["Ch5Scale"].Value;
		scale[5] = (TallaRelNewSettings.ScaleVert)settings["Ch6Scale"].Value;
		scale[6] = (TallaRelNewSettings.ScaleVert)settings["Ch7Scale"].Value;
		scale[7] = (TallaRelNewSettings.ScaleVert)settings["Ch8Scale"].Value;

		invert[0] = (LVEmsScope.OnOffEnumFullText)settings["Ch1Invert"].Value;
		invert[1] = (LVEmsScope.OnOffEnumFullText)settings["Ch2Invert"].Value;
		invert[2] = (LVEmsScope.OnOffEnumFullText)settings["Ch3Invert"].Value;
		invert[3] = (LVEmsScope.OnOffEnumFullText)settings["Ch4Invert"].Value;
		invert[4] = (LVEmsScope.OnOffEnumFullText)settings["Ch5Invert"].Value;
		invert[5] = (LVEmsScope.OnOffEnumFullText)settings["Ch6Invert"].Value;
		invert[6] = (LVEmsScope.OnOffEnumFullText)settings["Ch7Invert"].Value;
		invert[7] = (LVEmsScope.OnOffEnumFullText)settings["Ch8Invert"].Value;
			
		pos[0] = (float)settings["Position1"].Value;
		pos[1] = (float)settings["Position2"].Value;
		pos[2] = (float)settings["Position3"].Value;
		pos[3] = (float)settings["Position4"].Value;
		pos[4] = (float)settings["Position5"].Value;
		pos[5] = (float)settings["Position6"].Value;
		pos[6] = (float)settings["Position7"].Value;
		pos[7] = (float)settings["Position8"].Value;

		posm1[0] = (float)settings["PositionM1Ch1"].Value;
		posm1[1] = (float)settings["PositionM1Ch2"].Value;
		posm1[2] = (float)settings["PositionM1Ch3"].Value;
		posm1[3] = (float)settings["PositionM1Ch4"].Value;
		posm1[4] = (float)settings["PositionM1Ch5"].Value;
		posm1[5] = (float)settings["PositionM1Ch6"].Value;
		posm1[6] = (float)settings["PositionM1Ch7"].Value;
		posm1[7] = (float)settings["PositionM1Ch8"].Value;

		posm2[0] = (float)settings["PositionM2Ch1"].Value;
		posm2[1] = (float)settings["PositionM2Ch2"].Value;
		posm2[2] = (float)settings["PositionM2Ch3"].Value;
		posm2[3] = (float)settings["PositionM2Ch4"].Value;
		posm2[4] = (float)settings["PositionM2Ch5"].Value;
		posm2[5] = (float)settings["PositionM2Ch6"].Value;
		posm2[6] = (float)settings["PositionM2Ch7"].Value;
		posm2[7] = (float)settings["PositionM2Ch8"].Value;

		float posXy = (float)settings["PositionX"].Value;
		float posXyM1 = (float)settings["PositionXM1"].Value;
		float posXyM2 = (float)settings["PositionXM2"].Value;

		TallaRelNewSettings.ViewMemoriesEnum memTab = (TallaRelNewSettings.ViewMemoriesEnum)settings["ViewMemories"].Value;
		bool mem1 = (memTab == TallaRelNewSettings.ViewMemoriesEnum.Memory1 || memTab == TallaRelNewSettings.ViewMemoriesEnum.Both);
		bool mem2 = ( memTab == TallaRelNewSettings.ViewMemoriesEnum.Memory2 ||memTab == TallaRelNewSettings.ViewMemoriesEnum.Both);
		EnabledDisabledEnum mem1Enabled = (EnabledDisabledEnum)settings["Mem1Enabled"].Value;
		EnabledDisabledEnum mem2Enabled = (EnabledDisabledEnum)settings["Mem2Enabled"].Value;
		LVEmsScope.OnOffEnumFullText last = (LVEmsScope.OnOffEnumFullText)settings["ShowLastAcq"].Value;
		float trig = (float)settings["TrigPosition"].Value;
		LVEmsScope.OnOffEnumFullText xyMode = (LVEmsScope.OnOffEnumFullText)settings["XYMode"].Value;
		LVEmsScope.OnOffEnumFullText xyAverage = (LVEmsScope.OnOffEnumFullText)settings["XYAverage"].Value;
        TallaRelNewSettings.PersistenceEnum persistence = (TallaRelNewSettings.PersistenceEnum)settings["Persistence"].Value;

		int trigOffset;
		float factor;
		TallaRelNewSettings.TrigTypeEnum trigType = (TallaRelNewSettings.TrigTypeEnum)settings["TrigType"].Value;

		// In XY mode, channel 1 samples give x and channel 2 samples give y, point by point, for
		// the live trace and for each memory. Only the active trace's XY curves are cleared and
		// refilled.
		if(xyMode == LVEmsScope.OnOffEnumFullText.ON)
		{
			curveXY[traceActive].DotRadius = 1.0f;
			curveXY[traceActive].ClearData();

			curveM1XY[traceActive].DotRadius = 1.0f;
			curveM1XY[traceActive].ClearData();

			curveM2XY[traceActive].DotRadius = 1.0f;
			curveM2XY[traceActive].ClearData();

			vdata[0] = new float[nbrAcqPoints];
			vdata[1] = new float[nbrAcqPoints];

			m1data[0] = new float[nbrAcqPoints];
			m1data[1] = new float[nbrAcqPoints];

			m2data[0] = new float[nbrAcqPoints];
			m2data[1] = new float[nbrAcqPoints];

			for(int i = 0; i < nbrAcqPoints; i++)
			{
				vdata[0][i] = CurveCh(0)[traceActive].GetYAtXPosition(i);
				vdata[1][i] = CurveCh(1)[traceActive].GetYAtXPosition(i);
				curveXY[traceActive].AddData(vdata[0][i], vdata[1][i]);

				m1data[0][i] = curveM1Ch[0].GetYAtXPosition(i);
				m1data[1][i] = curveM1Ch[1].GetYAtXPosition(i);
				curveM1XY[traceActive].AddData(m1data[0][i], m1data[1][i]);

				m2data[0][i] = curveM2Ch[0].GetYAtXPosition(i);
				m2data[1][i] = curveM2Ch[1].GetYAtXPosition(i);
				curveM2XY[traceActive].AddData(m2data[0][i], m2data[1][i]);

			}

			// Averaging replaces the point cloud with one larger dot at (DC of channel 1, DC of
			// channel 2).
			if(xyAverage == LVEmsScope.OnOffEnumFullText.ON)
			{
				curveXY[traceActive].DotRadius = 2.0f;
				for(int i = 0; i < vdata.Length; i++)
				{
					instrumentCalculator = new LVInstrumentsCalcul(vdata[i]);
					xyAverages[i] = instrumentCalculator.CalculDC();
				}
				
				curveXY[traceActive].ClearData();
				curveXY[traceActive].AddData((float)xyAverages[0], (float)xyAverages[1]);
			}
		
			// Every trace's XY curve is shown, though only the active one was refilled above.
			for(int j = 0; j < nbrTrace; j++)
			{
				curveXY[j].DoDraw = true;
			}
			curveM1XY[traceActive].DoDraw = mem1;
			curveM2XY[traceActive].DoDraw = mem2;

			for(int chNo = 0; chNo < nbrChannels;chNo++)
			{
				for(int j = 0; j < nbrTrace; j++)
				{
					CurveCh(chNo)[j].DoDraw = false;
				}
				curveM1Ch[chNo].DoDraw = false;
				curveM2Ch[chNo].DoDraw = false;
			}

			// The half range is GetScale / (1000 / span of the graphic axis) / 2. For example, a
			// graphic span of 10 gives a factor of 100, and GetScale 500 then gives -2.5 to 2.5.
			factor = 1000.0f/((graphicHAxis.Max - graphicHAxis.Min));
			curveHAxis[traceActive].Min = -TallaRelNewSettings.GetScale(scale[0])/factor/2.0f;
			curveHAxis[traceActive].Max = TallaRelNewSettings.GetScale(scale[0])/factor/2.0f;
		
			factor = 1000.0f/((graphicVAxis.Max - graphicVAxis.Min));
			curveVAxis[1].Min = -TallaRelNewSettings.GetScale(scale[1])/factor/2.0f;
			curveVAxis[1].Max = TallaRelNewSettings.GetScale(scale[1])/factor/2.0f;

			// The position p is the fraction of the span below zero: Min = -p * span and Max = (1
			// - p) * span. With a span of 5, p 0.5 gives -2.5 to 2.5 and p 0.25 gives -1.25 to
			// 3.75.
			float diff = curveHAxis[traceActive].Max-curveHAxis[traceActive].Min;
			curveHAxis[traceActive].Min = -posXy * diff;
			curveHAxis[traceActive].Max = (1 - posXy) * diff;

			diff = curveVAxis[1].Max-curveVAxis[1].Min;
			curveVAxis[1].Min = -pos[1] * diff;
			curveVAxis[1].Max = (1 - pos[1]) * diff;
	
			factor = 1000.0f/((graphicHAxis.Max - graphicHAxis.Min));
			curveHM1Axis.Min = -TallaRelNewSettings.GetScale(scale[0])/factor/2.0f;
			curveHM1Axis.Max = TallaRelNewSettings.GetScale(scale[0])/factor/2.0f;

			factor = 1000.0f/((graphicVAxis.Max - graphicVAxis.Min));
			curveVM1Axis[1].Min = -TallaRelNewSettings.GetScale(scale[1])/factor/2.0f;
			curveVM1Axis[1].Max = TallaRelNewSettings.GetScale(scale[1])/factor/2.0f;

			diff = curveHM1Axis.Max - curveHM1Axis.Min;
			curveHM1Axis.Min = -posXyM1 * diff;
			curveHM1Axis.Max = (1 - posXyM1) * diff;

			diff = curveVM1Axis[1].Max - curveVM1Axis[1].Min;
			curveVM1Axis[1].Min = -posm1[1] * diff;
			curveVM1Axis[1].Max = (1 - posm1[1]) * diff;

			factor = 1000.0f/((graphicHAxis.Max - graphicHAxis.Min));
			curveHM2Axis.Min = -TallaRelNewSettings.GetScale(scale[0])/factor/2.0f;
			curveHM2Axis.Max = TallaRelNewSettings.GetScale(scale[0])/factor/2.0f;

			factor = 1000.0f/((graphicVAxis.Max - graphicVAxis.Min));
			curveVM2Axis[1].Min = -TallaRelNewSettings.GetScale(scale[1])/factor/2.0f;
			curveVM2Axis[1].Max = TallaRelNewSettings.GetScale(scale[1])/factor/2.0f;

			diff = curveHM2Axis.Max - curveHM2Axis.Min;
			curveHM2Axis.Min = -posXyM2 * diff;
			curveHM2Axis.Max = (1 - posXyM2) * diff;

			diff = curveVM2Axis[1].Max - curveVM2Axis[1].Min;
			curveVM2Axis[1].Min = -posm2[1] * diff;
			curveVM2Axis[1].Max = (1 - posm2[1]) * diff;

			// Negating both limits leaves Min greater than Max. Only the live axes are negated
			// here, never the memory axes.
			if(invert[0] == LVEmsScope.OnOffEnumFullText.ON)
			{
				curveHAxis[traceActive].Min = -curveHAxis[traceActive].Min;
				curveHAxis[traceActive].Max = -curveHAxis[traceActive].Max;
			}


			if(invert[1] == LVEmsScope.OnOffEnumFullText.ON)
			{
				curveVAxis[1].Min = -curveVAxis[1].Min;
				curveVAxis[1].Max = -curveVAxis[1].Max;
			}
		}
		else
		{
			for(int i = 0; i < nbrTrace; i++)
			{
				curveXY[i].DoDraw = false;
			}

			curveM1XY[traceActive].DoDraw = false;
			curveM2XY[traceActive].DoDraw = false;

			// A live channel is drawn only when it has an input and ShowLastAcq is ON. A memory
			// channel is drawn only when its m1ChOn or m2ChOn flag, the ViewMemories choice and
			// that memory's Enabled setting all allow it.
			for(int chNo = 0; chNo < nbrChannels;chNo++)
			{
				for(int i = 0; i < nbrTrace; i++)
				{
					CurveCh(chNo)[i].DoDraw = (input[chNo] != LVEmsScope.Input.NONE) && (last == LVEmsScope.OnOffEnumFullText.ON);
				}
				curveM1Ch[chNo].DoDraw = (m1ChOn[chNo]) && mem1 && (mem1Enabled == EnabledDisabledEnum.ENABLED);
				curveM2Ch[chNo].DoDraw = (m2ChOn[chNo]) && mem2 && (mem2Enabled == EnabledDisabledEnum.ENABLED);
			}

			// Only a software trigger shifts the shown window; otherwise the window starts at
			// sample 0.
			if(trigType == TallaRelNewSettings.TrigTypeEnum.Software)
			{
				trigOffset = CalculTrig();				
			}
			else
			{
				trigOffset = 0;
			}
		
			for(int ch = 0; ch < nbrChannels; ch++)
			{	
				factor = 1000.0f/((graphicVAxis.Max - graphicVAxis.Min));
				curveVAxis[ch].Min = -TallaRelNewSettings.GetScale(scale[ch])/factor/2.0f;
				curveVAxis[ch].Max = TallaRelNewSettings.GetScale(scale[ch])/factor/2.0f;

				float diff = curveVAxis[ch].Max-curveVAxis[ch].Min;
				curveVAxis[ch].Min = -pos[ch] * diff;
				curveVAxis[ch].Max = (1 - pos[ch]) * diff;

				// Memory axes reuse the live channel's span, so a memory trace keeps the live
				// scale but has its own zero position. They are set before the inversion below, so
				// they are never inverted.
				curveVM1Axis[ch].Min = -posm1[ch] * diff;
				curveVM1Axis[ch].Max = (1 - posm1[ch]) * diff;

				curveVM2Axis[ch].Min = -posm2[ch] * diff;
				curveVM2Axis[ch].Max = (1 - posm2[ch]) * diff;
				if(invert[ch] == LVEmsScope.OnOffEnumFullText.ON)
				{
					curveVAxis[ch].Min = -curveVAxis[ch].Min;
					curveVAxis[ch].Max = -curveVAxis[ch].Max;
				}
			}

			float dif = curveVAxis[0].Max - curveVAxis[0].Min;

			// Each horizontal axis spans nbrDisplayedPoints samples from its start, so a start of
			// 100 with 500 points gives 100 to 599.
			curveHM1Axis.Min = posTrigM1;
			curveHM1Axis.Max = posTrigM1 + nbrDisplayedPoints - 1;

			curveHM2Axis.Min = posTrigM2;
			curveHM2Axis.Max = posTrigM2 + nbrDisplayedPoints - 1;

			curveHAxis[traceActive].Min = trigOffset;
			curveHAxis[traceActive].Max = trigOffset + nbrDisplayedPoints - 1;
			
		}

		// The zoom panel is updated last, after every axis and visibility flag above has been set.
		if(zoom == LVEmsScope.OnOffEnumFullText.ON)
		{
			UpdateZoomPanel();
		}
	}
}
}
