/*
 * Holds a site info label with an ID and names in two languages, and a list of labels that
 * converts to and from two forms. SmartLink data tables go through the list's constructor and
 * ToSmartLinkDataTable, and both use the same three uppercase column names. XML goes through the
 * list's IXmlSerializable methods. WriteXml wraps each label in a SiteInfoLabel element and lets
 * the label write its own content. ReadXml expects each child element to hold SiteInfoId,
 * PrimaryName and SecondaryName elements.
 */
using Pelreria.SmartLinkSDK.Attributes;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(Pelreria.Enumeration.ComponentTypes.SITEINFOLABEL)]
    [XmlRoot(Namespace = "")]
    public class SiteInfoLabel : DataComponent
    {
        [SmartLinkDataField]
        public string SiteInfoId { get; set; }
        [SmartLinkDataField("FIRSTLANGUAGEDESCRIPTION")]
        public string PrimaryName { get; set; }
        [SmartLinkDataField("SECONDLANGUAGEDESCRIPTION")]
        public string SecondaryName { get; set; }

        protected new DataComponentState State { get; set; }
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
    }

    [XmlRoot(ElementName = "SiteInfoLabels", Namespace = "")]
    public class SiteInfoLabels : List<SiteInfoLabel>, IXmlSerializable
    {
        public SiteInfoLabels()
        {

        }

        /// <summary>
        /// Builds one label per row, in row order. Each row must carry SITEINFOID,
        /// FIRSTLANGUAGEDESCRIPTION and SECONDLANGUAGEDESCRIPTION entries that can be cast to
        /// SmartLinkDataValue.
        /// </summary>
        public SiteInfoLabels(SmartLinkDataTable table)
        {
            foreach(SmartLinkDataRow row in table)
            {
                SiteInfoLabel parser = new SiteInfoLabel();

                parser.SiteInfoId = ((SmartLinkDataValue)row["SITEINFOID"]).Value;
                parser.PrimaryName = ((SmartLinkDataValue)row["FIRSTLANGUAGEDESCRIPTION"]).Value;
                parser.SecondaryName = ((SmartLinkDataValue)row["SECONDLANGUAGEDESCRIPTION"]).Value;

                Add(parser);
            }
        }

        /// <summary>
        /// Writes one row per label, in list order, under the same column names the table
        /// constructor reads. A table built from three labels therefore has three rows of three
        /// columns, and an empty list gives an empty table.
        /// </summary>
        public SmartLinkDataTable ToSmartLinkDataTable()
        {
            SmartLinkDataTable dataTable = new SmartLinkDataTable();

            foreach(SiteInfoLabel item in this)
            {
                SmartLinkDataRow dataRow = new SmartLinkDataRow();

                dataRow["SITEINFOID"] = new SmartLinkDataValue(item.SiteInfoId);
                dataRow["FIRSTLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(item.PrimaryName);
                dataRow["SECONDLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(item.SecondaryName);

                dataTable.Add(dataRow);
            }

            return dataTable;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // ReadOuterXml consumes the whole current element, wrapper included, so the reader
            // ends up past it and every child is available to XElement.
            XElement xml = XElement.Parse(reader.ReadOuterXml());

            foreach (var element in xml.Elements())
            {
                SiteInfoLabel data = new SiteInfoLabel();

                // A child element that lacks any of these three elements makes Element return
                // null, and reading Value then throws.
                data.SiteInfoId = element.Element("SiteInfoId").Value;
                data.PrimaryName = element.Element("PrimaryName").Value;
                data.SecondaryName = element.Element("SecondaryName").Value;

                Add(data);
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (SiteInfoLabel item in this)
            {
                // The assignment compiles only because SiteInfoLabel implements IXmlSerializable
                // through its own declaration or its base type.
                IXmlSerializable xml = item;

                writer.WriteStartElement("SiteInfoLabel");

                xml.WriteXml(writer);

                writer.WriteEndElement();
            }
        }
    }
}
