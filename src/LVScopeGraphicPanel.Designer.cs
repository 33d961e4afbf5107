using System;
using System.ComponentModel;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using System.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Acq;
using RaltaLia.Windows.Forms;

namespace RaltaLia.LVDacEms.TallaRel
{
    // ----------------------------------------------------------------------
	// LVScopeGraphicPanel class
	/// <summary>
    /// The graphic display panel of the oscilloscope
	/// </summary>
	// ----------------------------------------------------------------------
    public partial class LVScopeGraphicPanel : DockContent, ITranslatableContainer
    {
        /// <summary>
        /// Initialize graphical component associated with this container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.labelCh1Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh2Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTimeTitle = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCurs1Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCurs2Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelDiffTitle = new RaltaLia.Windows.Forms.LVLabel();
            this.labelRMSTitle = new RaltaLia.Windows.Forms.LVLabel();
            this.labelAVGTitle = new RaltaLia.Windows.Forms.LVLabel();
            this.labelFreqTitle = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh3Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh8Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh7Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh6Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh5Title = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh4Title = new RaltaLia.Windows.Forms.LVLabel();
            this.graphicPanel = new RaltaLia.Windows.Forms.LVGraphicPanel();
            this.labelTimeBaseDesc = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh1C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh2C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTimeC1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh1C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh2C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTimeC2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh1Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh2Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelTimeDiff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh1RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh2RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh1AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh2AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh1Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh2Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh8Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh8AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh8RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh8Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh8C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh8C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh7Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh7AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh7RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh7Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh7C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh7C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh6Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh6AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh6RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh6Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh6C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh6C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh5Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh5AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh5RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh5Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh5C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh5C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh4Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh4AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh4RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh4Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh4C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh4C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh3Freq = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh3AVG = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh3RMS = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh3Diff = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh3C2 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelCh3C1 = new RaltaLia.Windows.Forms.LVLabel();
            this.labelChannelData = new RaltaLia.Windows.Forms.LVLabel();
            this.zoomPanel = new RaltaLia.Windows.Forms.LVGraphicPanel();
            this.SuspendLayout();
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = "LVDacEmsScope0.chm";
            // 
            // labelCh1Title
            // 
            this.labelCh1Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh1Title.BackColor = System.Drawing.Color.Black;
            this.labelCh1Title.ForeColor = System.Drawing.Color.White;
            this.labelCh1Title.Location = new System.Drawing.Point(2, 424);
            this.labelCh1Title.Name = "labelCh1Title";
            this.labelCh1Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh1Title.TabIndex = 6;
            this.labelCh1Title.Text = "lvLabel1";
            this.labelCh1Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh1Title, "LKEY_75");
            // 
            // labelCh2Title
            // 
            this.labelCh2Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh2Title.BackColor = System.Drawing.Color.Black;
            this.labelCh2Title.ForeColor = System.Drawing.Color.White;
            this.labelCh2Title.Location = new System.Drawing.Point(2, 440);
            this.labelCh2Title.Name = "labelCh2Title";
            this.labelCh2Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh2Title.TabIndex = 7;
            this.labelCh2Title.Text = "lvLabel2";
            this.labelCh2Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh2Title, "LKEY_76");
            // 
            // labelTimeTitle
            // 
            this.labelTimeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTimeTitle.BackColor = System.Drawing.Color.Black;
            this.labelTimeTitle.ForeColor = System.Drawing.Color.White;
            this.labelTimeTitle.Location = new System.Drawing.Point(2, 456);
            this.labelTimeTitle.Name = "labelTimeTitle";
            this.labelTimeTitle.Size = new System.Drawing.Size(100, 16);
            this.labelTimeTitle.TabIndex = 8;
            this.labelTimeTitle.Text = "lvLabel3";
            this.labelTimeTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelTimeTitle, "Time");
            // 
            // labelCurs1Title
            // 
            this.labelCurs1Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurs1Title.BackColor = System.Drawing.Color.Black;
            this.labelCurs1Title.ForeColor = System.Drawing.Color.White;
            this.labelCurs1Title.Location = new System.Drawing.Point(117, 400);
            this.labelCurs1Title.Name = "labelCurs1Title";
            this.labelCurs1Title.Size = new System.Drawing.Size(48, 16);
            this.labelCurs1Title.TabIndex = 9;
            this.labelCurs1Title.Text = "lvLabel4";
            this.labelCurs1Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.labelCurs1Title, "LKEY_131");
            // 
            // labelCurs2Title
            // 
            this.labelCurs2Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurs2Title.BackColor = System.Drawing.Color.Black;
            this.labelCurs2Title.ForeColor = System.Drawing.Color.White;
            this.labelCurs2Title.Location = new System.Drawing.Point(173, 400);
            this.labelCurs2Title.Name = "labelCurs2Title";
            this.labelCurs2Title.Size = new System.Drawing.Size(48, 16);
            this.labelCurs2Title.TabIndex = 13;
            this.labelCurs2Title.Text = "lvLabel8";
            this.labelCurs2Title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.labelCurs2Title, "LKEY_132");
            // 
            // labelDiffTitle
            // 
            this.labelDiffTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDiffTitle.BackColor = System.Drawing.Color.Black;
            this.labelDiffTitle.ForeColor = System.Drawing.Color.White;
            this.labelDiffTitle.Location = new System.Drawing.Point(229, 400);
            this.labelDiffTitle.Name = "labelDiffTitle";
            this.labelDiffTitle.Size = new System.Drawing.Size(48, 16);
            this.labelDiffTitle.TabIndex = 17;
            this.labelDiffTitle.Text = "lvLabel12";
            this.labelDiffTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.labelDiffTitle, "LKEY_133");
            // 
            // labelRMSTitle
            // 
            this.labelRMSTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRMSTitle.BackColor = System.Drawing.Color.Black;
            this.labelRMSTitle.ForeColor = System.Drawing.Color.White;
            this.labelRMSTitle.Location = new System.Drawing.Point(285, 400);
            this.labelRMSTitle.Name = "labelRMSTitle";
            this.labelRMSTitle.Size = new System.Drawing.Size(58, 16);
            this.labelRMSTitle.TabIndex = 21;
            this.labelRMSTitle.Text = "lvLabel16";
            this.labelRMSTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.labelRMSTitle, "LKEY_134");
            // 
            // labelAVGTitle
            // 
            this.labelAVGTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAVGTitle.BackColor = System.Drawing.Color.Black;
            this.labelAVGTitle.ForeColor = System.Drawing.Color.White;
            this.labelAVGTitle.Location = new System.Drawing.Point(347, 400);
            this.labelAVGTitle.Name = "labelAVGTitle";
            this.labelAVGTitle.Size = new System.Drawing.Size(58, 16);
            this.labelAVGTitle.TabIndex = 24;
            this.labelAVGTitle.Text = "lvLabel19";
            this.labelAVGTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.labelAVGTitle, "LKEY_135");
            // 
            // labelFreqTitle
            // 
            this.labelFreqTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFreqTitle.BackColor = System.Drawing.Color.Black;
            this.labelFreqTitle.ForeColor = System.Drawing.Color.White;
            this.labelFreqTitle.Location = new System.Drawing.Point(409, 400);
            this.labelFreqTitle.Name = "labelFreqTitle";
            this.labelFreqTitle.Size = new System.Drawing.Size(48, 16);
            this.labelFreqTitle.TabIndex = 27;
            this.labelFreqTitle.Text = "lvLabel22";
            this.labelFreqTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.languageProvider.SetTranslationID(this.labelFreqTitle, "LKEY_136");
            // 
            // labelCh3Title
            // 
            this.labelCh3Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh3Title.BackColor = System.Drawing.Color.Black;
            this.labelCh3Title.ForeColor = System.Drawing.Color.White;
            this.labelCh3Title.Location = new System.Drawing.Point(63, 192);
            this.labelCh3Title.Name = "labelCh3Title";
            this.labelCh3Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh3Title.TabIndex = 73;
            this.labelCh3Title.Text = "Ch 3";
            this.labelCh3Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh3Title, "LKEY_350");
            // 
            // labelCh8Title
            // 
            this.labelCh8Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh8Title.BackColor = System.Drawing.Color.Black;
            this.labelCh8Title.ForeColor = System.Drawing.Color.White;
            this.labelCh8Title.Location = new System.Drawing.Point(63, 272);
            this.labelCh8Title.Name = "labelCh8Title";
            this.labelCh8Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh8Title.TabIndex = 108;
            this.labelCh8Title.Text = "Ch 8";
            this.labelCh8Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh8Title, "LKEY_355");
            // 
            // labelCh7Title
            // 
            this.labelCh7Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh7Title.BackColor = System.Drawing.Color.Black;
            this.labelCh7Title.ForeColor = System.Drawing.Color.White;
            this.labelCh7Title.Location = new System.Drawing.Point(63, 256);
            this.labelCh7Title.Name = "labelCh7Title";
            this.labelCh7Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh7Title.TabIndex = 101;
            this.labelCh7Title.Text = "Ch 7";
            this.labelCh7Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh7Title, "LKEY_354");
            // 
            // labelCh6Title
            // 
            this.labelCh6Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh6Title.BackColor = System.Drawing.Color.Black;
            this.labelCh6Title.ForeColor = System.Drawing.Color.White;
            this.labelCh6Title.Location = new System.Drawing.Point(63, 240);
            this.labelCh6Title.Name = "labelCh6Title";
            this.labelCh6Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh6Title.TabIndex = 94;
            this.labelCh6Title.Text = "Ch 6";
            this.labelCh6Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh6Title, "LKEY_353");
            // 
            // labelCh5Title
            // 
            this.labelCh5Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh5Title.BackColor = System.Drawing.Color.Black;
            this.labelCh5Title.ForeColor = System.Drawing.Color.White;
            this.labelCh5Title.Location = new System.Drawing.Point(63, 224);
            this.labelCh5Title.Name = "labelCh5Title";
            this.labelCh5Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh5Title.TabIndex = 87;
            this.labelCh5Title.Text = "Ch 5";
            this.labelCh5Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh5Title, "LKEY_352");
            // 
            // labelCh4Title
            // 
            this.labelCh4Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh4Title.BackColor = System.Drawing.Color.Black;
            this.labelCh4Title.ForeColor = System.Drawing.Color.White;
            this.labelCh4Title.Location = new System.Drawing.Point(63, 208);
            this.labelCh4Title.Name = "labelCh4Title";
            this.labelCh4Title.Size = new System.Drawing.Size(100, 16);
            this.labelCh4Title.TabIndex = 80;
            this.labelCh4Title.Text = "Ch 4";
            this.labelCh4Title.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.languageProvider.SetTranslationID(this.labelCh4Title, "LKEY_351");
            // 
            // graphicPanel
            // 
            this.graphicPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.graphicPanel.BackColor = System.Drawing.Color.Black;
            this.graphicPanel.EastPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.EastPanelWidth = 20;
            this.graphicPanel.Location = new System.Drawing.Point(0, 0);
            this.graphicPanel.MainPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.Name = "graphicPanel";
            this.graphicPanel.NorthPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.NorthPanelWidth = 10;
            this.graphicPanel.ScalePanel = 1F;
            this.graphicPanel.ScrollablePanel = false;
            this.graphicPanel.SelectableCurve = false;
            this.graphicPanel.Size = new System.Drawing.Size(616, 160);
            this.graphicPanel.SouthPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.SouthPanelWidth = 20;
            this.graphicPanel.TabIndex = 0;
            this.graphicPanel.WestPanelcolor = System.Drawing.Color.Black;
            this.graphicPanel.WestPanelWidth = 20;
            this.graphicPanel.CenterPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnCenterPanelObjMouseDown);
            this.graphicPanel.LeftPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnLeftPanelObjMouseDown);
            this.graphicPanel.RightPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnRightPanelObjMouseDown);
            this.graphicPanel.BottomPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnBottomPanelObjMouseDown);
            this.graphicPanel.CenterPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnCenterPanelObjMove);
            this.graphicPanel.BottomPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnBottomPanelObjMove);
            this.graphicPanel.RightPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnRightPanelObjMove);
            this.graphicPanel.LeftPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnLeftPanelObjMove);
            this.graphicPanel.CenterPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnCenterPanelObjMouseUp);
            this.graphicPanel.BottomPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnBottomPanelObjMouseUp);
            this.graphicPanel.RightPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnRightPanelObjMouseUp);
            this.graphicPanel.LeftPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnLeftPanelObjMouseUp);
            // 
            // labelTimeBaseDesc
            // 
            this.labelTimeBaseDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTimeBaseDesc.BackColor = System.Drawing.Color.Black;
            this.labelTimeBaseDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeBaseDesc.ForeColor = System.Drawing.Color.White;
            this.labelTimeBaseDesc.Location = new System.Drawing.Point(168, 344);
            this.labelTimeBaseDesc.Name = "labelTimeBaseDesc";
            this.labelTimeBaseDesc.Size = new System.Drawing.Size(184, 16);
            this.labelTimeBaseDesc.TabIndex = 3;
            this.labelTimeBaseDesc.Text = "lvLabel1";
            this.labelTimeBaseDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelCh1C1
            // 
            this.labelCh1C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh1C1.BackColor = System.Drawing.Color.Black;
            this.labelCh1C1.ForeColor = System.Drawing.Color.White;
            this.labelCh1C1.Location = new System.Drawing.Point(117, 424);
            this.labelCh1C1.Name = "labelCh1C1";
            this.labelCh1C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh1C1.TabIndex = 10;
            this.labelCh1C1.Text = "lvLabel5";
            this.labelCh1C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh2C1
            // 
            this.labelCh2C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh2C1.BackColor = System.Drawing.Color.Black;
            this.labelCh2C1.ForeColor = System.Drawing.Color.White;
            this.labelCh2C1.Location = new System.Drawing.Point(117, 440);
            this.labelCh2C1.Name = "labelCh2C1";
            this.labelCh2C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh2C1.TabIndex = 11;
            this.labelCh2C1.Text = "lvLabel6";
            this.labelCh2C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelTimeC1
            // 
            this.labelTimeC1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTimeC1.BackColor = System.Drawing.Color.Black;
            this.labelTimeC1.ForeColor = System.Drawing.Color.White;
            this.labelTimeC1.Location = new System.Drawing.Point(117, 456);
            this.labelTimeC1.Name = "labelTimeC1";
            this.labelTimeC1.Size = new System.Drawing.Size(48, 16);
            this.labelTimeC1.TabIndex = 12;
            this.labelTimeC1.Text = "lvLabel7";
            this.labelTimeC1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh1C2
            // 
            this.labelCh1C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh1C2.BackColor = System.Drawing.Color.Black;
            this.labelCh1C2.ForeColor = System.Drawing.Color.White;
            this.labelCh1C2.Location = new System.Drawing.Point(173, 424);
            this.labelCh1C2.Name = "labelCh1C2";
            this.labelCh1C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh1C2.TabIndex = 14;
            this.labelCh1C2.Text = "lvLabel9";
            this.labelCh1C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh2C2
            // 
            this.labelCh2C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh2C2.BackColor = System.Drawing.Color.Black;
            this.labelCh2C2.ForeColor = System.Drawing.Color.White;
            this.labelCh2C2.Location = new System.Drawing.Point(173, 440);
            this.labelCh2C2.Name = "labelCh2C2";
            this.labelCh2C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh2C2.TabIndex = 15;
            this.labelCh2C2.Text = "lvLabel10";
            this.labelCh2C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelTimeC2
            // 
            this.labelTimeC2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTimeC2.BackColor = System.Drawing.Color.Black;
            this.labelTimeC2.ForeColor = System.Drawing.Color.White;
            this.labelTimeC2.Location = new System.Drawing.Point(173, 456);
            this.labelTimeC2.Name = "labelTimeC2";
            this.labelTimeC2.Size = new System.Drawing.Size(48, 16);
            this.labelTimeC2.TabIndex = 16;
            this.labelTimeC2.Text = "lvLabel11";
            this.labelTimeC2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh1Diff
            // 
            this.labelCh1Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh1Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh1Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh1Diff.Location = new System.Drawing.Point(229, 424);
            this.labelCh1Diff.Name = "labelCh1Diff";
            this.labelCh1Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh1Diff.TabIndex = 18;
            this.labelCh1Diff.Text = "lvLabel13";
            this.labelCh1Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh2Diff
            // 
            this.labelCh2Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh2Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh2Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh2Diff.Location = new System.Drawing.Point(229, 440);
            this.labelCh2Diff.Name = "labelCh2Diff";
            this.labelCh2Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh2Diff.TabIndex = 19;
            this.labelCh2Diff.Text = "lvLabel14";
            this.labelCh2Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelTimeDiff
            // 
            this.labelTimeDiff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTimeDiff.BackColor = System.Drawing.Color.Black;
            this.labelTimeDiff.ForeColor = System.Drawing.Color.White;
            this.labelTimeDiff.Location = new System.Drawing.Point(229, 456);
            this.labelTimeDiff.Name = "labelTimeDiff";
            this.labelTimeDiff.Size = new System.Drawing.Size(48, 16);
            this.labelTimeDiff.TabIndex = 20;
            this.labelTimeDiff.Text = "lvLabel15";
            this.labelTimeDiff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh1RMS
            // 
            this.labelCh1RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh1RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh1RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh1RMS.Location = new System.Drawing.Point(285, 424);
            this.labelCh1RMS.Name = "labelCh1RMS";
            this.labelCh1RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh1RMS.TabIndex = 22;
            this.labelCh1RMS.Text = "lvLabel17";
            this.labelCh1RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh2RMS
            // 
            this.labelCh2RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh2RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh2RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh2RMS.Location = new System.Drawing.Point(285, 440);
            this.labelCh2RMS.Name = "labelCh2RMS";
            this.labelCh2RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh2RMS.TabIndex = 23;
            this.labelCh2RMS.Text = "lvLabel18";
            this.labelCh2RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh1AVG
            // 
            this.labelCh1AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh1AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh1AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh1AVG.Location = new System.Drawing.Point(347, 424);
            this.labelCh1AVG.Name = "labelCh1AVG";
            this.labelCh1AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh1AVG.TabIndex = 25;
            this.labelCh1AVG.Text = "lvLabel20";
            this.labelCh1AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh2AVG
            // 
            this.labelCh2AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh2AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh2AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh2AVG.Location = new System.Drawing.Point(347, 440);
            this.labelCh2AVG.Name = "labelCh2AVG";
            this.labelCh2AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh2AVG.TabIndex = 26;
            this.labelCh2AVG.Text = "lvLabel21";
            this.labelCh2AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh1Freq
            // 
            this.labelCh1Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh1Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh1Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh1Freq.Location = new System.Drawing.Point(409, 424);
            this.labelCh1Freq.Name = "labelCh1Freq";
            this.labelCh1Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh1Freq.TabIndex = 28;
            this.labelCh1Freq.Text = "lvLabel23";
            this.labelCh1Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh2Freq
            // 
            this.labelCh2Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh2Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh2Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh2Freq.Location = new System.Drawing.Point(409, 440);
            this.labelCh2Freq.Name = "labelCh2Freq";
            this.labelCh2Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh2Freq.TabIndex = 29;
            this.labelCh2Freq.Text = "lvLabel23";
            this.labelCh2Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh8Freq
            // 
            this.labelCh8Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh8Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh8Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh8Freq.Location = new System.Drawing.Point(452, 272);
            this.labelCh8Freq.Name = "labelCh8Freq";
            this.labelCh8Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh8Freq.TabIndex = 114;
            this.labelCh8Freq.Text = "Ch8Freq";
            this.labelCh8Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh8AVG
            // 
            this.labelCh8AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh8AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh8AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh8AVG.Location = new System.Drawing.Point(396, 272);
            this.labelCh8AVG.Name = "labelCh8AVG";
            this.labelCh8AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh8AVG.TabIndex = 113;
            this.labelCh8AVG.Text = "Ch8AVG";
            this.labelCh8AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh8RMS
            // 
            this.labelCh8RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh8RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh8RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh8RMS.Location = new System.Drawing.Point(340, 272);
            this.labelCh8RMS.Name = "labelCh8RMS";
            this.labelCh8RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh8RMS.TabIndex = 112;
            this.labelCh8RMS.Text = "Ch8RMS";
            this.labelCh8RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh8Diff
            // 
            this.labelCh8Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh8Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh8Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh8Diff.Location = new System.Drawing.Point(284, 272);
            this.labelCh8Diff.Name = "labelCh8Diff";
            this.labelCh8Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh8Diff.TabIndex = 111;
            this.labelCh8Diff.Text = "Ch8Diff";
            this.labelCh8Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh8C2
            // 
            this.labelCh8C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh8C2.BackColor = System.Drawing.Color.Black;
            this.labelCh8C2.ForeColor = System.Drawing.Color.White;
            this.labelCh8C2.Location = new System.Drawing.Point(228, 272);
            this.labelCh8C2.Name = "labelCh8C2";
            this.labelCh8C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh8C2.TabIndex = 110;
            this.labelCh8C2.Text = "Ch8C2";
            this.labelCh8C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh8C1
            // 
            this.labelCh8C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh8C1.BackColor = System.Drawing.Color.Black;
            this.labelCh8C1.ForeColor = System.Drawing.Color.White;
            this.labelCh8C1.Location = new System.Drawing.Point(172, 272);
            this.labelCh8C1.Name = "labelCh8C1";
            this.labelCh8C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh8C1.TabIndex = 109;
            this.labelCh8C1.Text = "Ch8C1";
            this.labelCh8C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh7Freq
            // 
            this.labelCh7Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh7Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh7Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh7Freq.Location = new System.Drawing.Point(452, 256);
            this.labelCh7Freq.Name = "labelCh7Freq";
            this.labelCh7Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh7Freq.TabIndex = 107;
            this.labelCh7Freq.Text = "Ch7Freq";
            this.labelCh7Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh7AVG
            // 
            this.labelCh7AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh7AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh7AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh7AVG.Location = new System.Drawing.Point(396, 256);
            this.labelCh7AVG.Name = "labelCh7AVG";
            this.labelCh7AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh7AVG.TabIndex = 106;
            this.labelCh7AVG.Text = "Ch7AVG";
            this.labelCh7AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh7RMS
            // 
            this.labelCh7RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh7RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh7RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh7RMS.Location = new System.Drawing.Point(340, 256);
            this.labelCh7RMS.Name = "labelCh7RMS";
            this.labelCh7RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh7RMS.TabIndex = 105;
            this.labelCh7RMS.Text = "Ch7RMS";
            this.labelCh7RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh7Diff
            // 
            this.labelCh7Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh7Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh7Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh7Diff.Location = new System.Drawing.Point(284, 256);
            this.labelCh7Diff.Name = "labelCh7Diff";
            this.labelCh7Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh7Diff.TabIndex = 104;
            this.labelCh7Diff.Text = "Ch7Diff";
            this.labelCh7Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh7C2
            // 
            this.labelCh7C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh7C2.BackColor = System.Drawing.Color.Black;
            this.labelCh7C2.ForeColor = System.Drawing.Color.White;
            this.labelCh7C2.Location = new System.Drawing.Point(228, 256);
            this.labelCh7C2.Name = "labelCh7C2";
            this.labelCh7C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh7C2.TabIndex = 103;
            this.labelCh7C2.Text = "Ch7C2";
            this.labelCh7C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh7C1
            // 
            this.labelCh7C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh7C1.BackColor = System.Drawing.Color.Black;
            this.labelCh7C1.ForeColor = System.Drawing.Color.White;
            this.labelCh7C1.Location = new System.Drawing.Point(172, 256);
            this.labelCh7C1.Name = "labelCh7C1";
            this.labelCh7C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh7C1.TabIndex = 102;
            this.labelCh7C1.Text = "Ch7C1";
            this.labelCh7C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh6Freq
            // 
            this.labelCh6Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh6Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh6Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh6Freq.Location = new System.Drawing.Point(452, 240);
            this.labelCh6Freq.Name = "labelCh6Freq";
            this.labelCh6Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh6Freq.TabIndex = 100;
            this.labelCh6Freq.Text = "Ch6Freq";
            this.labelCh6Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh6AVG
            // 
            this.labelCh6AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh6AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh6AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh6AVG.Location = new System.Drawing.Point(396, 240);
            this.labelCh6AVG.Name = "labelCh6AVG";
            this.labelCh6AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh6AVG.TabIndex = 99;
            this.labelCh6AVG.Text = "Ch6AVG";
            this.labelCh6AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh6RMS
            // 
            this.labelCh6RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh6RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh6RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh6RMS.Location = new System.Drawing.Point(340, 240);
            this.labelCh6RMS.Name = "labelCh6RMS";
            this.labelCh6RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh6RMS.TabIndex = 98;
            this.labelCh6RMS.Text = "Ch6RMS";
            this.labelCh6RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh6Diff
            // 
            this.labelCh6Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh6Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh6Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh6Diff.Location = new System.Drawing.Point(284, 240);
            this.labelCh6Diff.Name = "labelCh6Diff";
            this.labelCh6Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh6Diff.TabIndex = 97;
            this.labelCh6Diff.Text = "Ch6Diff";
            this.labelCh6Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh6C2
            // 
            this.labelCh6C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh6C2.BackColor = System.Drawing.Color.Black;
            this.labelCh6C2.ForeColor = System.Drawing.Color.White;
            this.labelCh6C2.Location = new System.Drawing.Point(228, 240);
            this.labelCh6C2.Name = "labelCh6C2";
            this.labelCh6C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh6C2.TabIndex = 96;
            this.labelCh6C2.Text = "Ch6C2";
            this.labelCh6C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh6C1
            // 
            this.labelCh6C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh6C1.BackColor = System.Drawing.Color.Black;
            this.labelCh6C1.ForeColor = System.Drawing.Color.White;
            this.labelCh6C1.Location = new System.Drawing.Point(172, 240);
            this.labelCh6C1.Name = "labelCh6C1";
            this.labelCh6C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh6C1.TabIndex = 95;
            this.labelCh6C1.Text = "Ch6C1";
            this.labelCh6C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh5Freq
            // 
            this.labelCh5Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh5Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh5Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh5Freq.Location = new System.Drawing.Point(452, 224);
            this.labelCh5Freq.Name = "labelCh5Freq";
            this.labelCh5Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh5Freq.TabIndex = 93;
            this.labelCh5Freq.Text = "Ch5Freq";
            this.labelCh5Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh5AVG
            // 
            this.labelCh5AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh5AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh5AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh5AVG.Location = new System.Drawing.Point(396, 224);
            this.labelCh5AVG.Name = "labelCh5AVG";
            this.labelCh5AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh5AVG.TabIndex = 92;
            this.labelCh5AVG.Text = "Ch5AVG";
            this.labelCh5AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh5RMS
            // 
            this.labelCh5RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh5RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh5RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh5RMS.Location = new System.Drawing.Point(340, 224);
            this.labelCh5RMS.Name = "labelCh5RMS";
            this.labelCh5RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh5RMS.TabIndex = 91;
            this.labelCh5RMS.Text = "Ch5RMS";
            this.labelCh5RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh5Diff
            // 
            this.labelCh5Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh5Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh5Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh5Diff.Location = new System.Drawing.Point(284, 224);
            this.labelCh5Diff.Name = "labelCh5Diff";
            this.labelCh5Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh5Diff.TabIndex = 90;
            this.labelCh5Diff.Text = "Ch5Diff";
            this.labelCh5Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh5C2
            // 
            this.labelCh5C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh5C2.BackColor = System.Drawing.Color.Black;
            this.labelCh5C2.ForeColor = System.Drawing.Color.White;
            this.labelCh5C2.Location = new System.Drawing.Point(228, 224);
            this.labelCh5C2.Name = "labelCh5C2";
            this.labelCh5C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh5C2.TabIndex = 89;
            this.labelCh5C2.Text = "Ch5C2";
            this.labelCh5C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh5C1
            // 
            this.labelCh5C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh5C1.BackColor = System.Drawing.Color.Black;
            this.labelCh5C1.ForeColor = System.Drawing.Color.White;
            this.labelCh5C1.Location = new System.Drawing.Point(172, 224);
            this.labelCh5C1.Name = "labelCh5C1";
            this.labelCh5C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh5C1.TabIndex = 88;
            this.labelCh5C1.Text = "Ch5C1";
            this.labelCh5C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh4Freq
            // 
            this.labelCh4Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh4Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh4Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh4Freq.Location = new System.Drawing.Point(452, 208);
            this.labelCh4Freq.Name = "labelCh4Freq";
            this.labelCh4Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh4Freq.TabIndex = 86;
            this.labelCh4Freq.Text = "Ch4Freq";
            this.labelCh4Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh4AVG
            // 
            this.labelCh4AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh4AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh4AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh4AVG.Location = new System.Drawing.Point(396, 208);
            this.labelCh4AVG.Name = "labelCh4AVG";
            this.labelCh4AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh4AVG.TabIndex = 85;
            this.labelCh4AVG.Text = "Ch4AVG";
            this.labelCh4AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh4RMS
            // 
            this.labelCh4RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh4RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh4RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh4RMS.Location = new System.Drawing.Point(340, 208);
            this.labelCh4RMS.Name = "labelCh4RMS";
            this.labelCh4RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh4RMS.TabIndex = 84;
            this.labelCh4RMS.Text = "Ch4RMS";
            this.labelCh4RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh4Diff
            // 
            this.labelCh4Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh4Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh4Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh4Diff.Location = new System.Drawing.Point(284, 208);
            this.labelCh4Diff.Name = "labelCh4Diff";
            this.labelCh4Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh4Diff.TabIndex = 83;
            this.labelCh4Diff.Text = "Ch4Diff";
            this.labelCh4Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh4C2
            // 
            this.labelCh4C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh4C2.BackColor = System.Drawing.Color.Black;
            this.labelCh4C2.ForeColor = System.Drawing.Color.White;
            this.labelCh4C2.Location = new System.Drawing.Point(228, 208);
            this.labelCh4C2.Name = "labelCh4C2";
            this.labelCh4C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh4C2.TabIndex = 82;
            this.labelCh4C2.Text = "Ch4C2";
            this.labelCh4C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh4C1
            // 
            this.labelCh4C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh4C1.BackColor = System.Drawing.Color.Black;
            this.labelCh4C1.ForeColor = System.Drawing.Color.White;
            this.labelCh4C1.Location = new System.Drawing.Point(172, 208);
            this.labelCh4C1.Name = "labelCh4C1";
            this.labelCh4C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh4C1.TabIndex = 81;
            this.labelCh4C1.Text = "Ch4C1";
            this.labelCh4C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh3Freq
            // 
            this.labelCh3Freq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh3Freq.BackColor = System.Drawing.Color.Black;
            this.labelCh3Freq.ForeColor = System.Drawing.Color.White;
            this.labelCh3Freq.Location = new System.Drawing.Point(452, 192);
            this.labelCh3Freq.Name = "labelCh3Freq";
            this.labelCh3Freq.Size = new System.Drawing.Size(48, 16);
            this.labelCh3Freq.TabIndex = 79;
            this.labelCh3Freq.Text = "Ch3Freq";
            this.labelCh3Freq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh3AVG
            // 
            this.labelCh3AVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh3AVG.BackColor = System.Drawing.Color.Black;
            this.labelCh3AVG.ForeColor = System.Drawing.Color.White;
            this.labelCh3AVG.Location = new System.Drawing.Point(396, 192);
            this.labelCh3AVG.Name = "labelCh3AVG";
            this.labelCh3AVG.Size = new System.Drawing.Size(58, 16);
            this.labelCh3AVG.TabIndex = 78;
            this.labelCh3AVG.Text = "Ch3AVG";
            this.labelCh3AVG.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh3RMS
            // 
            this.labelCh3RMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh3RMS.BackColor = System.Drawing.Color.Black;
            this.labelCh3RMS.ForeColor = System.Drawing.Color.White;
            this.labelCh3RMS.Location = new System.Drawing.Point(340, 192);
            this.labelCh3RMS.Name = "labelCh3RMS";
            this.labelCh3RMS.Size = new System.Drawing.Size(58, 16);
            this.labelCh3RMS.TabIndex = 77;
            this.labelCh3RMS.Text = "Ch3RMS";
            this.labelCh3RMS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh3Diff
            // 
            this.labelCh3Diff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh3Diff.BackColor = System.Drawing.Color.Black;
            this.labelCh3Diff.ForeColor = System.Drawing.Color.White;
            this.labelCh3Diff.Location = new System.Drawing.Point(284, 192);
            this.labelCh3Diff.Name = "labelCh3Diff";
            this.labelCh3Diff.Size = new System.Drawing.Size(48, 16);
            this.labelCh3Diff.TabIndex = 76;
            this.labelCh3Diff.Text = "Ch3Diff";
            this.labelCh3Diff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh3C2
            // 
            this.labelCh3C2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh3C2.BackColor = System.Drawing.Color.Black;
            this.labelCh3C2.ForeColor = System.Drawing.Color.White;
            this.labelCh3C2.Location = new System.Drawing.Point(228, 192);
            this.labelCh3C2.Name = "labelCh3C2";
            this.labelCh3C2.Size = new System.Drawing.Size(48, 16);
            this.labelCh3C2.TabIndex = 75;
            this.labelCh3C2.Text = "Ch3C2";
            this.labelCh3C2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCh3C1
            // 
            this.labelCh3C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCh3C1.BackColor = System.Drawing.Color.Black;
            this.labelCh3C1.ForeColor = System.Drawing.Color.White;
            this.labelCh3C1.Location = new System.Drawing.Point(172, 192);
            this.labelCh3C1.Name = "labelCh3C1";
            this.labelCh3C1.Size = new System.Drawing.Size(48, 16);
            this.labelCh3C1.TabIndex = 74;
            this.labelCh3C1.Text = "Ch3C1";
            this.labelCh3C1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelChannelData
            // 
            this.labelChannelData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelChannelData.BackColor = System.Drawing.Color.Black;
            this.labelChannelData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelChannelData.ForeColor = System.Drawing.Color.White;
            this.labelChannelData.Location = new System.Drawing.Point(24, 344);
            this.labelChannelData.Name = "labelChannelData";
            this.labelChannelData.Size = new System.Drawing.Size(184, 16);
            this.labelChannelData.TabIndex = 115;
            this.labelChannelData.Text = "lvLabel1";
            // 
            // zoomPanel
            // 
            this.zoomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zoomPanel.BackColor = System.Drawing.Color.Black;
            this.zoomPanel.EastPanelcolor = System.Drawing.Color.Black;
            this.zoomPanel.EastPanelWidth = 20;
            this.zoomPanel.Location = new System.Drawing.Point(0, 181);
            this.zoomPanel.MainPanelcolor = System.Drawing.Color.Black;
            this.zoomPanel.Name = "zoomPanel";
            this.zoomPanel.NorthPanelcolor = System.Drawing.Color.Black;
            this.zoomPanel.NorthPanelWidth = 10;
            this.zoomPanel.ScalePanel = 1F;
            this.zoomPanel.ScrollablePanel = false;
            this.zoomPanel.SelectableCurve = false;
            this.zoomPanel.Size = new System.Drawing.Size(616, 160);
            this.zoomPanel.SouthPanelcolor = System.Drawing.Color.Black;
            this.zoomPanel.SouthPanelWidth = 20;
            this.zoomPanel.TabIndex = 116;
            this.zoomPanel.Visible = false;
            this.zoomPanel.WestPanelcolor = System.Drawing.Color.Black;
            this.zoomPanel.WestPanelWidth = 20;
            this.zoomPanel.CenterPanelObjMouseDown += new RaltaLia.Windows.Forms.ObjectClick(this.OnZoomCenterPanelMouseDown);
            this.zoomPanel.CenterPanelObjMove += new RaltaLia.Windows.Forms.ObjectMove(this.OnZoomCenterPanelMouseMove);
            this.zoomPanel.CenterPanelObjMouseUp += new RaltaLia.Windows.Forms.ObjectMouseUp(this.OnZoomCenterPanelMouseUp);
            // 
            // LVScopeGraphicPanel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(616, 480);
            this.ControlBox = false;
            this.Controls.Add(this.labelChannelData);
            this.Controls.Add(this.labelCh3Title);
            this.Controls.Add(this.labelCh8Freq);
            this.Controls.Add(this.labelCh8AVG);
            this.Controls.Add(this.labelCh8RMS);
            this.Controls.Add(this.labelCh8Diff);
            this.Controls.Add(this.labelCh8C2);
            this.Controls.Add(this.labelCh8C1);
            this.Controls.Add(this.labelCh8Title);
            this.Controls.Add(this.labelCh7Freq);
            this.Controls.Add(this.labelCh7AVG);
            this.Controls.Add(this.labelCh7RMS);
            this.Controls.Add(this.labelCh7Diff);
            this.Controls.Add(this.labelCh7C2);
            this.Controls.Add(this.labelCh7C1);
            this.Controls.Add(this.labelCh7Title);
            this.Controls.Add(this.labelCh6Freq);
            this.Controls.Add(this.labelCh6AVG);
            this.Controls.Add(this.labelCh6RMS);
            this.Controls.Add(this.labelCh6Diff);
            this.Controls.Add(this.labelCh6C2);
            this.Controls.Add(this.labelCh6C1);
            this.Controls.Add(this.labelCh6Title);
            this.Controls.Add(this.labelCh5Freq);
            this.Controls.Add(this.labelCh5AVG);
            this.Controls.Add(this.labelCh5RMS);
            this.Controls.Add(this.labelCh5Diff);
            this.Controls.Add(this.labelCh5C2);
            this.Controls.Add(this.labelCh5C1);
            this.Controls.Add(this.labelCh5Title);
            this.Controls.Add(this.labelCh4Freq);
            this.Controls.Add(this.labelCh4AVG);
            this.Controls.Add(this.labelCh4RMS);
            this.Controls.Add(this.labelCh4Diff);
            this.Controls.Add(this.labelCh4C2);
            this.Controls.Add(this.labelCh4C1);
            this.Controls.Add(this.labelCh4Title);
            this.Controls.Add(this.labelCh3Freq);
            this.Controls.Add(this.labelCh3AVG);
            this.Controls.Add(this.labelCh3RMS);
            this.Controls.Add(this.labelCh3Diff);
            this.Controls.Add(this.labelCh3C2);
            this.Controls.Add(this.labelCh3C1);
            this.Controls.Add(this.labelCh2Freq);
            this.Controls.Add(this.labelCh1Freq);
            this.Controls.Add(this.labelFreqTitle);
            this.Controls.Add(this.labelCh2AVG);
            this.Controls.Add(this.labelCh1AVG);
            this.Controls.Add(this.labelAVGTitle);
            this.Controls.Add(this.labelCh2RMS);
            this.Controls.Add(this.labelCh1RMS);
            this.Controls.Add(this.labelRMSTitle);
            this.Controls.Add(this.labelTimeDiff);
            this.Controls.Add(this.labelCh2Diff);
            this.Controls.Add(this.labelCh1Diff);
            this.Controls.Add(this.labelDiffTitle);
            this.Controls.Add(this.labelTimeC2);
            this.Controls.Add(this.labelCh2C2);
            this.Controls.Add(this.labelCh1C2);
            this.Controls.Add(this.labelCurs2Title);
            this.Controls.Add(this.labelTimeC1);
            this.Controls.Add(this.labelCh2C1);
            this.Controls.Add(this.labelCh1C1);
            this.Controls.Add(this.labelCurs1Title);
            this.Controls.Add(this.labelTimeTitle);
            this.Controls.Add(this.labelCh2Title);
            this.Controls.Add(this.labelCh1Title);
            this.Controls.Add(this.labelTimeBaseDesc);
            this.Controls.Add(this.zoomPanel);
            this.Controls.Add(this.graphicPanel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpFileName = "LVDacEmsScope0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Display.htm");
            this.HelpKeyword = "Html/Display.htm";
            this.HelpNamespace = "LVDacEmsScope0.chm";
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LVScopeGraphicPanel";
            this.mHelpProvider.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Resize += new System.EventHandler(this.OnResize);
            this.ResumeLayout(false);

        }
    }
}
