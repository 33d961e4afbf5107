/*
 * Prints a cursor-measurement table onto a Graphics surface, runs the autoscale pass, and exposes
 * the panel's labels, cursor positions and point counts as properties. PrintData reads each
 * label's Text at the moment it is called, so any title set through the write-only Title
 * properties must be assigned before printing for it to appear on the page. DoAutoScale finds the
 * module form through TallaRel.GetApp(), reads the XYMode setting to choose which CalculOptScale
 * indices to run, and then refreshes the panel once. The value labels are only readable from
 * outside; their text is filled elsewhere in the class.
 */
using System.Windows.Forms;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.LVDacEms.TallaRel
{
	public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
	{
		#region Printing Functions
		/// <summary>
		/// Draws a grid 7 columns wide (90 px each) and 10 rows high (33 px each) with its top-left
		/// corner at offset, then writes one label's text per cell. For offset (100, 50), the grid
		/// spans x 100 to 730 and y 50 to 380. Row 0 holds the column headings, rows 1 to 8 hold
		/// channels 1 to 8, and row 9 holds the time values. Row 9 has only four cells.
		/// </summary>
		public void PrintData(Graphics g, Point offset)
		{			
		
			// x0/y0 are the corner the grid lines start from. xOffset/yOffset are the same corner
			// moved 9 px right and 8 px down, so that text sits inside its cell instead of on the
			// lines.
			int x0 = offset.X;	
			int y0 = offset.Y;	

			// horizontalSpacing/verticalSpacing place the text, and xSpacing/ySpacing place the
			// lines. Both pairs hold the same numbers, so a change to one pair must be matched in
			// the other or the text will drift out of its cells.
			int xOffset = offset.X + 9;
			int horizontalSpacing = 90;
			int yOffset = offset.Y + 8;
			int verticalSpacing = 33;

			int xSpacing = 90;
			int ySpacing = 33;
			
			// These brushes, pens and fonts are created on every call and disposed at the end of
			// the method. Font sizes are in points, so the printed text size does not depend on
			// the pixel spacing.
			SolidBrush br = new SolidBrush(Color.Black);
			Pen pen = new Pen(Color.Black);
			Font textFont = new Font("Microsoft Sans Serif",12);
			Font titleFont = new Font("Microsoft Sans Serif",12, FontStyle.Bold);
		
			g.DrawLine(pen,x0,y0,x0+(7*xSpacing),y0);
			g.DrawLine(pen,x0,y0+(1*ySpacing),x0+(7*xSpacing),y0+(1*ySpacing));
			g.DrawLine(pen,x0,y0+(2*ySpacing),x0+(7*xSpacing),y0+(2*ySpacing));
			g.DrawLine(pen,x0,y0+(3*ySpacing),x0+(7*xSpacing),y0+(3*ySpacing));
			g.DrawLine(pen,x0,y0+(4*ySpacing),x0+(7*xSpacing),y0+(4*ySpacing));
			g.DrawLine(pen,x0,y0+(5*ySpacing),x0+(7*xSpacing),y0+(5*ySpacing));
			g.DrawLine(pen,x0,y0+(6*ySpacing),x0+(7*xSpacing),y0+(6*ySpacing));
			g.DrawLine(pen,x0,y0+(7*ySpacing),x0+(7*xSpacing),y0+(7*ySpacing));
			g.DrawLine(pen,x0,y0+(8*ySpacing),x0+(7*xSpacing),y0+(8*ySpacing));
			g.DrawLine(pen,x0,y0+(9*ySpacing),x0+(7*xSpacing),y0+(9*ySpacing));
			// The bottom line spans only 4 columns (360 px). It closes the time row, which has
			// just the title, C1, C2 and Diff cells.
			g.DrawLine(pen,x0,y0+(10*ySpacing),x0+(4*xSpacing),y0+(10*ySpacing));
			g.DrawLine(pen,x0,y0,x0,y0+(10*ySpacing));
			g.DrawLine(pen,x0+(1*xSpacing),y0,x0+(1*xSpacing),y0+(10*ySpacing));
			g.DrawLine(pen,x0+(2*xSpacing),y0,x0+(2*xSpacing),y0+(10*ySpacing));
			g.DrawLine(pen,x0+(3*xSpacing),y0,x0+(3*xSpacing),y0+(10*ySpacing));
			g.DrawLine(pen,x0+(4*xSpacing),y0,x0+(4*xSpacing),y0+(10*ySpacing));
			g.DrawLine(pen,x0+(5*xSpacing),y0,x0+(5*xSpacing),y0+(9*ySpacing));
			g.DrawLine(pen,x0+(6*xSpacing),y0,x0+(6*xSpacing),y0+(9*ySpacing));
			g.DrawLine(pen,x0+(7*xSpacing),y0,x0+(7*xSpacing),y0+(9*ySpacing));

			// The headings start in column 1. Column 0 of row 0 is left blank because that column
			// holds the row titles.
			g.DrawString(labelCurs1Title.Text,titleFont,br,xOffset+(1*horizontalSpacing),yOffset);
			g.DrawString(labelCurs2Title.Text,titleFont,br,xOffset+(2*horizontalSpacing),yOffset);
			g.DrawString(labelDiffTitle.Text,titleFont,br,xOffset+(3*horizontalSpacing),yOffset);
			g.DrawString(labelRMSTitle.Text,titleFont,br,xOffset+(4*horizontalSpacing),yOffset);
			g.DrawString(labelAVGTitle.Text,titleFont,br,xOffset+(5*horizontalSpacing),yOffset);
			g.DrawString(labelFreqTitle.Text,titleFont,br,xOffset+(6*horizontalSpacing),yOffset);

			// Each channel row n draws its title in bold in column 0 and its six values in columns
			// 1 to 6 at yOffset + n*33. For example, channel 3 is drawn at yOffset+99.
			g.DrawString(labelCh1Title.Text,titleFont,br,xOffset,yOffset+1*verticalSpacing);
			g.DrawString(labelCh1C1.Text,textFont,br,xOffset+(1*horizontalSpacing),yOffset+1*verticalSpacing);
			g.DrawString(labelCh1C2.Text,textFont,br,xOffset+(2*horizontalSpacing),yOffset+1*verticalSpacing);
			g.DrawString(labelCh1Diff.Text,textFont,br,xOffset+(3*horizontalSpacing),yOffset+1*verticalSpacing);
			g.DrawString(labelCh1RMS.Text,textFont,br,xOffset+(4*horizontalSpacing),yOffset+1*verticalSpacing);
			g.DrawString(labelCh1AVG.Text,textFont,br,xOffset+(5*horizontalSpacing),yOffset+1*verticalSpacing);
			g.DrawString(labelCh1Freq.Text,textFont,br,xOffset+(6*horizontalSpacing),yOffset+1*verticalSpacing);

			g.DrawString(labelCh2Title.Text,titleFont,br,xOffset,yOffset+2*verticalSpacing);
			g.DrawString(labelCh2C1.Text,textFont,br,xOffset+(1*horizontalSpacing),yOffset+2*verticalSpacing);
			g.DrawString(labelCh2C2.Text,textFont,br,xOffset+(2*horizontalSpacing),yOffset+2*verticalSpacing);
			g.DrawString(labelCh2Diff.Text,textFont,br,xOffset+(3*horizontalSpacing), yOffset+2*verticalSpacing);
			g.DrawString(labelCh2RMS.Text,textFont,br,xOffset+(4*horizontalSpacing), yOffset+2*verticalSpacing);
			g.DrawString(labelCh2AVG.Text,textFont,br,xOffset+(5*horizontalSpacing), yOffset+2*verticalSpacing);
			g.DrawString(labelCh2Freq.Text,textFont,br,xOffset+(6*horizontalSpacing), yOffset+2*verticalSpacing);

			g.DrawString(labelCh3Title.Text,titleFont,br,xOffset,yOffset+3*verticalSpacing);
			g.DrawString(labelCh3C1.Text,textFont,br,xOffset+(1*horizontalSpacing),yOffset+3*verticalSpacing);
			g.DrawString(labelCh3C2.Text,textFont,br,xOffset+(2*horizontalSpacing),yOffset+3*verticalSpacing);
			g.DrawString(labelCh3Diff.Text,textFont,br,xOffset+(3*horizontalSpacing),yOffset+3*verticalSpacing);
			g.DrawString(labelCh3RMS.Text,textFont,br,xOffset+(4*horizontalSpacing),yOffset+3*verticalSpacing);
			g.DrawString(labelCh3AVG.Text,textFont,br,xOffset+(5*horizontalSpacing),yOffset+3*verticalSpacing);
			g.DrawString(labelCh3Freq.Text,textFont,br,xOffset+(6*horizontalSpacing),yOffset+3*verticalSpacing);

			g.DrawString(labelCh4Title.Text,titleFont,br,xOffset,yOffset+4*verticalSpacing);
			g.DrawString(labelCh4C1.Text,textFont,br,xOffset+(1*horizontalSpacing), yOffset+4*verticalSpacing);
			g.DrawString(labelCh4C2.Text,textFont,br,xOffset+(2*horizontalSpacing), yOffset+4*verticalSpacing);
			g.DrawString(labelCh4Diff.Text,textFont,br,xOffset+(3*horizontalSpacing), yOffset+4*verticalSpacing);
			g.DrawString(labelCh4RMS.Text,textFont,br,xOffset+(4*horizontalSpacing), yOffset+4*verticalSpacing);
			g.DrawString(labelCh4AVG.Text,textFont,br,xOffset+(5*horizontalSpacing), yOffset+4*verticalSpacing);
			g.DrawString(labelCh4Freq.Text,textFont,br,xOffset+(6*horizontalSpacing), yOffset+4*verticalSpacing);

			g.DrawString(labelCh5Title.Text,titleFont,br,xOffset,yOffset+5*verticalSpacing);
			g.DrawString(labelCh5C1.Text,textFont,br,xOffset+(1*horizontalSpacing),yOffset+5*verticalSpacing);
			g.DrawString(labelCh5C2.Text,textFont,br,xOffset+(2*horizontalSpacing), yOffset+5*verticalSpacing);
			g.DrawString(labelCh5Diff.Text,textFont,br,xOffset+(3*horizontalSpacing), yOffset+5*verticalSpacing);
			g.DrawString(labelCh5RMS.Text,textFont,br,xOffset+(4*horizontalSpacing), yOffset+5*verticalSpacing);
			g.DrawString(labelCh5AVG.Text,textFont,br,xOffset+(5*horizontalSpacing), yOffset+5*verticalSpacing);
			g.DrawString(labelCh5Freq.Text,textFont,br,xOffset+(6*horizontalSpacing), yOffset+5*verticalSpacing);

			g.DrawString(labelCh6Title.Text,titleFont,br,xOffset, yOffset+6*verticalSpacing);
			g.DrawString(labelCh6C1.Text,textFont,br,xOffset+(1*horizontalSpacing), yOffset+6*verticalSpacing);
			g.DrawString(labelCh6C2.Text,textFont,br,xOffset+(2*horizontalSpacing), yOffset+6*verticalSpacing);
			g.DrawString(labelCh6Diff.Text,textFont,br,xOffset+(3*horizontalSpacing), yOffset+6*verticalSpacing);
			g.DrawString(labelCh6RMS.Text,textFont,br,xOffset+(4*horizontalSpacing), yOffset+6*verticalSpacing);
			g.DrawString(labelCh6AVG.Text,textFont,br,xOffset+(5*horizontalSpacing), yOffset+6*verticalSpacing);
			g.DrawString(labelCh6Freq.Text, textFont, br, xOffset + (6 * horizontalSpacing), yOffset + 6 * verticalSpacing);

			g.DrawString(labelCh7Title.Text, titleFont, br, xOffset, yOffset+7 * verticalSpacing);
			g.DrawString(labelCh7C1.Text, textFont, br, xOffset + (1 * horizontalSpacing), yOffset+7 * verticalSpacing);
			g.DrawString(labelCh7C2.Text, textFont, br, xOffset + (2 * horizontalSpacing), yOffset+7 * verticalSpacing);
			g.DrawString(labelCh7Diff.Text, textFont, br, xOffset + (3 * horizontalSpacing), yOffset+7 * verticalSpacing);
			g.DrawString(labelCh7RMS.Text, textFont, br, xOffset + (4 * horizontalSpacing), yOffset+7 * verticalSpacing);
			g.DrawString(labelCh7AVG.Text, textFont, br, xOffset + (5 * horizontalSpacing), yOffset+7 * verticalSpacing);
			g.DrawString(labelCh7Freq.Text, textFont, br, xOffset + (6 * horizontalSpacing), yOffset+7 * verticalSpacing);

			g.DrawString(labelCh8Title.Text, titleFont, br, xOffset, yOffset+8 * verticalSpacing);
			g.DrawString(labelCh8C1.Text, textFont, br, xOffset + (1 * horizontalSpacing), yOffset+8 * verticalSpacing);
			g.DrawString(labelCh8C2.Text, textFont, br, xOffset + (2 * horizontalSpacing), yOffset+8 * verticalSpacing);
			g.DrawString(labelCh8Diff.Text, textFont, br, xOffset + (3 * horizontalSpacing), yOffset+8 * verticalSpacing);
			g.DrawString(labelCh8RMS.Text, textFont, br, xOffset + (4 * horizontalSpacing), yOffset+8 * verticalSpacing);
			g.DrawString(labelCh8AVG.Text, textFont, br, xOffset + (5 * horizontalSpacing), yOffset+8 * verticalSpacing);
			g.DrawString(labelCh8Freq.Text, textFont, br, xOffset + (6 * horizontalSpacing), yOffset+8 * verticalSpacing);

			// The time row fills only the four cells that the shorter bottom and vertical lines
			// leave for it.
			g.DrawString(labelTimeTitle.Text,titleFont,br,xOffset,yOffset+9*verticalSpacing);
			g.DrawString(labelTimeC1.Text,textFont,br,xOffset+(1*horizontalSpacing), yOffset+9*verticalSpacing);
			g.DrawString(labelTimeC2.Text,textFont,br,xOffset+(2*horizontalSpacing), yOffset+9*verticalSpacing);
			g.DrawString(labelTimeDiff.Text, textFont,br,xOffset+(3*horizontalSpacing), yOffset+9*verticalSpacing);

			// The timebase description is drawn at yOffset+330, which is y0+338. That places it 8
			// px below the last grid line, outside every cell, so long text is not held within the
			// grid width.
			g.DrawString(labelTimeBaseDesc.Text,textFont, br, xOffset, yOffset+10*verticalSpacing);
						
			// The pen, brush and both fonts are released here because a new set is made on every
			// print call.
			pen.Dispose();
			br.Dispose();
			textFont.Dispose();
			titleFont.Dispose();
		}

		#endregion

		/// <summary>
		/// Recomputes the scale for each axis or channel index through CalculOptScale, then
		/// redraws. Which indices are used depends on XY mode. With XYMode Off it calls 0, 1, 2, 3,
		/// 4, 5, 6 and 7 (eight calls). With any other value it calls only 9 and then 1.
		/// </summary>
		public virtual void DoAutoScale()
		{
			// The settings are read from the module form reached through the application object,
			// not from this instance. The form must therefore exist and be a TallaRelModuleFrm, or
			// the cast on the next line throws.
			LVModule module = TallaRel.GetApp().Module;
			TallaRelModuleFrm tallaRelModuleFrm = (TallaRelModuleFrm) module.ModuleForm;
			TallaRelNewSettings settings = tallaRelModuleFrm.NewSettings;
			LVScopeGraphicPanel panel = tallaRelModuleFrm.ScopeGraphicPanel;
	
			// The setting's Value is unboxed straight to the enum. A value stored as any other
			// type throws InvalidCastException here.
			LVEmsCommon.LVEmsScope.OnOffEnumFullText xyMode = (LVEmsCommon.LVEmsScope.OnOffEnumFullText) settings["XYMode"].Value;

			// In normal mode index 0 is scaled. In XY mode index 9 takes its place for the X axis.
			if (xyMode == LVEmsCommon.LVEmsScope.OnOffEnumFullText.Off)
				CalculOptScale(0);
			else
				CalculOptScale(9); // X autoscale

			// Index 1 is scaled in both modes, after the X-side choice above.
			CalculOptScale(1);
	
			// Indices 2 to 7 are scaled only when XY mode is Off. In XY mode they keep their
			// previous scale.
			if (xyMode == LVEmsCommon.LVEmsScope.OnOffEnumFullText.Off)
			{
				CalculOptScale(2);
				CalculOptScale(3);
				CalculOptScale(4);
				CalculOptScale(5);
				CalculOptScale(6);
				CalculOptScale(7);
			}

			// The redraw runs once, after all the scale calculations, so the display shows every
			// new scale together.
			UpdateGraphicPanelNoTimeBase();		
		}

		/// <summary>
		/// The cursor position properties pass straight through to the cursor objects with no range
		/// check. Any limits come from the cursor itself.
		/// </summary>
		public float HorizontalCursor1Pos
		{
			get { return horizontalCursor1.Position; }
			set { horizontalCursor1.Position = value; }
		}

		public float HorizontalCursor2Pos
		{
			get { return horizontalCursor2.Position; }
			set { horizontalCursor2.Position = value; }
		}

		public float VerticalCursor1Pos
		{
			get { return verticalCursor1.Position; }
			set { verticalCursor1.Position = value; }
		}

		public float VerticalCursor2Pos
		{
			get { return verticalCursor2.Position; }
			set { verticalCursor2.Position = value; }
		}

		/// <summary>
		/// Title properties can only be written. PrintData reads the label's Text, so a title set
		/// here shows on screen and on the printed page.
		/// </summary>
		public string TextLabelCh1Title
		{
			set { labelCh1Title.Text = value; }
		}

		/// <summary>
		/// Value properties are read-only copies of the text currently shown, which is the same
		/// text PrintData prints. The value is a formatted string, not a number.
		/// </summary>
		public string TextLabelCh1C1
		{
			get { return labelCh1C1.Text; }
		}

		public string TextLabelCh1C2
		{
			get { return labelCh1C2.Text; }
		}

		public string TextLabelCh1Diff
		{
			get { return labelCh1Diff.Text; }
		}

		public string TextLabelCh1RMS
		{
			get { return labelCh1RMS.Text; }
		}

		public string TextLabelCh1AVG
		{
			get { return labelCh1AVG.Text; }
		}

		public string TextLabelCh1Freq
		{
			get { return labelCh1Freq.Text; }
		}

		public string TextLabelCh2Title
		{
			set { labelCh2Title.Text = value; }
		}

		public string TextLabelCh2C1
		{
			get { return labelCh2C1.Text; }
		}

		public string TextLabelCh2C2
		{
			get { return labelCh2C2.Text; }
		}

		public string TextLabelCh2Diff
		{
			get { return labelCh2Diff.Text; }
		}

		public string TextLabelCh2RMS
		{
			get { return labelCh2RMS.Text; }
		}

		public string TextLabelCh2AVG
		{
			get { return labelCh2AVG.Text; }
		}

		public string TextLabelCh2Freq
		{
			get { return labelCh2Freq.Text; }
		}

		public string TextLabelCh3Title
		{
			set { labelCh3Title.Text = value; }
		}

		public string TextLabelCh3C1
		{
			get { return labelCh3C1.Text; }
		}

		public string TextLabelCh3C2
		{
			get { return labelCh3C2.Text; }
		}

		public string TextLabelCh3Diff
		{
			get { return labelCh3Diff.Text; }
		}

		public string TextLabelCh3RMS
		{
			get { return labelCh3RMS.Text; }
		}

		public string TextLabelCh3AVG
		{
			get { return labelCh3AVG.Text; }
		}

		public string TextLabelCh3Freq
		{
			get { return labelCh3Freq.Text; }
		}

		public string TextLabelCh4Title
		{
			set { labelCh4Title.Text = value; }
		}

		public string TextLabelCh4C1
		{
			get { return labelCh4C1.Text; }
		}

		public string TextLabelCh4C2
		{
			get { return labelCh4C2.Text; }
		}

		public string TextLabelCh4Diff
		{
			get { return labelCh4Diff.Text; }
		}

		public string TextLabelCh4RMS
		{
			get { return labelCh4RMS.Text; }
		}

		public string TextLabelCh4AVG
		{
			get { return labelCh4AVG.Text; }
		}

		public string TextLabelCh4Freq
		{
			get { return labelCh4Freq.Text; }
		}

		public string TextLabelCh5Title
		{
			set { labelCh5Title.Text = value; }
		}

		public string TextLabelCh5C1
		{
			get { return labelCh5C1.Text; }
		}

		public string TextLabelCh5C2
		{
			get { return labelCh5C2.Text; }
		}

		public string TextLabelCh5Diff
		{
			get { return labelCh5Diff.Text; }
		}

		public string TextLabelCh5RMS
		{
			get { return labelCh5RMS.Text; }
		}

		public string TextLabelCh5AVG
		{
			get { return labelCh5AVG.Text; }
		}

		public string TextLabelCh5Freq
		{
			get { return labelCh5Freq.Text; }
		}

		public string TextLabelCh6Title
		{
			set { labelCh6Title.Text = value; }
		}

		public string TextLabelCh6C1
		{
			get { return labelCh6C1.Text; }
		}

		public string TextLabelCh6C2
		{
			get { return labelCh6C2.Text; }
		}

		public string TextLabelCh6Diff
		{
			get { return labelCh6Diff.Text; }
		}

		public string TextLabelCh6RMS
		{
			get { return labelCh6RMS.Text; }
		}

		public string TextLabelCh6AVG
		{
			get { return labelCh6AVG.Text; }
		}

		public string TextLabelCh6Freq
		{
			get { return labelCh6Freq.Text; }
		}
		
		public string TextLabelCh7Title
		{
			set { labelCh7Title.Text = value; }
		}

		public string TextLabelCh7C1
		{
			get { return labelCh7C1.Text; }
		}

		public string TextLabelCh7C2
		{
			get { return labelCh7C2.Text; }
		}

		public string TextLabelCh7Diff
		{
			get { return labelCh7Diff.Text; }
		}

		public string TextLabelCh7RMS
		{
			get { return labelCh7RMS.Text; }
		}

		public string TextLabelCh7AVG
		{
			get { return labelCh7AVG.Text; }
		}

		public string TextLabelCh7Freq
		{
			get { return labelCh7Freq.Text; }
		}

		public string TextLabelCh8Title
		{
			set { labelCh8Title.Text = value; }
		}

		public string TextLabelCh8C1
		{
			get { return labelCh8C1.Text; }
		}

		public string TextLabelCh8C2
		{
			get { return labelCh8C2.Text; }
		}

		public string TextLabelCh8Diff
		{
			get { return labelCh8Diff.Text; }
		}

		public string TextLabelCh8RMS
		{
			get { return labelCh8RMS.Text; }
		}

		public string TextLabelCh8AVG
		{
			get { return labelCh8AVG.Text; }
		}

		public string TextLabelCh8Freq
		{
			get { return labelCh8Freq.Text; }
		}

		/// <summary>
		/// Sets the bold title of the time row, which is printed in column 0 of grid row 9.
		/// </summary>
		public string TextLabelTimeTitle
		{
			set { labelTimeTitle.Text = value; }
		}

		/// <summary>
		/// Time row values cover only C1, C2 and Diff, which matches the four-cell time row in
		/// PrintData.
		/// </summary>
		public string TextLabelTimeC1
		{
			get { return labelTimeC1.Text; }
		}

		public string TextLabelTimeC2
		{
			get { return labelTimeC2.Text; }
		}

		public string TextLabelTimeDiff
		{
			get { return labelTimeDiff.Text; }
		}
		/// <summary>
		/// The column heading setters feed row 0 of the printed table. Curs1 is column 1, Curs2 is
		/// column 2, and so on through Freq in column 6.
		/// </summary>
		public string TextLabelCurs1Title
		{
			set { labelCurs1Title.Text = value; }
		}

		public string TextLabelCurs2Title
		{
			set { labelCurs2Title.Text = value; }
		}

		public string TextLabelDiffTitle
		{
			set { labelDiffTitle.Text = value; }
		}

		public string TextLabelRMSTitle
		{
			set { labelRMSTitle.Text = value; }
		}

		public string TextLabelAVGTitle
		{
			set { labelAVGTitle.Text = value; }
		}

		public string TextLabelFreqTitle
		{
			set { labelFreqTitle.Text = value; }
		}

		/// <summary>
		/// This text is printed below the grid by PrintData, not inside a cell.
		/// </summary>
		public string TextLabelTimeBaseDesc
		{
			set { labelTimeBaseDesc.Text = value; }
		}

		/// <summary>
		/// PrintData never prints labelChannelData, so this text appears only on screen.
		/// </summary>
		public string TextLabelChannelData
		{
			set { labelChannelData.Text = value; }
		}

		/// <summary>
		/// Gets or sets the nbrDisplayedPoints field directly, with no check against NbrAcqPoints
		/// or against zero.
		/// </summary>
		public int NbrDisplayedPoints
		{
			get { return nbrDisplayedPoints; }
			set { nbrDisplayedPoints = value; }
		}

		/// <summary>
		/// This property can only be written. It stores nbrAcqPoints for use elsewhere in the class
		/// and applies no validation.
		/// </summary>
		public int NbrAcqPoints
		{
			set { nbrAcqPoints = value; }
		}
	}
}
