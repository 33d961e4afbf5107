/*
 * Hosts a PropertyGrid that edits a Setting object, with a title looked up from an assembly's
 * resources. InitGrid attaches the Setting, translates it and shows it. After that,
 * RefreshNotification events from the Setting and translation requests both lead back to a grid
 * refresh. Turning the mouse wheel over the panel or the grid steps the selected property's value
 * when its converter supports stepping. Closing the window only hides it, so one instance can be
 * shown again.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using RaltaLia.Settings;
using RaltaLia.Windows.Forms;

namespace RaltaLia.LVDacEms.TallaRel {
	public class TallaRelNewSettingsPanel : Windows.GuiComponents.LVContent {

	    private System.ComponentModel.IContainer components;
		private PropertyGrid propertyGrid;

		private PropertyBag selectedBag = new PropertyBag();

        protected string strRes = "";
        protected string strKey = "";
        protected Assembly resAssembly;

		/// <summary>
		/// The title is looked up only when both the resource name and the key are non-empty;
		/// otherwise the designer's default title stays.
		/// </summary>
		public TallaRelNewSettingsPanel(Assembly assmbly, string ressources, string key) : this()
		{
			strRes = ressources;
			strKey = key;
			resAssembly = assmbly;
			if (strRes != "" && strKey != "")
				this.Text = Setting.GetText(assmbly, strRes, strKey);
		}

		public TallaRelNewSettingsPanel()
		{
			InitializeComponent();
            this.MouseWheel += new MouseEventHandler(OnMouseWheel);
            propertyGrid.MouseWheel += new MouseEventHandler(OnMouseWheel);
		}

		/// <summary>
		/// Translation runs before the Setting is bound, so the grid's first display already shows
		/// translated names. The handler is added on every call, so calling this twice with the
		/// same Setting subscribes twice.
		/// </summary>
		public void InitGrid(Setting setting)
		{
			setting.RefreshNotification += new EventHandler(OnRefreshNotification);
			setting.Translate();
			propertyGrid.SelectedObject = setting;
			RefreshGrid();
		}

		public void CollapseAllItems()
		{
			propertyGrid.CollapseAllGridItems();
		}

		public override void OnTranslate( object paramSender, EventArgs paramEvent ) {
			base.OnTranslate( paramSender, paramEvent );
			Translate();
		}

		public void Translate()
		{
			if (strRes != "" && strKey != "")
				this.Text = Setting.GetText(resAssembly, strRes, strKey);
			if (propertyGrid.SelectedObject is Setting)
				((Setting)propertyGrid.SelectedObject).Translate();
		}

		public void RefreshGrid()
		{
            LVThreadSafe.Refresh( propertyGrid ); 
		}

		/// <summary>
		/// Cancelling the close keeps the form and its grid alive so the panel can be shown again
		/// later.
		/// </summary>
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			this.Hide();
			e.Cancel = true;
		}

        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            int nDelta = 0;
            int x = 0;
            int y = 0;
            bool bFine = false;


            if (!IsDisposed)
            {
                if (propertyGrid.SelectedObject == null)
                    return;
                if (propertyGrid.SelectedGridItem.PropertyDescriptor != null)
                {
                    if (typeof(Setting).IsInstanceOfType(propertyGrid.SelectedObject))
                    {
                        SettingModifier settingModifier
                            = ((Setting)propertyGrid.SelectedObject)[propertyGrid.SelectedGridItem.PropertyDescriptor.Name];
                        if (settingModifier.TypeConverter.GetInterface("IStepConverter") != null)
                        {
                            // Delta is divided by one wheel notch (120) and truncated: 240 gives 2
                            // steps, -120 gives -1, and a partial 60 gives 0.
                            nDelta = (int)(e.Delta / 120f);
                            x = e.X;
                            y = e.Y;

                            if (!settingModifier.ReadOnly)
                            {
                                // Only Control held on its own requests a fine step; Control
                                // combined with Shift does not match.
                                bFine = (ModifierKeys == Keys.Control);
                                ((IStepConverter)settingModifier.Converter).MouseWheel(nDelta, x, y, bFine, settingModifier);
                                RefreshGrid();
                            }
                        }
                    }
                }
            }
        }

        private void OnRefreshNotification(object sender, EventArgs e)
        {
            RefreshGrid();
        }



		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.propertyGrid.Location = new System.Drawing.Point(1, 1);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid.Size = new System.Drawing.Size(317, 297);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.HelpVisible = false;
			// 
			// TallaRelNewSettingsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(319, 299);
			this.Controls.Add(this.propertyGrid);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TallaRelNewSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			this.ResumeLayout(false);
		}
	}
}
