// Stand-in for the settings library (RaltaLia.Settings): the property-grid converters of settings
// (translated enum lists limited to the allowed values, formatted floats stepped by the mouse wheel).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace RaltaLia.Settings
{
	/// <summary>A converter whose setting can be stepped with the mouse wheel.</summary>
	public interface IStepConverter
	{
		void MouseWheel(int delta, int x, int y, bool fine, SettingModifier setting);
	}

	/// <summary>Lets a SettingModifier tell the converter it created which setting it serves.</summary>
	internal interface ISettingConverter
	{
		SettingModifier Modifier { set; }
	}

	/// <summary>
	/// Enum setting: shows each member's translated text ([Translation] on the member) and offers only
	/// the setting's allowed values (AllowedEnumValues within Bottom..Up).
	/// </summary>
	public class EnumerationConverter : TypeConverter, ISettingConverter
	{
		readonly Type enumType;
		SettingModifier modifier;

		public EnumerationConverter(Type type) { enumType = type; }

		SettingModifier ISettingConverter.Modifier { set { modifier = value; } }

		SettingModifier Find(ITypeDescriptorContext context)
		{
			return Setting.FindModifier(context) ?? modifier;
		}

		Type EnumType(ITypeDescriptorContext context)
		{
			SettingModifier m = Find(context);
			if (m != null) return m.Property.PropertyType;
			if (enumType != null) return enumType;
			return context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.PropertyType : null;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			SettingModifier m = Find(context);
			if (m != null) return new StandardValuesCollection(m.StandardValues());
			Type t = EnumType(context);
			if (t == null) return new StandardValuesCollection(new object[0]);
			var list = new System.Collections.ArrayList();
			foreach (object v in Enum.GetValues(t))
				if (!list.Contains(v)) list.Add(v);
			return new StandardValuesCollection(list);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			Type t = EnumType(context);
			if (destinationType == typeof(string) && value != null && t != null && t.IsEnum)
			{
				object v = value.GetType() == t ? value : Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture));
				return MemberText(t, v);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			Type t = EnumType(context);
			if (s == null || t == null || !t.IsEnum)
				return base.ConvertFrom(context, culture, value);
			s = s.Trim();
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
				if (f.Name == s || MemberText(t, f.GetValue(null)) == s)
					return f.GetValue(null);
			throw new FormatException(string.Format("'{0}' is not a value of {1}.", s, t.Name));
		}

		/// <summary>
		/// Text of an enum value: the [Translation] text of a member with that value (members that alias
		/// one value share it), else the first such member's name, else the number.
		/// </summary>
		static string MemberText(Type t, object value)
		{
			FieldInfo first = null;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (!Equals(f.GetValue(null), value)) continue;
				var tr = (TranslationAttribute)Attribute.GetCustomAttribute(f, typeof(TranslationAttribute));
				if (tr != null) return Setting.GetText(t.Assembly, tr.Resources, tr.Key);
				if (first == null) first = f;
			}
			return first != null ? first.Name : value.ToString();
		}
	}

	/// <summary>
	/// Float setting: text in the [Validation] format; the mouse wheel adds the [Step] coarse or fine
	/// step, kept inside the setting's range.
	/// </summary>
	public class FloatTypeConverter : TypeConverter, IStepConverter, ISettingConverter
	{
		SettingModifier modifier;

		SettingModifier ISettingConverter.Modifier { set { modifier = value; } }

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			if (s == null)
				return base.ConvertFrom(context, culture, value);
			float v = float.Parse(s.Trim(), NumberStyles.Float, culture ?? CultureInfo.CurrentCulture);
			// Refused here too, because a grid reports conversion errors but may swallow SetValue's.
			SettingModifier m = Setting.FindModifier(context) ?? modifier;
			if (m != null && m.Bottom != null && m.Up != null
				&& (v < Convert.ToSingle(m.Bottom, CultureInfo.InvariantCulture) || v > Convert.ToSingle(m.Up, CultureInfo.InvariantCulture)))
				throw new ArgumentException(string.Format("{0} is outside the allowed range {1} to {2}.", s.Trim(), m.Bottom, m.Up));
			return v;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null && !(value is string))
			{
				SettingModifier m = Setting.FindModifier(context) ?? modifier;
				string format = m != null && m.Validation != null ? m.Validation.Format : null;
				return Convert.ToSingle(value, CultureInfo.InvariantCulture).ToString(format, culture ?? CultureInfo.CurrentCulture);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>Adds delta steps (fine or coarse, from [Step]; 1 without it) to the setting's value.</summary>
		public void MouseWheel(int delta, int x, int y, bool fine, SettingModifier setting)
		{
			StepAttribute st = setting.Step;
			float step = st == null ? 1f : (fine ? st.Fine : st.Coarse);
			float v = Convert.ToSingle(setting.Value, CultureInfo.InvariantCulture) + delta * step;
			if (setting.Bottom != null) v = Math.Max(v, Convert.ToSingle(setting.Bottom, CultureInfo.InvariantCulture));
			if (setting.Up != null) v = Math.Min(v, Convert.ToSingle(setting.Up, CultureInfo.InvariantCulture));
			setting.Value = v;
		}
	}
}
