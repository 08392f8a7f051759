using System;
using System.ComponentModel;
using System.Xml;
using ExtendedInterface.Windows.Forms;
using LogotypeLib;

namespace MELVETROTitleCommon.TitleProperties
{
	/// <summary>
	/// One property of a region's component. Its value is read from and written to the component;
	/// in a file it is an element named after the property with the value in its value attribute.
	/// </summary>
	public class TitlePropertySpec : PropertySpec
	{
		public const string strValueXMLAttr = "value";

		protected readonly TitleRegionBase _region;
		private readonly int _id;
		private readonly bool _readOnly;

		protected TitlePropertySpec(TitleRegionBase region, MELVETROPropertyInfo info, Type type)
			: base(info.name, type, info.category, info.description)
		{
			_region = region;
			_id = info.id;
			_readOnly = info.readOnly != 0;
			if (_readOnly)
				Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
		}

		/// <summary>
		/// A file-name property gets a TitlePropertySpecFileName; any other takes the type of the
		/// component's current value (string when it has none).
		/// </summary>
		public static TitlePropertySpec Create(TitleRegionBase region, MELVETROPropertyInfo info)
		{
			if (info.fileName != 0)
				return new TitlePropertySpecFileName(region, info);
			object value = region.Design.GetPropertyValue(info.id);
			return new TitlePropertySpec(region, info, value != null ? value.GetType() : typeof(string));
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
		}

		public virtual object Value
		{
			get { return _region.Design.GetPropertyValue(_id); }
			set { _region.Design.SetPropertyValue(_id, value); }
		}

		/// <summary>
		/// A task file (saveTaskOnly) holds only the task property, the one named
		/// TitleRegionBase.strTaskNode.
		/// </summary>
		public virtual void Serialize(XmlWriter writer, bool saveTaskOnly)
		{
			if (saveTaskOnly && Name != TitleRegionBase.strTaskNode)
				return;
			writer.WriteStartElement(XmlConvert.EncodeName(Name));
			writer.WriteAttributeString(strValueXMLAttr, ValueToText(Value));
			writer.WriteEndElement();
		}

		/// <summary>Reads the value attribute of the element the reader stands on.</summary>
		public virtual void Deserialize(XmlReader reader)
		{
			Value = TextToValue(reader[strValueXMLAttr]);
		}

		protected virtual string ValueToText(object value)
		{
			if (value == null)
				return string.Empty;
			return TypeDescriptor.GetConverter(Type).ConvertToInvariantString(value);
		}

		protected virtual object TextToValue(string text)
		{
			if (text == null)
				text = string.Empty;
			return TypeDescriptor.GetConverter(Type).ConvertFromInvariantString(text);
		}
	}
}
