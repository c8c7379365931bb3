/*
 * Describes a time zone by index and name, and a list of them that is filled from a SmartLink data
 * table and written out as XML. TimeZone's properties carry no data field attributes. Only the
 * TimeZones constructor fills them, from the TIMEZONEINDEX and TIMEZONENAME columns.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using System.Xml.Schema;
using log4net;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.TIMEZONE)]
    [XmlRoot(Namespace = "")]
    public class TimeZone : DataComponent
    {
        public int TimeZoneIndex { get; set; }
        public string TimeZoneName { get; set; }

        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private new DataComponentState State { get; set; }
    }

    [XmlRoot(ElementName = "TimeZones", Namespace = "")]
    public class TimeZones : List<TimeZone>, IXmlSerializable
    {
        public TimeZones()
        {

        }

        public TimeZones(SmartLinkDataTable table)
        {
            foreach(SmartLinkDataRow row in table)
            {
                TimeZone zone = new TimeZone();

                // The index arrives as text and is parsed: a value of "5" becomes 5, and text that
                // is not an integer throws a FormatException.
                zone.TimeZoneIndex = int.Parse(((SmartLinkDataValue)row["TIMEZONEINDEX"]).Value);
                zone.TimeZoneName = ((SmartLinkDataValue)row["TIMEZONENAME"]).Value;

                Add(zone);
            }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            
        }

        public void WriteXml(XmlWriter writer)
        {
            // Each zone is written inside its own TimeZone element, in list order, and the zone
            // writes its own content. An empty list writes nothing.
            foreach (TimeZone zone in this)
            {
                IXmlSerializable xmlSerializedZone = zone;

                writer.WriteStartElement("TimeZone");

                xmlSerializedZone.WriteXml(writer);

                writer.WriteEndElement();
            }
        }
    }
}
