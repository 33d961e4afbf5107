/*
 * Shows the module's color settings in a property grid panel, with translated text and a help
 * topic. The constructor builds the designer components, registers the language provider and
 * applies the current UI language. InitializePropertyGrid fills a new property bag from the
 * module's ColorSettings each time the grid is rebuilt, and SortColorSettings triggers such a
 * rebuild after changing the sort mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using RaltaLia.Windows.Forms;
using System.Drawing.Drawing2D;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using System.Reflection;
using System.Resources;
namespace RaltaLia.LVDacEms.TallaRel
{
    public class TallaRelColorSettingsForm : LVSettingsPanel , ITranslatableContainer
    {
        protected LVLanguagePropertyProvider mLanguagePropertyProvider;
        private IContainer components;


        #region Constructor
        public TallaRelColorSettingsForm()
        {
            InitializeComponent();
            // Registration must follow InitializeComponent, because that call creates
            // mLanguagePropertyProvider. The Hashtable key is this instance, and Hashtable.Add
            // throws ArgumentException if the same key is added twice.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguagePropertyProvider);
            // Uses the culture name of the creating thread, for example "fr-FR", so the panel
            // starts in the UI language already active.
            this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }
        #endregion

        #region ITranslatableContainer Members
        public ResourceManager GetRessMgr()
        {
            // GetExecutingAssembly returns the assembly that holds this class, so translations
            // come from this assembly's resources.
            return LVLanguage.GetTranslateResManager(
                Assembly.GetExecutingAssembly());
        }
		#endregion ITranslatableContainer Members

        public void SortColorSettings(PropertySort sort)
        {
            this.propertyGrid.PropertySort = sort;
            // The sort mode is set first so the rebuild sees it.
            InitializePropertyGrid();
        }
        
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        #region Overrides
        protected override PropertyBag InitializePropertyGrid() 
        {
            // Returns null, with no bag, when either the application or its module is missing.
            if (TallaRel.GetApp() != null && TallaRel.GetApp().Module != null)
            {
                PropertyBag pagPropertyBag = new PropertyBag();
                // The section is the module's ColorSettings, shown under a single category named
                // Color.
                this.ActivateSection(TallaRel.GetApp().Module.ColorSettings, pagPropertyBag, new RaltaLia.Instruments.LVSettingCategory("Color"));

                return pagPropertyBag;
            }
            return null;
        }
        #endregion Overrides
        
        protected void OnSettingChanged(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid.Size = new System.Drawing.Size(192, 260);
            this.propertyGrid.ToolbarVisible = false;
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = "LVDacEmsScope0.chm";
            // 
            // RaltaLia.LVDacEms.TallaRel.TallaRelColorSettingsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(192, 266);
            this.HelpFileName = "LVDacEmsScope0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Settings.htm");
            this.HelpKeyword = "Html/Settings.htm";
            this.HelpNamespace = "LVDacEmsScope0.chm";
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.Name = "TallaRelColorSettingsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.TabText = "Color Settings";
            this.Text = "Color Settings";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
