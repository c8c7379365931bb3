/*
 * CardInfoLabel is a data component for one card information label: an ID, a type enum, a
 * mandatory flag, and names in a first and a second language. CardInfoLabels converts between
 * labels and SmartLinkDataTable rows in both directions using fixed column names. It also reads
 * and writes XML in which each child element is one label. AllCardInfoList and CardInfoList are
 * ListComponent wrappers that start empty or are built from a table.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Xml.Linq;

namespace Pelreria.SmartLinkSDK
{
    using Pelreria.SmartLinkSDK.Attributes;
    using Pelreria.Enumeration;
    using Pelreria.SmartLinkSDK.Converters;

    [Serializable]
    [SmartLinkComponentType(ComponentTypes.CARDINFOLABEL)]
    [XmlRoot(Namespace = "")]
    public class CardInfoLabel : DataComponent
    {
        public CardInfoLabel()
        {
        }

        [SmartLinkDataField]
        public string CardInfoId { get; set; }

        [TypeConverter(typeof(SmartLinkEnumToStringConverter<CardInfoTypes>))]
        [SmartLinkDataField]
        public CardInfoTypes CardInfoType { get; set; }

        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField]
        public bool Mandatory { get; set; }

        /// <summary>
        /// The data field name differs from the property name, so it is given explicitly. It
        /// matches the column used by the table constructor and by ToSmartLinkDataTable.
        /// </summary>
        [SmartLinkDataField("FIRSTLANGUAGEDESCRIPTION")]
        public string PrimaryName { get; set; }

        [SmartLinkDataField("SECONDLANGUAGEDESCRIPTION")]
        public string SecondaryName { get; set; }

        private int? ID { get; set; }

        private OperatorSession Session { get; set; }

        private DataComponentState State { get; set; }
    }

    [XmlRoot(ElementName = "CardInfoLabels", Namespace = "")]
    public class CardInfoLabels : List<CardInfoLabel>, IXmlSerializable
    {
        public CardInfoLabels()
            : base()
        {
        }

        public CardInfoLabels(SmartLinkDataTable table)
            : base()
        {
            foreach (SmartLinkDataRow row in table)
            {
                CardInfoLabel label = new CardInfoLabel();
                label.CardInfoId = (row["CARDINFOID"] as SmartLinkDataValue).Value;
                // The number is parsed and cast, so a value such as "7" becomes a CardInfoTypes
                // value even if no member has that number. Non-numeric text throws a
                // FormatException.
                label.CardInfoType = (CardInfoTypes)int.Parse((row["CARDINFOTYPE"] as SmartLinkDataValue).Value);
                label.PrimaryName = (row["FIRSTLANGUAGEDESCRIPTION"] as SmartLinkDataValue).Value;
                label.SecondaryName = (row["SECONDLANGUAGEDESCRIPTION"] as SmartLinkDataValue).Value;
                // Only the exact text "1" gives true; "0", "true" and an empty string all give
                // false.
                label.Mandatory = ((row["MANDATORY"] as SmartLinkDataValue).Value == "1" ? true : false);

                this.Add(label);
            }
        }

        public SmartLinkDataTable ToSmartLinkDataTable()
        {
            SmartLinkDataTable datatable = new SmartLinkDataTable();

            foreach (CardInfoLabel label in this)
            {
                SmartLinkDataRow row = new SmartLinkDataRow();

                row["CARDINFOID"] = new SmartLinkDataValue(label.CardInfoId);
                // The "D" format writes the enum as its decimal number, so a member with value 3
                // becomes "3", which the table constructor's int.Parse turns back into the same
                // member.
                row["CARDINFOTYPE"] = new SmartLinkDataValue(label.CardInfoType.ToString("D"));
                row["FIRSTLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(label.PrimaryName);
                row["SECONDLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(label.SecondaryName);
                // This mirrors the table constructor, writing true as "1" and false as "0" so the
                // table round-trips.
                row["MANDATORY"] = new SmartLinkDataValue(label.Mandatory ? "1" : "0");
                datatable.Add(row);
            }
            return datatable;
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return (null);
        }

        public void ReadXml(XmlReader reader)
        {
            // ReadOuterXml consumes the whole current element, including its own tags, and moves
            // the reader past it. Each child of the parsed root then becomes one label, whatever
            // that child is named.
            XElement root = XElement.Parse(reader.ReadOuterXml());

            foreach (XElement element in root.Elements())
            {
                CardInfoLabel CIF = new CardInfoLabel();
                // Element returns null when a child is absent, and reading Value then throws.
                // Every label element therefore needs all five children.
                CIF.CardInfoId = element.Element("CardInfoId").Value;
                // Enum.Parse accepts either a member name or a numeric string and is
                // case-sensitive for names.
                CIF.CardInfoType = (CardInfoTypes)Enum.Parse(typeof(CardInfoTypes), element.Element("CardInfoType").Value);
                CIF.PrimaryName = element.Element("PrimaryName").Value;
                CIF.SecondaryName = element.Element("SecondaryName").Value;
                // The comparison ignores case, so "True" and "TRUE" give true, but "1" gives false
                // here, unlike the table path.
                CIF.Mandatory = element.Element("Mandatory").Value.ToUpper() == "TRUE" ? true : false;

                this.Add(CIF);
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (CardInfoLabel item in (IEnumerable)this)
            {
                // As with Barcodes, each label writes its own content through the inherited
                // IXmlSerializable, inside a CardInfoLabel element.
                IXmlSerializable serializable = item;

                writer.WriteStartElement("CardInfoLabel");
                serializable.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }

    public class AllCardInfo
    {
        public string CardInfoId { get; set; }

        public string CardInfo { get; set; }
    }

    public class AllCardInfoList : ListComponent<AllCardInfo>
    {
        public AllCardInfoList()
        : base()
        {
        }

        public AllCardInfoList(SmartLinkDataTable table)
        : base(table)
        {
        }
    }

    public class CardInfoList : ListComponent<string>
    {
        public CardInfoList()
        : base()
        {
        }

        public CardInfoList(SmartLinkDataTable table)
        : base(table)
        {
        }
    }
}
