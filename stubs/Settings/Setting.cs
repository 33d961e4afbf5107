// Stand-in for the settings library (RaltaLia.Settings): Setting, the base of a settings object whose
// public properties are the settings; it hands out one SettingModifier per property and describes
// itself to a PropertyGrid (translated names and categories, run-time ReadOnly/Visible, writes that
// go through SettingModifier.Value so the change events fire).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace RaltaLia.Settings
{
	public class Setting : ICustomTypeDescriptor
	{
		static readonly Dictionary<string, ResourceManager> managers = new Dictionary<string, ResourceManager>();
		readonly Dictionary<string, SettingModifier> modifiers = new Dictionary<string, SettingModifier>();
		readonly List<SettingModifier> ordered = new List<SettingModifier>();
		bool translated;

		public Setting()
		{
			foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (p.GetIndexParameters().Length > 0 || !p.CanRead || p.DeclaringType == typeof(Setting)
					|| modifiers.ContainsKey(p.Name))
					continue;
				var m = new SettingModifier(this, p);
				modifiers.Add(p.Name, m);
				ordered.Add(m);
			}
		}

		/// <summary>Raised by Translate() so that views showing the settings redraw.</summary>
		public event EventHandler RefreshNotification;

		/// <summary>The handle on the setting held by the property of that name.</summary>
		public SettingModifier this[string propertyName]
		{
			get
			{
				SettingModifier m;
				if (propertyName == null || !modifiers.TryGetValue(propertyName, out m))
					throw new ArgumentException(string.Format("{0} has no setting named '{1}'.", GetType().Name, propertyName), "propertyName");
				return m;
			}
		}

		/// <summary>Writes one setting out; the base does nothing.</summary>
		public virtual void WriteSetting(string name) { }

		/// <summary>Re-reads the settings' texts for the current UI culture and raises RefreshNotification.</summary>
		public void Translate()
		{
			foreach (SettingModifier m in ordered)
				m.Translate();
			translated = true;
			RefreshNotification?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The text of key in the resources named resources (base name) of assembly a, for the current
		/// UI culture; the key itself when the resources or the key are missing.
		/// </summary>
		public static string GetText(Assembly a, string resources, string key)
		{
			if (string.IsNullOrEmpty(key)) return "";
			if (a == null || string.IsNullOrEmpty(resources)) return key;
			try
			{
				ResourceManager rm;
				lock (managers)
				{
					string id = a.FullName + "|" + resources;
					if (!managers.TryGetValue(id, out rm))
						managers[id] = rm = new ResourceManager(resources, a);
				}
				return rm.GetString(key) ?? key;
			}
			catch (MissingManifestResourceException)
			{
				return key;
			}
		}

		/// <summary>The setting a property grid context refers to, or null.</summary>
		internal static SettingModifier FindModifier(ITypeDescriptorContext context)
		{
			if (context == null || context.PropertyDescriptor == null) return null;
			var s = context.Instance as Setting;
			SettingModifier m = null;
			if (s != null) s.modifiers.TryGetValue(context.PropertyDescriptor.Name, out m);
			return m;
		}

		#region ICustomTypeDescriptor
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			if (!translated) Translate();
			var list = new List<PropertyDescriptor>();
			foreach (SettingModifier m in ordered)
				if (m.Visible && m.Translation != null)
					list.Add(new SettingPropertyDescriptor(m));
			return new PropertyDescriptorCollection(list.ToArray());
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return ((ICustomTypeDescriptor)this).GetProperties(null);
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }
		AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
		object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		#endregion

		/// <summary>
		/// One setting as the property grid sees it: translated texts, run-time read-only state, the
		/// setting's converter, and values read and written through SettingModifier.Value.
		/// </summary>
		class SettingPropertyDescriptor : PropertyDescriptor
		{
			readonly SettingModifier m;

			public SettingPropertyDescriptor(SettingModifier m) : base(m.Name, BuildAttributes(m)) { this.m = m; }

			static Attribute[] BuildAttributes(SettingModifier m)
			{
				var list = new List<Attribute>();
				foreach (Attribute a in Attribute.GetCustomAttributes(m.Property))
					if (!(a is BrowsableAttribute || a is ReadOnlyAttribute || a is CategoryAttribute
						|| a is DisplayNameAttribute || a is DescriptionAttribute || a is TypeConverterAttribute))
						list.Add(a);
				// After an edit the grid re-reads the settings, whose visibility, read-only state and
				// allowed values may have been changed by the change handlers.
				list.Add(RefreshPropertiesAttribute.All);
				list.Add(new ReadOnlyAttribute(m.ReadOnly));
				return list.ToArray();
			}

			public override string DisplayName { get { return m.DisplayText ?? m.Name; } }
			public override string Category { get { return m.CategoryText ?? ""; } }
			public override string Description { get { return m.DescriptionText ?? ""; } }
			public override bool IsReadOnly { get { return m.ReadOnly; } }
			public override TypeConverter Converter { get { return (TypeConverter)m.Converter; } }
			public override Type ComponentType { get { return m.Owner.GetType(); } }
			public override Type PropertyType { get { return m.Property.PropertyType; } }
			public override object GetValue(object component) { return m.Value; }

			public override void SetValue(object component, object value)
			{
				m.Value = value;
				OnValueChanged(m.Owner, EventArgs.Empty);
			}

			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }

			public override bool ShouldSerializeValue(object component)
			{
				return m.DefaultValue == null || !Equals(m.DefaultValue.Value, m.Value);
			}
		}
	}
}
