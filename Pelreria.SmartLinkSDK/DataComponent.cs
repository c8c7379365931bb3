/*
 * Turns an entity into XML and back by reflection, with no fixed list of members. XmlProperties
 * decides which properties take part, and both WriteXml and ReadXml use it, so the element names
 * line up. WriteXml writes byte arrays as base64, nested IXmlSerializable values inline, and
 * collections as one child element per item. Other values are written as invariant-culture text
 * through ToXmlText. ReadXml turns that text back into scalar property values. Subclasses raise
 * PropertyChanged through OnPropertyChanged, and the event's backing field is kept out of binary
 * serialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Base of the SmartLink entities. Written as XML with one element per public property, named
    /// after the C# property; a member a subclass redeclares private or protected is left out.
    /// </summary>
    [Serializable]
    public class DataComponent : IBuildableComponent, INotifyPropertyChanged, IXmlSerializable
    {
        /// <summary>
        /// State of a component against the data it was read from.
        /// </summary>
        public enum DataComponentState
        {
            Unchanged,
            New,
            Modified,
            Deleted
        }

        public DataComponent()
        {
        }

        public DataComponent(OperatorSession session)
        {
            Session = session;
        }

        public int? ID { get; set; }

        public int? PkData { get; set; }

        public DataComponentState State { get; set; }

        /// <summary>
        /// The session the component was read with; not part of its data.
        /// </summary>
        [XmlIgnore]
        public OperatorSession Session { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The handler is copied to a local first, so a subscriber that unsubscribes between
            // the null check and the call cannot leave a null delegate to invoke.
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads back the elements WriteXml writes; collections and unknown elements are skipped.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // ReadOuterXml takes in the whole element, wrapper included, and moves the reader past
            // it. Each property is then matched by name against a direct child of that element.
            XElement element = XElement.Parse(reader.ReadOuterXml());
            foreach (PropertyInfo p in XmlProperties())
            {
                XElement child = element.Element(p.Name);
                // Nullable types are unwrapped, so an int? element is parsed as int. A byte[] is
                // an IEnumerable, so it is skipped here like the other collections.
                Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (child == null || p.GetSetMethod() == null || (type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type)))
                    continue;

                object value = null;
                // A string takes the element text even when it is empty, giving "" rather than
                // null. For other types, empty text leaves the value null.
                if (type == typeof(string))
                    value = child.Value;
                else if (child.Value != "")
                {
                    // Enum names are matched without regard to case. For bool, only "true" in any
                    // case gives true, so "1" reads as false. Other types are parsed with the
                    // invariant culture, matching ToXmlText.
                    if (type.IsEnum)
                        value = Enum.Parse(type, child.Value, true);
                    else if (type == typeof(bool))
                        value = child.Value.ToUpper() == "TRUE";
                    else
                        value = Convert.ChangeType(child.Value, type, CultureInfo.InvariantCulture);
                }
                p.SetValue(this, value, null);
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (PropertyInfo p in XmlProperties())
            {
                object value = p.GetValue(this, null);
                writer.WriteStartElement(p.Name);
                if (value is byte[])
                {
                    byte[] bytes = (byte[])value;
                    writer.WriteBase64(bytes, 0, bytes.Length);
                }
                else if (value is IXmlSerializable)
                    ((IXmlSerializable)value).WriteXml(writer);
                else if (value is IEnumerable && !(value is string))
                {
                    foreach (object item in (IEnumerable)value)
                    {
                        // Each item element is named after its runtime type, so a List<int> gives
                        // Int32 elements.
                        writer.WriteStartElement(item.GetType().Name);
                        if (item is IXmlSerializable)
                            ((IXmlSerializable)item).WriteXml(writer);
                        else
                            writer.WriteString(ToXmlText(item));
                        writer.WriteEndElement();
                    }
                }
                else if (value != null)
                    writer.WriteString(ToXmlText(value));
                writer.WriteEndElement();
            }
        }

        #endregion

        /// <summary>
        /// Public readable properties, the most derived declaration of each name deciding.
        /// </summary>
        private IEnumerable<PropertyInfo> XmlProperties()
        {
            List<string> seen = new List<string>();
            // Starts at the runtime type and walks up to DataComponent. Non-public names are
            // recorded in seen but never yielded, which lets a private redeclaration hide the
            // public base property.
            for (Type t = GetType(); t != typeof(object); t = t.BaseType)
            {
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (seen.Contains(p.Name))
                        continue;
                    seen.Add(p.Name);
                    // GetGetMethod() with no argument returns only a public getter, so a property
                    // whose getter is non-public is left out. Indexers are left out too.
                    if (p.GetGetMethod() != null && p.GetIndexParameters().Length == 0 && !Attribute.IsDefined(p, typeof(XmlIgnoreAttribute)))
                        yield return p;
                }
            }
        }

        private static string ToXmlText(object value)
        {
            // XmlConvert writes "true"/"false" in lower case, the form ReadXml compares against
            // after upper-casing.
            if (value is bool)
                return XmlConvert.ToString((bool)value);
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }
    }
}
