using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Xml.Serialization;

using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This component is used to get all the names of the card number information fields
    /// (name, labels 1 and 2) in the default language and secondary language.
    /// This allows a remote programmer to display the names of the fields.
    /// </summary>
    [SmartLinkComponentType(ComponentTypes.CARDNUMBERLABEL)]
    [XmlRoot(Namespace = "")]
    [Serializable]
    public class CardNumberLabel : DataComponent
    {
        [SmartLinkDataField()]
        public string CardNumberId { get; set; }
        
        /// <summary>
        /// Mandatory is a plain bool, not nullable, so an absent value cannot be told apart from
        /// false.
        /// </summary>
        [SmartLinkDataField()]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool Mandatory { get; set;}

        /// <summary>
        /// The attribute names the data field FIRSTLANGUAGEDESCRIPTION, so the property name and
        /// the field name differ; the table constructor below must use the same field name.
        /// </summary>
        [SmartLinkDataField("FIRSTLANGUAGEDESCRIPTION")]
        public string PrimaryName { get; set; }

        [SmartLinkDataField("SECONDLANGUAGEDESCRIPTION")]
        public string SecondaryName { get; set; }

        #region Hidden variables as properties
        /// <summary>
        /// This method is used to bypass a problem with the parent class reference when
        /// we want to serialize/deserialize derived DataComponent classes.
        /// It allows to hide (not serialize or deserialize) protected and private variables.
        /// These variables are for internal use only and are being set after calling 
        /// methods such as GetComponent, etc.
        /// The variables are the ones we would want to serialize but are either protected
        /// or private.
        /// They do not have to be real properties but they do have to be declared like 
        /// one. We therefore have to hide them from normal Xml processing.
        /// </summary>
        /// <remarks>
        /// If you want to serialize such variables, you'll need to add the proper
        /// XmlElement attribute on the property you are adding manually. We've not found
        /// a way to do it automatically.
        /// </remarks>
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }
        #endregion
    }

    [XmlRoot(ElementName = "CardNumberLabels", Namespace = "")]
    public class CardNumberLabels : List<CardNumberLabel>, IXmlSerializable
    {
        public CardNumberLabels()
            : base()
        {
        }
        
        /// <summary>
        /// Each table row becomes one label; every row must contain all four fields, since a
        /// missing one makes the cast yield null and the Value access throws.
        /// </summary>
        public CardNumberLabels(SmartLinkDataTable table)
        {
            CardNumberLabel l;

            foreach (SmartLinkDataRow row in table)
            {
                l = new CardNumberLabel();
                l.CardNumberId = ((row["CARDNUMBERID"] as SmartLinkDataValue).Value);
                l.PrimaryName = (row["FIRSTLANGUAGEDESCRIPTION"] as SmartLinkDataValue).Value;
                l.SecondaryName = (row["SECONDLANGUAGEDESCRIPTION"] as SmartLinkDataValue).Value;
                // Only the exact string "1" counts as mandatory; any other value, including
                // "true", reads as false.
                l.Mandatory = ((row["MANDATORY"] as SmartLinkDataValue).Value == "1") ? true : false;

                this.Add(l);
            }
        }

        public SmartLinkDataTable ToSmartLinkDataTable()
        {
            SmartLinkDataTable t = new SmartLinkDataTable();
            foreach (CardNumberLabel l in this)
            {
                SmartLinkDataRow row = new SmartLinkDataRow();
                row["CARDNUMBERID"] = new SmartLinkDataValue(l.CardNumberId);
                row["FIRSTLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(l.PrimaryName);
                row["SECONDLANGUAGEDESCRIPTION"] = new SmartLinkDataValue(l.SecondaryName);
                // Written back as "1" or "0" so the table constructor reads it the same way,
                // making a round trip keep the flag.
                row["MANDATORY"] = new SmartLinkDataValue((l.Mandatory) ? "1" : "0");
                
                t.Add(row);
            }

            return t;
        }

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            // The whole outer element is read in one go, which also moves the reader past it, as
            // IXmlSerializable requires.
            XElement list = XElement.Parse(reader.ReadOuterXml());
            foreach (XElement el in list.Elements())
            {
                CardNumberLabel p = new CardNumberLabel();
                // Each child must contain all four elements; a missing one makes Element return
                // null and Value throw.
                p.CardNumberId = el.Element("CardNumberId").Value;
                p.PrimaryName = el.Element("PrimaryName").Value;
                p.SecondaryName = el.Element("SecondaryName").Value;
                // XML stores the flag as text "true" or "false", unlike the "1"/"0" used in data
                // tables; the upper-case compare accepts any casing.
                p.Mandatory = (el.Element("Mandatory").Value.ToUpper() == "TRUE") ? true : false;

                this.Add(p);
            }
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            foreach (CardNumberLabel l in this)
            {
                // Each label is cast to IXmlSerializable and its own writer is called inside a
                // CardNumberLabel element, the element name ReadXml expects for each child.
                IXmlSerializable s = l as IXmlSerializable;
                writer.WriteStartElement("CardNumberLabel");
                s.WriteXml(writer);
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
