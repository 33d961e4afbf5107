// Stand-in for the maker's framework library (RaltaLia.Windows.GuiComponents): dockable panels.
// LVContent is a DockContent that LVLanguage tells to re-translate (OnTranslate) on every language
// change; LVSettingsPanel shows an LVCommonSettings category in a property grid.
using System;
using System.Resources;
using System.Windows.Forms;
using RaltaLia.LVDacEms;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Windows.GuiComponents
{
	public class LVContent : DockContent
	{
		public LVContent()
		{
			LVLanguage.Contents.Add(this);
			Disposed += delegate { LVLanguage.Contents.Remove(this); };
		}

		/// <summary>Called by LVLanguage after a language change.</summary>
		public virtual void OnTranslate(object sender, EventArgs e)
		{
		}
	}

	public class LVSettingsPanel : LVContent
	{
		protected PropertyGrid propertyGrid;

		public LVSettingsPanel()
		{
			propertyGrid = new PropertyGrid { Name = "propertyGrid", Dock = DockStyle.Fill };
			Controls.Add(propertyGrid);
		}

		/// <summary>Builds the bag to show (a subclass fills it with ActivateSection); null shows nothing new.</summary>
		protected virtual PropertyBag InitializePropertyGrid()
		{
			return null;
		}

		/// <summary>Refills the grid each time the panel is shown, so it shows the current values.</summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && !IsDisposed)
			{
				PropertyBag bag = InitializePropertyGrid();
				if (bag != null)
					propertyGrid.SelectedObject = bag;
			}
		}

		/// <summary>
		/// Fills bag with one entry per LVSetting of settings (an LVCommonSettings) that belongs to the
		/// category of the same name, named by its translated description keys and bound to its Value
		/// (so edits raise SettingChanged), and shows the bag in the grid.
		/// </summary>
		public void ActivateSection(object settings, PropertyBag bag, LVSettingCategory category)
		{
			LVCommonSettings common = settings as LVCommonSettings;
			if (common != null && bag != null)
			{
				ResourceManager rm = LVLanguage.GetTranslateResManager(settings.GetType().Assembly);
				foreach (LVSetting setting in common.Settings)
				{
					if (category != null && !setting.InCategory(category.Name))
						continue;
					LVSetting s = setting;
					bag.Add("Setting" + s.Id, Translate(rm, s.DefaultDescriptionRes),
						category != null ? category.Name : "", Translate(rm, s.DescriptionRes),
						s.SettingType ?? typeof(object), () => s.Value, v => { s.Value = v; });
				}
			}
			propertyGrid.SelectedObject = bag;
		}

		private static string Translate(ResourceManager rm, string key)
		{
			if (rm == null || string.IsNullOrEmpty(key))
				return key;
			try
			{
				return rm.GetString(key) ?? key;
			}
			catch (MissingManifestResourceException)
			{
				return key;
			}
		}
	}
}
