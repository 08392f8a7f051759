// Stand-in for ExtendedInterface.Windows.Forms.PropertyBag of the ExtendedInterface helper library
// (not in this repository): a set of property specs that a PropertyGrid shows as properties; their
// values are read and written through the GetValue/SetValue events or an override of
// OnGetValue/OnSetValue.
using System;
using System.Collections;
using System.ComponentModel;

namespace ExtendedInterface.Windows.Forms
{
	/// <summary>One property shown by a PropertyBag.</summary>
	public class PropertySpec
	{
		private string _name;
		private Type _type;
		private string _category;
		private string _description;
		private Attribute[] _attributes = new Attribute[0];

		public PropertySpec(string name, Type type, string category, string description)
		{
			_name = name;
			_type = type;
			_category = category;
			_description = description;
		}

		public string Name
		{
			get { return _name; }
		}

		public Type Type
		{
			get { return _type; }
		}

		public string Category
		{
			get { return _category; }
		}

		public string Description
		{
			get { return _description; }
		}

		/// <summary>Further attributes of the property, such as ReadOnlyAttribute or EditorAttribute.</summary>
		public Attribute[] Attributes
		{
			get { return _attributes; }
			set { _attributes = value != null ? value : new Attribute[0]; }
		}
	}

	public class PropertySpecEventArgs : EventArgs
	{
		private PropertySpec _property;
		private object _value;

		public PropertySpecEventArgs(PropertySpec property, object value)
		{
			_property = property;
			_value = value;
		}

		public PropertySpec Property
		{
			get { return _property; }
		}

		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}

	public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);

	/// <summary>The specs of a PropertyBag, in the order they are shown.</summary>
	public class PropertySpecCollection : IEnumerable
	{
		private readonly ArrayList _items = new ArrayList();

		public int Count
		{
			get { return _items.Count; }
		}

		public PropertySpec this[int index]
		{
			get { return (PropertySpec)_items[index]; }
			set { _items[index] = value; }
		}

		public int Add(PropertySpec value)
		{
			return _items.Add(value);
		}

		public void Clear()
		{
			_items.Clear();
		}

		/// <summary>The index of the spec named name, or -1.</summary>
		public int IndexOf(string name)
		{
			for (int i = 0; i < _items.Count; i++)
			{
				if (((PropertySpec)_items[i]).Name == name)
					return i;
			}
			return -1;
		}

		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}
	}

	public class PropertyBag : ICustomTypeDescriptor
	{
		private readonly PropertySpecCollection _properties = new PropertySpecCollection();

		public PropertySpecCollection Properties
		{
			get { return _properties; }
		}

		public event PropertySpecEventHandler GetValue;
		public event PropertySpecEventHandler SetValue;

		protected virtual void OnGetValue(PropertySpecEventArgs e)
		{
			if (GetValue != null)
				GetValue(this, e);
		}

		protected virtual void OnSetValue(PropertySpecEventArgs e)
		{
			if (SetValue != null)
				SetValue(this, e);
		}

		private class PropertySpecDescriptor : PropertyDescriptor
		{
			private readonly PropertyBag _bag;
			private readonly PropertySpec _spec;

			public PropertySpecDescriptor(PropertyBag bag, PropertySpec spec, Attribute[] attributes)
				: base(spec.Name, attributes)
			{
				_bag = bag;
				_spec = spec;
			}

			public override Type ComponentType
			{
				get { return _bag.GetType(); }
			}

			public override bool IsReadOnly
			{
				get { return Attributes.Contains(ReadOnlyAttribute.Yes); }
			}

			public override Type PropertyType
			{
				get { return _spec.Type; }
			}

			public override bool CanResetValue(object component)
			{
				return false;
			}

			public override void ResetValue(object component)
			{
			}

			public override bool ShouldSerializeValue(object component)
			{
				return false;
			}

			public override object GetValue(object component)
			{
				PropertySpecEventArgs e = new PropertySpecEventArgs(_spec, null);
				_bag.OnGetValue(e);
				return e.Value;
			}

			public override void SetValue(object component, object value)
			{
				_bag.OnSetValue(new PropertySpecEventArgs(_spec, value));
				OnValueChanged(component, EventArgs.Empty);
			}
		}

		#region ICustomTypeDescriptor

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			ArrayList descriptors = new ArrayList();
			foreach (PropertySpec spec in _properties)
			{
				ArrayList attrs = new ArrayList(spec.Attributes);
				if (spec.Category != null)
					attrs.Add(new CategoryAttribute(spec.Category));
				if (spec.Description != null)
					attrs.Add(new DescriptionAttribute(spec.Description));
				descriptors.Add(new PropertySpecDescriptor(this, spec, (Attribute[])attrs.ToArray(typeof(Attribute))));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])descriptors.ToArray(typeof(PropertyDescriptor)));
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
		}

		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			return null;
		}

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			return this;
		}

		#endregion
	}
}
