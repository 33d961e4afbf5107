// Stand-in for the maker's framework library (RaltaLia.Windows.Forms): setting texts and
// properties of controls from any thread. Each call runs on the target control's UI thread
// (Control.Invoke when InvokeRequired; a ToolStripItem uses its owner). The res-key versions read
// the text(s) by key from a ResX strongly-typed resource class (its static ResourceManager
// property, read by reflection); a missing key yields the key itself.
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace RaltaLia.Windows.Forms
{
	public static class LVThreadSafe
	{
		public static void SetText(Control c, string text)
		{
			Run(c, () => c.Text = text);
		}

		/// <summary>Sets the (public or non-public) writable instance property by name.</summary>
		public static void SetProperty(object target, string property, object value)
		{
			Run(target, () =>
			{
				for (Type t = target.GetType(); t != null; t = t.BaseType)
				{
					PropertyInfo p = t.GetProperty(property, BindingFlags.Instance | BindingFlags.Public
						| BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
					if (p != null && p.CanWrite)
					{
						p.SetValue(target, value, null);
						return;
					}
				}
				throw new ArgumentException("No writable property " + property + " on " + target.GetType());
			});
		}

		/// <summary>Sets the property to the text of key, formatted with args when args != null.</summary>
		public static void SetPropertyFromResKey(object target, Type resources, string key, string property, object[] args)
		{
			SetProperty(target, property, Format(GetString(resources, key), args));
		}

		/// <summary>
		/// Sets the property to the concatenation, index by index, of the text of keys[i] followed by
		/// the literal names[i] (either array may be the shorter one), formatted with args when
		/// args != null. E.g. keys {"LKEY_75"}, names {"", " V"} gives "Channel 1 V".
		/// </summary>
		public static void SetPropertyFromResKey(object target, Type resources, string[] keys, string[] names, string property, object[] args)
		{
			keys = keys ?? new string[0];
			names = names ?? new string[0];
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < Math.Max(keys.Length, names.Length); i++)
			{
				if (i < keys.Length && !string.IsNullOrEmpty(keys[i]))
					sb.Append(GetString(resources, keys[i]));
				if (i < names.Length)
					sb.Append(names[i]);
			}
			SetProperty(target, property, Format(sb.ToString(), args));
		}

		public static void Refresh(Control c)
		{
			Run(c, c.Refresh);
		}

		private static string Format(string text, object[] args)
		{
			return args != null ? string.Format(text, args) : text;
		}

		private static string GetString(Type resources, string key)
		{
			const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
			PropertyInfo rmProperty = resources.GetProperty("ResourceManager", flags);
			PropertyInfo cultureProperty = resources.GetProperty("Culture", flags);
			ResourceManager rm = rmProperty != null ? rmProperty.GetValue(null, null) as ResourceManager : null;
			CultureInfo culture = cultureProperty != null ? cultureProperty.GetValue(null, null) as CultureInfo : null;
			string text = null;
			try
			{
				if (rm != null)
					text = rm.GetString(key, culture);
			}
			catch (MissingManifestResourceException)
			{
			}
			return text ?? key;
		}

		private static void Run(object target, Action action)
		{
			Control c = target as Control;
			if (c == null && target is ToolStripItem)
				c = ((ToolStripItem)target).Owner;
			if (c != null && !c.IsDisposed && c.InvokeRequired)
				c.Invoke(action);
			else
				action();
		}
	}
}
