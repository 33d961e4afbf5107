// Stand-in for the settings library (RaltaLia.Settings): the attributes a Setting subclass puts on its
// properties and enum members (translation keys, numeric validation range and format, wheel steps).
using System;

namespace RaltaLia.Settings
{
	/// <summary>Resource keys of a setting (category, name, description) or of an enum member.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
	public class TranslationAttribute : Attribute
	{
		/// <summary>On enum members: the member's display text.</summary>
		public TranslationAttribute(string resources, string key)
		{
			Resources = resources;
			Key = key;
		}

		/// <summary>On setting properties. Categories with a higher order are shown first.</summary>
		public TranslationAttribute(string resources, int categoryOrder, string categoryKey, string nameKey, string descriptionKey)
		{
			Resources = resources;
			CategoryOrder = categoryOrder;
			CategoryKey = categoryKey;
			Key = nameKey;
			DescriptionKey = descriptionKey;
		}

		/// <summary>Base name of the .resources, e.g. "Company.App.Resources.Strings".</summary>
		public string Resources { get; private set; }
		/// <summary>The enum member's key, or the setting's name key.</summary>
		public string Key { get; private set; }
		public int CategoryOrder { get; private set; }
		public string CategoryKey { get; private set; }
		public string DescriptionKey { get; private set; }
	}

	/// <summary>Allowed range and display format of a numeric setting.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ValidationAttribute : Attribute
	{
		public ValidationAttribute(Type type, float min, float max, string format, bool flag)
		{
			Type = type;
			Min = min;
			Max = max;
			Format = format;
			Flag = flag;
		}

		public Type Type { get; private set; }
		public float Min { get; private set; }
		public float Max { get; private set; }
		public string Format { get; private set; }
		/// <summary>Last constructor argument; its meaning is not visible from the callers, so it is only kept.</summary>
		public bool Flag { get; private set; }
	}

	/// <summary>Mouse-wheel step of a numeric setting: coarse, and fine (with Ctrl).</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class StepAttribute : Attribute
	{
		public StepAttribute(float coarse, float fine)
		{
			Coarse = coarse;
			Fine = fine;
		}

		public float Coarse { get; private set; }
		public float Fine { get; private set; }
	}
}
