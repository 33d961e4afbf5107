// Stand-in for the maker's framework library (RaltaLia.Windows.Forms): a property bag to show in a
// PropertyGrid (as SelectedObject). It describes itself (ICustomTypeDescriptor) as a list of
// property specs whose values are read and written through callbacks.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RaltaLia.Windows.Forms
{
	public class PropertyBag : ICustomTypeDescriptor
	{
		private readonly List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

		internal void Add(string name, string displayName, string category, string description, Type type,
			Func<object> getter, Action<object> setter)
		{
			properties.Add(new SpecDescriptor(name, displayName, category, description, type, getter, setter));
		}

		private class SpecDescriptor : PropertyDescriptor
		{
			private readonly string displayName, category, description;
			private readonly Type type;
			private readonly Func<object> getter;
			private readonly Action<object> setter;

			public SpecDescriptor(string name, string displayName, string category, string description, Type type,
				Func<object> getter, Action<object> setter) : base(name, null)
			{
				this.displayName = displayName;
				this.category = category;
				this.description = description;
				this.type = type;
				this.getter = getter;
				this.setter = setter;
			}

			public override string DisplayName { get { return displayName; } }
			public override string Category { get { return category; } }
			public override string Description { get { return description; } }
			public override Type ComponentType { get { return typeof(PropertyBag); } }
			public override bool IsReadOnly { get { return setter == null; } }
			public override Type PropertyType { get { return type; } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return false; }
			public override object GetValue(object component) { return getter(); }

			public override void SetValue(object component, object value)
			{
				setter(value);
				OnValueChanged(component, EventArgs.Empty);
			}
		}

		#region ICustomTypeDescriptor
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return new PropertyDescriptorCollection(properties.ToArray());
		}

		public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		public PropertyDescriptor GetDefaultProperty() { return null; }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
		#endregion
	}
}
