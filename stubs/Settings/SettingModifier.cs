// Stand-in for the settings library (RaltaLia.Settings): SettingModifier, the handle on one property of
// a Setting (value through reflection, change event, run-time ReadOnly/Visible, allowed values and
// range, converter, translated texts), with its event arguments and delegate.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace RaltaLia.Settings
{
	public delegate void SettingsHandler(object sender, SettingEventArgs e);

	public class SettingEventArgs : EventArgs
	{
		public SettingEventArgs(SettingModifier setting) { Setting = setting; }
		public SettingModifier Setting { get; private set; }
	}

	public class SettingModifier
	{
		readonly Setting owner;
		readonly PropertyInfo property;

		internal SettingModifier(Setting owner, PropertyInfo property)
		{
			this.owner = owner;
			this.property = property;
			Translation = (TranslationAttribute)Attribute.GetCustomAttribute(property, typeof(TranslationAttribute));
			Validation = (ValidationAttribute)Attribute.GetCustomAttribute(property, typeof(ValidationAttribute));
			Step = (StepAttribute)Attribute.GetCustomAttribute(property, typeof(StepAttribute));
			DefaultValue = (DefaultValueAttribute)Attribute.GetCustomAttribute(property, typeof(DefaultValueAttribute));
			var ro = (ReadOnlyAttribute)Attribute.GetCustomAttribute(property, typeof(ReadOnlyAttribute));
			ReadOnly = ro != null ? ro.IsReadOnly : !property.CanWrite;
			var br = (BrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(BrowsableAttribute));
			Visible = br == null || br.Browsable;

			Type t = property.PropertyType;
			if (t.IsEnum)
			{
				foreach (object o in Enum.GetValues(t))
				{
					long n = Convert.ToInt64(o, CultureInfo.InvariantCulture);
					if (Bottom == null || n < Convert.ToInt64(Bottom, CultureInfo.InvariantCulture)) Bottom = o;
					if (Up == null || n > Convert.ToInt64(Up, CultureInfo.InvariantCulture)) Up = o;
				}
			}
			else if (Validation != null)
			{
				Bottom = Coerce(Validation.Min);
				Up = Coerce(Validation.Max);
			}

			var tc = (TypeConverterAttribute)Attribute.GetCustomAttribute(property, typeof(TypeConverterAttribute));
			Type ct = tc != null ? Type.GetType(tc.ConverterTypeName) : null;
			TypeConverter conv;
			if (ct != null && typeof(TypeConverter).IsAssignableFrom(ct))
				conv = ct.GetConstructor(new[] { typeof(Type) }) != null
					? (TypeConverter)Activator.CreateInstance(ct, t)
					: (TypeConverter)Activator.CreateInstance(ct);
			else
				conv = TypeDescriptor.GetConverter(t);
			var sc = conv as ISettingConverter;
			if (sc != null) sc.Modifier = this;
			Converter = conv;
			TypeConverter = conv.GetType();
		}

		/// <summary>Raised (sender = the Setting) after Value has changed to a different value.</summary>
		public event SettingsHandler SettingsChanged;

		/// <summary>The property's name.</summary>
		public string Name { get { return property.Name; } }
		/// <summary>The property's name (same as Name).</summary>
		public string PropertyName { get { return property.Name; } }

		/// <summary>
		/// The property's value. A value of another enum type, an integer or a string is converted to
		/// the property's type. Setting an equal value does nothing; a number outside [Bottom, Up]
		/// throws ArgumentException.
		/// </summary>
		public object Value
		{
			get { return property.GetValue(owner, null); }
			set
			{
				object v;
				try { v = Coerce(value); }
				catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
				{
					throw new ArgumentException(string.Format("{0}: cannot convert '{1}' to {2}.", Name, value, property.PropertyType.Name), e);
				}
				if (!property.PropertyType.IsEnum && v != null && Bottom != null && Up != null)
				{
					double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
					double lo = Convert.ToDouble(Bottom, CultureInfo.InvariantCulture), hi = Convert.ToDouble(Up, CultureInfo.InvariantCulture);
					if (d < lo || d > hi)
						throw new ArgumentException(string.Format("{0}: {1} is outside the allowed range {2} to {3}.", Name, v, Bottom, Up));
				}
				if (Equals(property.GetValue(owner, null), v))
					return;
				property.SetValue(owner, v, null);
				SettingsChanged?.Invoke(owner, new SettingEventArgs(this));
			}
		}

		/// <summary>
		/// Enum values the grid offers (any collection of values convertible to the property's type);
		/// null offers every value. The grid offers only those also inside [Bottom, Up].
		/// </summary>
		public object AllowedEnumValues { get; set; }

		/// <summary>
		/// Lowest allowed value, inclusive. Enum properties: an enum value (the list the grid offers
		/// is limited to Bottom..Up by numeric value; starts as the lowest member). Numeric
		/// properties: the lowest value Value accepts (starts as [Validation] Min, else null = none).
		/// </summary>
		public object Bottom { get; set; }

		/// <summary>Highest allowed value, inclusive; see Bottom.</summary>
		public object Up { get; set; }

		/// <summary>Run-time read-only flag for the property grid (code can still set Value).</summary>
		public bool ReadOnly { get; set; }

		/// <summary>Run-time flag: whether the property grid shows the setting.</summary>
		public bool Visible { get; set; }

		/// <summary>Type of the converter ([TypeConverter] on the property, or the type's default one).</summary>
		public Type TypeConverter { get; private set; }

		/// <summary>The converter instance (a System.ComponentModel.TypeConverter).</summary>
		public object Converter { get; private set; }

		internal Setting Owner { get { return owner; } }
		internal PropertyInfo Property { get { return property; } }
		internal TranslationAttribute Translation { get; private set; }
		internal ValidationAttribute Validation { get; private set; }
		internal StepAttribute Step { get; private set; }
		internal DefaultValueAttribute DefaultValue { get; private set; }
		internal string DisplayText { get; private set; }
		internal string CategoryText { get; private set; }
		internal string DescriptionText { get; private set; }

		static readonly char OrderChar = Type.GetType("Mono.Runtime") != null ? '\u200B' : '\t';

		/// <summary>Re-reads name, category and description for the current UI culture.</summary>
		internal void Translate()
		{
			TranslationAttribute tr = Translation;
			Assembly a = property.DeclaringType.Assembly;
			if (tr == null)
			{
				DisplayText = Name;
				CategoryText = "";
				DescriptionText = "";
				return;
			}
			DisplayText = string.IsNullOrEmpty(tr.Key) ? Name : Setting.GetText(a, tr.Resources, tr.Key);
			// The grid sorts categories by name, so categoryOrder invisible leading characters put higher
			// orders first: tabs for .NET's grid; Mono's grid draws tabs but not zero-width spaces, which
			// its culture-aware comparison does count.
			string cat = string.IsNullOrEmpty(tr.CategoryKey) ? "" : Setting.GetText(a, tr.Resources, tr.CategoryKey);
			CategoryText = new string(OrderChar, Math.Max(0, tr.CategoryOrder)) + cat;
			DescriptionText = string.IsNullOrEmpty(tr.DescriptionKey) ? "" : Setting.GetText(a, tr.Resources, tr.DescriptionKey);
		}

		/// <summary>Converts value to the property's type (enums from other enums, integers or names).</summary>
		internal object Coerce(object value)
		{
			Type t = property.PropertyType;
			if (value == null || t.IsInstanceOfType(value))
				return value;
			if (t.IsEnum)
			{
				string s = value as string;
				if (s != null)
					return Enum.Parse(t, s.Trim());
				return Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
			}
			if (value is Enum)
				value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
		}

		/// <summary>The values the property grid offers for an enum property.</summary>
		internal object[] StandardValues()
		{
			Type t = property.PropertyType;
			IEnumerable src = AllowedEnumValues as IEnumerable ?? Enum.GetValues(t);
			var list = new ArrayList();
			long lo = Bottom != null ? Convert.ToInt64(Bottom, CultureInfo.InvariantCulture) : long.MinValue;
			long hi = Up != null ? Convert.ToInt64(Up, CultureInfo.InvariantCulture) : long.MaxValue;
			foreach (object o in src)
			{
				object v = Coerce(o);
				long n = Convert.ToInt64(v, CultureInfo.InvariantCulture);
				if (n >= lo && n <= hi && !list.Contains(v))
					list.Add(v);
			}
			return list.ToArray();
		}
	}
}
