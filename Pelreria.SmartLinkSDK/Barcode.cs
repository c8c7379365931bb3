/*
 * Barcode is a data component whose Value and Description map to the ITEMVALUE and ITEMDESCRIPTION
 * fields, both tagged for the Get operation. Barcodes is a list of them: one constructor fills it
 * from a SmartLinkDataTable by copying those two columns row by row, and WriteXml wraps each
 * barcode's own XML in a Barcode element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;

namespace Pelreria.SmartLinkSDK
{
    using Pelreria.SmartLinkSDK.Attributes;
    using Pelreria.Enumeration;

    [Serializable]
    [SmartLinkComponentType(ComponentTypes.BARCODE)]
    [XmlRoot(Namespace = "")]
    public class Barcode : DataComponent
    {
        [SmartLinkDataField("ITEMVALUE", SmartLinkDataOperation.Get)]
        public string Value { get; set; }

        [SmartLinkDataField("ITEMDESCRIPTION", SmartLinkDataOperation.Get)]
        public string Description { get; set; }

        private int? ID { get; set; }

        private OperatorSession Session { get; set; }

        private DataComponentState State { get; set; }
    }

    [XmlRoot(ElementName = "Barcodes", Namespace = "")]
    public class Barcodes : List<Barcode>, IXmlSerializable
    {
        public Barcodes()
            : base()
        {
        }

        public Barcodes(SmartLinkDataTable table)
            : base()
        {
            foreach (SmartLinkDataRow row in table)
            {
                Barcode barcode = new Barcode();
                // If an entry is not a SmartLinkDataValue, the as cast yields null and reading
                // Value throws a NullReferenceException, so every row needs both columns as
                // values.
                barcode.Value = (row["ITEMVALUE"] as SmartLinkDataValue).Value;
                barcode.Description = (row["ITEMDESCRIPTION"] as SmartLinkDataValue).Value;

                this.Add(barcode);
            }
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (Barcode item in (IEnumerable)this)
            {
                // Barcode declares no IXmlSerializable members, so this conversion relies on
                // DataComponent; each item writes its own content and the list writes only the
                // wrapping element.
                IXmlSerializable serializable = item;

                writer.WriteStartElement("Barcode");
                serializable.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
