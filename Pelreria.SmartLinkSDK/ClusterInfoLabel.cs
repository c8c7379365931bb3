/*
 * Represents cluster info labels, each an id with descriptions in two languages. A list of them
 * converts to and from both SmartLinkDataTable rows and XML. The table constructor and
 * ToSmartLinkDataTable use the same three uppercase keys, so a list survives a round trip through
 * a table. For XML the list implements IXmlSerializable itself: WriteXml wraps each label's own
 * output in a ClusterInfoLabel element, and ReadXml rebuilds labels from child elements named
 * after the properties.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml.Schema;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;

namespace Pelreria.SmartLinkSDK
{
    [Serializable, XmlRoot(Namespace = ""), SmartLinkComponentType(ComponentTypes.CLUSTERINFOLABEL)]
    // ReSharper disable InconsistentNaming
    public class ClusterInfoLabel : DataComponent
    {
        public ClusterInfoLabel() { }

        [SmartLinkDataField]
        public string ClusterInfoId { get; set; }

        /// <summary>
        /// Bound to FIRSTLANGUAGEDESCRIPTION, the same key the list's table code reads and writes.
        /// </summary>
        [SmartLinkDataField("FIRSTLANGUAGEDESCRIPTION")]
        public string PrimaryName { get; set; }

        [SmartLinkDataField("SECONDLANGUAGEDESCRIPTION")]
        public string SecondaryName { get; set; }

        protected DataComponentState State { get; set; }
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
    }
    // ReSharper restore InconsistentNaming

    [XmlRoot(ElementName = "ClusterInfoLabels", Namespace = "")]
    public class ClusterInfoLabels : List<ClusterInfoLabel>, IXmlSerializable
    {
        public ClusterInfoLabels() { }

        public ClusterInfoLabels(SmartLinkDataTable table)
        {
            // Each row must hold SmartLinkDataValue entries under all three keys. If an entry has
            // another type, the as-cast yields null and reading Value throws
            // NullReferenceException. An empty table gives an empty list.
            foreach (SmartLinkDataRow xRow in table)
            {
                // ReSharper disable InconsistentNaming
                var clusterInfoLabel = new ClusterInfoLabel();

                clusterInfoLabel.ClusterInfoId = (xRow["CLUSTERINFOID"] as SmartLinkDataValue).Value;
                clusterInfoLabel.PrimaryName = (xRow["FIRSTLANGUAGEDESCRIPTION"] as SmartLinkDataValue).Value;
                clusterInfoLabel.SecondaryName = (xRow["SECONDLANGUAGEDESCRIPTION"] as SmartLinkDataValue).Value;

                this.Add(clusterInfoLabel);
                // ReSharper restore InconsistentNaming
            }
        }

        /// <summary>
        /// Builds a new table with one row per label, in list order. Each row uses the same three
        /// keys the table constructor reads.
        /// </summary>
        public SmartLinkDataTable ToSmartLinkDataTable()
        {
            var retVal = new SmartLinkDataTable();

            // ReSharper disable InconsistentNaming
            foreach (var xClusterInfoLabel in this)
            {
                var xSmartLinkDataRow = new SmartLinkDataRow();

                xSmartLinkDataRow["CLUSTERINFOID"] = new SmartLinkDataValue(xClusterInfoLabel.ClusterInfoId);
                xSmartLinkDataRow["FIRSTLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(xClusterInfoLabel.PrimaryName);
                xSmartLinkDataRow["SECONDLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(xClusterInfoLabel.SecondaryName);

                retVal.Add(xSmartLinkDataRow);
            }
            // ReSharper restore InconsistentNaming

            return retVal;
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            // Returning null is the usual IXmlSerializable answer; XmlSerializer does not use this
            // method for schema.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // ReadOuterXml consumes the whole list element, which leaves the reader past it, as
            // XmlSerializer expects once ReadXml returns.
            var xClusterInfoLabelsElement = XElement.Parse(reader.ReadOuterXml());

            // ReSharper disable InconsistentNaming
            foreach (var xClusterInfoLabelElement in xClusterInfoLabelsElement.Elements())
            {
                var clusterInfoLabel = new ClusterInfoLabel();

                // The child element's own name is not checked. Each child must contain
                // ClusterInfoId, PrimaryName and SecondaryName elements; otherwise Element returns
                // null and reading Value throws.
                clusterInfoLabel.ClusterInfoId = xClusterInfoLabelElement.Element("ClusterInfoId").Value;
                clusterInfoLabel.PrimaryName = xClusterInfoLabelElement.Element("PrimaryName").Value;
                clusterInfoLabel.SecondaryName = xClusterInfoLabelElement.Element("SecondaryName").Value;

                // Labels are appended, so reading into a list that already has items keeps those
                // items.
                this.Add(clusterInfoLabel);
            }
            // ReSharper restore InconsistentNaming
        }

        public void WriteXml(XmlWriter writer)
        {
            // ReSharper disable InconsistentNaming
            foreach (var xClusterInfoLabel in this)
            {
                // This implicit conversion compiles only because DataComponent, or one of its
                // bases, implements IXmlSerializable. Each label therefore writes its own
                // contents.
                IXmlSerializable xmlSerializable = xClusterInfoLabel;

                // XmlSerializer writes the outer ClusterInfoLabels root itself, so only the
                // per-item wrapper is written here. ReadXml ignores these wrapper names.
                writer.WriteStartElement("ClusterInfoLabel");
                xmlSerializable.WriteXml(writer);
                writer.WriteEndElement();
            }
            // ReSharper restore InconsistentNaming
        }

        #endregion
    }
}
