/*
 * Extends List<T> so it can be filled from a SmartLinkDataTable and written out as XML. One
 * constructor maps each row onto a new T by reflection, matching cell keys to property names, and
 * the other hands each row to ObjectBuilder. Both read T from the runtime type's base type, so
 * they expect an instance of ListComponent<T> itself or of a direct subclass. WriteXml serializes
 * the items one after another.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace Pelreria.SmartLinkSDK
{
    public class ListComponent<T> : List<T>, IXmlSerializable
    {
        public ListComponent()
        {

        }

        public ListComponent(SmartLinkDataTable table)
        {
            // For LicenseDoorIntegrations the base type is ListComponent<LicenseDoorIntegration>,
            // giving LicenseDoorIntegration; for a plain ListComponent<T> the base is List<T>,
            // which also gives T.
            Type myType = this.GetType().BaseType.GetGenericArguments()[0];

            foreach (SmartLinkDataRow row in table)
            {
                object obj = null;

                // For string lists each cell of a row becomes its own item, so a row with three
                // cells adds three strings.
                if (myType.Name.ToLower() == "string")
                {
                    foreach (KeyValuePair<string, ISmartLinkDataValue> pair in row)
                    {
                        String value = (pair.Value as SmartLinkDataValue).Value;
                        obj = value;
                        ((System.Collections.IList)this).Add(obj);
                    }
                }
                else
                {
                    obj = Activator.CreateInstance(myType);

                    foreach (KeyValuePair<string, ISmartLinkDataValue> pair in row)
                    {
                        string value = (pair.Value as SmartLinkDataValue).Value;
                        // Cell keys are matched to public instance properties ignoring case, so a
                        // key of integrationid sets IntegrationID; keys with no matching property
                        // are skipped.
                        PropertyInfo pi = obj.GetType().GetProperty(pair.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

                        if (pi != null)
                        {
                            // For Nullable<int> the underlying int is used, so the text 3 becomes
                            // the int 3 through Convert.ChangeType.
                            Type pt = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                            TypeConverterAttribute tca = Attribute.GetCustomAttribute(pi, typeof(TypeConverterAttribute)) as TypeConverterAttribute;
                            Object newValue;

                            if (tca != null)
                            {
                                // ConverterTypeName holds the converter's type name, which
                                // Type.GetType resolves before a new converter instance is created
                                // for each cell.
                                TypeConverter converter = (TypeConverter)Activator.CreateInstance(Type.GetType(tca.ConverterTypeName));
                                // The converted value is set as it is; a converter's null leaves
                                // the property null.
                                newValue = converter.ConvertFromString(null, null, value);
                            }
                            else
                            {
                                // A null cell leaves the property null, which suits the Nullable
                                // properties; a non-nullable value type gets its default from
                                // SetValue. An enum is read from its name or number.
                                newValue = (value == null)
                                    ? null
                                    : pt.IsEnum ? Enum.Parse(pt, value, true) : Convert.ChangeType(value, pt);
                            }

                            pi.SetValue(obj, newValue, null);
                        }
                    }

                    this.Add((T)obj);
                }
            }
        }

        public ListComponent(SmartLinkDataTable table, bool isTemplateOnly)
        {
            foreach (SmartLinkDataRow row in table)
            {
                Type myType = this.GetType().BaseType.GetGenericArguments()[0];
                T obj = (T)Activator.CreateInstance(myType);

                // Here the row is mapped by ObjectBuilder instead of by reflection; the as cast
                // passes null when T is not an IBuildableComponent.
                ObjectBuilder.BuildObjectFromSmartLink(row, obj as IBuildableComponent, null, null);

                base.Add(obj);
            }            
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // not implemented
        }

        public virtual void WriteXml(XmlWriter writer)
        {
            Type myType = this.GetType().BaseType.GetGenericArguments()[0];

            XmlSerializer serializer = new XmlSerializer(myType);
            // An empty namespace list keeps the serializer from adding xmlns declarations to each
            // item element.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty });

            foreach (T obj in this)
            {
                // Each item is written as its own element into the caller's writer, inside
                // whatever element the caller has already opened.
                serializer.Serialize(writer, obj, ns);
            }
        }

        #endregion
    }
}
