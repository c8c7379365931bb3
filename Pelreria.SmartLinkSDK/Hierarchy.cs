/*
 * Builds a list of hierarchy items from one wide data row whose columns come in numbered triples:
 * DESCRIPTIONn, OBJECTn and UNIQUEIDn. Hierarchy is a list of HierarchyItem, filled in
 * column-number order. It writes itself to XML by wrapping each item in a HierarchyItem element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
   [XmlRoot("Hierarchy", Namespace = "")]
    public class Hierarchy : System.Collections.Generic.List<HierarchyItem>, IXmlSerializable
    {
       /// <summary>
       /// Three columns make one item, so when the column count is not a multiple of three the
       /// leftover columns are not read: 13 columns still give four items.
       /// </summary>
       private const int NUMBER_OF_FIELDS_PER_ITEM = 3;

        public Hierarchy() {}
        public Hierarchy(SmartLinkDataTable table) 
        {
            // Starts at 1 and runs up to Keys.Count / 3, so with 12 columns items 1 to 4 are
            // read. An empty table throws on table[0].
            for (int itemNumber = 1; itemNumber <= (table[0].Keys.Count / NUMBER_OF_FIELDS_PER_ITEM); itemNumber++)
            {
                HierarchyItem hierarchyItem = new HierarchyItem();

                // Only the first row is read. A cell that is not a SmartLinkDataValue gives null
                // from the as cast and throws NullReferenceException on .Value.
                hierarchyItem.Description = (table[0]["DESCRIPTION" + (itemNumber).ToString()] as SmartLinkDataValue).Value;
                hierarchyItem.ObjectType = (table[0]["OBJECT" + (itemNumber).ToString()] as SmartLinkDataValue).Value;
                hierarchyItem.UniqueId = (table[0]["UNIQUEID" + (itemNumber).ToString()] as SmartLinkDataValue).Value;

                this.Add(hierarchyItem);
            }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // The foreach casts each item to IXmlSerializable, and each item writes its own
            // content inside the element.
            foreach (IXmlSerializable item in this)
            {
                writer.WriteStartElement("HierarchyItem");
                item.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }

   [Serializable]
   [SmartLinkComponentType(ComponentTypes.HIERARCHYITEM)]
   [XmlRoot(Namespace = "")]
   public class HierarchyItem : DataComponent
   {
       public HierarchyItem(): base() {

       }

       public string Description { get; set; }

       public string ObjectType { get; set; }

       public string UniqueId { get; set; }

       protected int? ID { get; set; }
       protected OperatorSession Session { get; set; }
       protected DataComponentState State { get; set; }
   }
}
