// Stand-in for the maker's framework library (RaltaLia.Windows.Forms): the module's main form
// base class, its menu that reports clicks and pop-ups with the clicked item's id, and the
// component that gives menu items their ids.
// Wiring: LVModuleMenu.EnableItemEvents hooks every item's Click and Popup; a click raises
// ItemClick, to which LVModuleForm.Initialize subscribes OnMenuItemClick; a pop-up raises
// ItemPopup, to which the form subscribes OnMenuPopUp itself. Shortcut keys are handled by
// MainMenu because the menu is the form's Menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Localization;

namespace RaltaLia.Windows.Forms
{
	public class LVModuleForm : Form
	{
		protected HelpProvider mHelpProvider = new HelpProvider();
		private LVModuleMenu wiredMenu;

		public string HelpFileName { get; set; }

		public string HelpKeyword
		{
			get { return mHelpProvider.GetHelpKeyword(this); }
			set { mHelpProvider.SetHelpKeyword(this, value); }
		}

		public string HelpNamespace
		{
			get { return mHelpProvider.HelpNamespace; }
			set { mHelpProvider.HelpNamespace = value; }
		}

		public HelpNavigator HelpNavigator
		{
			get { return mHelpProvider.GetHelpNavigator(this); }
			set { mHelpProvider.SetHelpNavigator(this, value); }
		}

		/// <summary>Routes the clicks of the form's LVModuleMenu to OnMenuItemClick (once).</summary>
		protected virtual void Initialize()
		{
			LVModuleMenu menu = Menu as LVModuleMenu;
			if (menu == null || menu == wiredMenu)
				return;
			if (wiredMenu != null)
				wiredMenu.ItemClick -= OnMenuItemClick;
			menu.ItemClick += OnMenuItemClick;
			wiredMenu = menu;
		}

		/// <summary>e is an LVModuleMenuEventArgs.</summary>
		protected virtual void OnMenuItemClick(object sender, EventArgs e)
		{
		}

		/// <summary>e is an LVModuleMenuEventArgs.</summary>
		protected virtual void OnMenuPopUp(object sender, EventArgs e)
		{
		}

		/// <summary>Called by LVLanguage after the registered texts have been translated.</summary>
		public virtual void OnTranslate(object sender, EventArgs e)
		{
		}

		/// <summary>Switches the UI language and re-translates every registered container.</summary>
		public virtual void SetLanguage(string language)
		{
			LVLanguage.SetLanguage(language);
		}
	}

	public class LVModuleMenuEventArgs : EventArgs
	{
		public LVModuleMenuEventArgs(string id, MenuItem item)
		{
			Id = id;
			Item = item;
		}

		public string Id { get; private set; }
		public MenuItem Item { get; private set; }
	}

	public class LVModuleMenu : MainMenu
	{
		public LVIdPropertyProvider IdProvider { get; set; }

		/// <summary>Raised with an LVModuleMenuEventArgs when a command item (no sub-items) is clicked.</summary>
		public event EventHandler ItemClick;

		/// <summary>Raised with an LVModuleMenuEventArgs when an item's sub-menu pops up.</summary>
		public event EventHandler ItemPopup;

		/// <summary>Hooks Click and Popup of every item currently in the menu tree.</summary>
		public void EnableItemEvents()
		{
			Hook(MenuItems);
		}

		private void Hook(Menu.MenuItemCollection items)
		{
			foreach (MenuItem item in items)
			{
				item.Click -= OnItemClick;
				item.Click += OnItemClick;
				item.Popup -= OnItemPopup;
				item.Popup += OnItemPopup;
				Hook(item.MenuItems);
			}
		}

		private LVModuleMenuEventArgs Args(object sender)
		{
			MenuItem item = (MenuItem)sender;
			return new LVModuleMenuEventArgs(IdProvider != null ? IdProvider.GetId(item) : null, item);
		}

		private void OnItemClick(object sender, EventArgs e)
		{
			if (ItemClick != null && ((MenuItem)sender).MenuItems.Count == 0)
				ItemClick(this, Args(sender));
		}

		private void OnItemPopup(object sender, EventArgs e)
		{
			if (ItemPopup != null)
				ItemPopup(this, Args(sender));
		}
	}

	/// <summary>Gives objects (menu items, tool strip items, controls) a string id.</summary>
	public class LVIdPropertyProvider : Component
	{
		private readonly Dictionary<object, string> ids = new Dictionary<object, string>();

		public LVIdPropertyProvider(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public void SetId(object target, string id)
		{
			ids[target] = id;
		}

		public string GetId(object target)
		{
			string id;
			return target != null && ids.TryGetValue(target, out id) ? id : null;
		}
	}
}
