// Stand-in for the maker's framework library (RaltaLia.Localization, RaltaLia.Windows.Forms):
// run-time translation. A container (form or panel implementing ITranslatableContainer) registers
// its LVLanguagePropertyProvider in LVLanguage.LanguagePropertyProviderHashtable; the provider
// maps targets (controls, tool strip items, menu items) to resource keys, which are looked up in
// the container's GetRessMgr(). The texts are applied when the container is registered and on
// every LVLanguage.SetLanguage (also reached through LVModuleForm.SetLanguage), which then calls
// OnTranslate of the module forms and of every LVContent panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Windows.Forms
{
	public interface ITranslatableContainer
	{
		ResourceManager GetRessMgr();
	}

	/// <summary>Maps objects to translation resource keys.</summary>
	public class LVLanguagePropertyProvider : Component
	{
		internal readonly Dictionary<object, string> Ids = new Dictionary<object, string>();

		public LVLanguagePropertyProvider(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public void SetTranslationID(object target, string id)
		{
			Ids[target] = id;
		}
	}
}

namespace RaltaLia.Localization
{
	public static class LVLanguage
	{
		private static readonly Hashtable providers = new ProviderTable();
		private static readonly Dictionary<Assembly, ResourceManager> managers = new Dictionary<Assembly, ResourceManager>();
		internal static readonly List<LVContent> Contents = new List<LVContent>();

		/// <summary>Container → its LVLanguagePropertyProvider (may be null).</summary>
		public static Hashtable LanguagePropertyProviderHashtable
		{
			get { return providers; }
		}

		public static void InitializeResourceManager()
		{
			// Nothing to prepare: managers are created on demand by GetTranslateResManager.
		}

		/// <summary>The ResourceManager of the translation resource embedded in the assembly, or null.</summary>
		public static ResourceManager GetTranslateResManager(Assembly a)
		{
			lock (managers)
			{
				ResourceManager rm;
				if (!managers.TryGetValue(a, out rm))
				{
					foreach (string name in a.GetManifestResourceNames())
						if (name.EndsWith("Resources.Translation.Strings.resources", StringComparison.Ordinal))
						{
							rm = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), a);
							break;
						}
					managers[a] = rm;
				}
				return rm;
			}
		}

		/// <summary>
		/// Sets the UI culture of the current thread and the default of every thread (a culture set
		/// only inside a Control.Invoke is undone when the call returns), and re-translates every container.
		/// </summary>
		public static void SetLanguage(string language)
		{
			try
			{
				Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(language);
			}
			catch (ArgumentException)
			{
			}
			ArrayList keys = new ArrayList(providers.Keys);
			foreach (object container in keys)
				Translate(container, providers[container] as LVLanguagePropertyProvider);
			List<object> done = new List<object>();
			foreach (object container in keys)
				if (CallOnTranslate(container))
					done.Add(container);
			foreach (LVContent content in Contents.ToArray())
				if (!done.Contains(content))
					CallOnTranslate(content);
		}

		private static bool CallOnTranslate(object container)
		{
			if (container is Control && ((Control)container).IsDisposed)
				return false;
			if (container is LVModuleForm)
				((LVModuleForm)container).OnTranslate(container, EventArgs.Empty);
			else if (container is LVContent)
				((LVContent)container).OnTranslate(container, EventArgs.Empty);
			else
				return false;
			return true;
		}

		/// <summary>Applies the texts of the provider's targets from the container's resources.</summary>
		private static void Translate(object container, LVLanguagePropertyProvider provider)
		{
			ITranslatableContainer tc = container as ITranslatableContainer;
			if (provider == null || tc == null || (container is Control && ((Control)container).IsDisposed))
				return;
			ResourceManager rm = tc.GetRessMgr();
			if (rm == null)
				return;
			foreach (KeyValuePair<object, string> pair in new List<KeyValuePair<object, string>>(provider.Ids))
			{
				string text = null;
				try
				{
					text = rm.GetString(pair.Value);
				}
				catch (MissingManifestResourceException)
				{
				}
				if (text != null)
					SetText(pair.Key, text);
			}
		}

		private static void SetText(object target, string text)
		{
			if (target is DockContent)
			{
				DockContent dc = (DockContent)target;
				LVThreadSafe.SetProperty(dc, "TabText", text);
				LVThreadSafe.SetText(dc, text);
			}
			else if (target is Control)
				LVThreadSafe.SetText((Control)target, text);
			else if (target is ToolStripItem)
				LVThreadSafe.SetProperty(target, "Text", text);
			else if (target is MenuItem)
				((MenuItem)target).Text = text;
		}

		/// <summary>Translates a container's targets as soon as it is registered.</summary>
		private class ProviderTable : Hashtable
		{
			public override void Add(object key, object value)
			{
				base.Add(key, value);
				Translate(key, value as LVLanguagePropertyProvider);
			}
		}
	}
}
