// Stand-in for the maker's framework library (RaltaLia.LVDacEms, RaltaLia.Instruments): a list of
// settings (LVCommonSettings) addressed by config index, each setting (LVSetting) holding a value
// that raises SettingChanged when it changes, with its type, description resource keys and
// categories (used by LVSettingsPanel.ActivateSection). Persistence and validation are not done here.
using System;
using System.Collections;

namespace RaltaLia.LVDacEms
{
	public class LVSettingCategory
	{
		public LVSettingCategory(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public interface IValidater
	{
	}

	public class LVTypeValidater : IValidater
	{
		public LVTypeValidater(Type t)
		{
			ValidType = t;
		}

		internal Type ValidType { get; private set; }
	}

	public class LVSetting
	{
		private object value;

		public LVSetting(object value, int configIndex, string defaultDescriptionRes, string descriptionRes,
			string configKey, Type type, LVSettingCategory[] categories, object persistor, IValidater[] validaters)
		{
			this.value = value;
			Id = configIndex;
			DefaultDescriptionRes = defaultDescriptionRes;
			DescriptionRes = descriptionRes;
			SettingType = type;
			Categories = categories ?? new LVSettingCategory[0];
		}

		/// <summary>The config index given to the constructor.</summary>
		public int Id { get; private set; }

		public event EventHandler SettingChanged;

		/// <summary>dynamic, so callers read it as Color, int, enum or string without a cast.</summary>
		public dynamic Value
		{
			get { return value; }
			set
			{
				object v = value;
				if (Equals(this.value, v))
					return;
				this.value = v;
				EventHandler handler = SettingChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		internal string DefaultDescriptionRes { get; private set; }
		internal string DescriptionRes { get; private set; }
		internal Type SettingType { get; private set; }
		internal LVSettingCategory[] Categories { get; private set; }

		internal bool InCategory(string name)
		{
			foreach (LVSettingCategory c in Categories)
				if (c != null && c.Name == name)
					return true;
			return false;
		}
	}

	public class LVCommonSettings
	{
		/// <summary>The settings; each LVSetting added is subscribed to OnSettingsChanged.</summary>
		protected ArrayList mSettings;

		public LVCommonSettings()
		{
			mSettings = new SettingList(this);
		}

		/// <summary>The setting whose Id (config index) is index, or null.</summary>
		public LVSetting this[int index]
		{
			get
			{
				foreach (LVSetting s in mSettings)
					if (s.Id == index)
						return s;
				return null;
			}
		}

		protected virtual void OnSettingsChanged(object sender, EventArgs e)
		{
		}

		internal ArrayList Settings
		{
			get { return mSettings; }
		}

		private class SettingList : ArrayList
		{
			private readonly LVCommonSettings owner;

			public SettingList(LVCommonSettings owner)
			{
				this.owner = owner;
			}

			public override int Add(object item)
			{
				LVSetting s = item as LVSetting;
				if (s != null)
					s.SettingChanged += owner.OnSettingsChanged;
				return base.Add(item);
			}
		}
	}
}

namespace RaltaLia.Instruments
{
	/// <summary>The same category under the name TallaRelColorSettingsForm uses; matched by Name.</summary>
	public class LVSettingCategory : RaltaLia.LVDacEms.LVSettingCategory
	{
		public LVSettingCategory(string name) : base(name)
		{
		}
	}
}
