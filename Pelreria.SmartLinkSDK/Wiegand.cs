/*
 * Turns SmartLink table rows into KTESWiegand value/description pairs and writes them out as XML.
 * The table constructor of KTESWiegandList copies the ITEMVALUE and ITEMDESCRIPTION cells of each
 * row into a new item, keeping row order. WriteXml then emits one KTESWiegand element per item and
 * delegates that element's contents to the item's inherited WriteXml.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using System.Xml;

namespace Pelreria.SmartLinkSDK
{
    [Serializable()]
    [SmartLinkComponentType(ComponentTypes.KTESWIEGAND)]
    [XmlRootAttribute(Namespace = "")]
    public class KTESWiegand : DataComponent
    {
        #region Properties

        /// <summary>
        /// Because these members are private, only code inside KTESWiegand sees them; elsewhere the
        /// names ID, Session and State resolve to whatever is inherited.
        /// </summary>
        private new Int32? ID
        {
            get;
            set;
        }

        private new OperatorSession Session
        {
            get;
            set;
        }

        private new DataComponentState State
        {
            get;
            set;
        }

        [SmartLinkDataField("ITEMVALUE", SmartLinkDataOperation.Get)]
        public String Value
        {
            get;
            set;
        }

        [SmartLinkDataField("ITEMDESCRIPTION", SmartLinkDataOperation.Get)]
        public String Description
        {
            get;
            set;
        }
        #endregion
    }

    [XmlRootAttribute("KTESWiegandList", Namespace = "")]
    public class KTESWiegandList : List<KTESWiegand>, IXmlSerializable
    {
        #region Constructors

        public KTESWiegandList()
        {
           
        }

        public KTESWiegandList(SmartLinkDataTable table)
        {
            foreach (SmartLinkDataRow row in table)
            {
                KTESWiegand data = new KTESWiegand();
                // If either cell is not a SmartLinkDataValue, as yields null and reading Value
                // throws NullReferenceException, so construction stops partway.
                data.Value = (row["ITEMVALUE"] as SmartLinkDataValue).Value;
                data.Description = (row["ITEMDESCRIPTION"] as SmartLinkDataValue).Value;
                this.Add(data);
            }
        }

        #endregion

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
         
        }

        /// <summary>
        /// Because the class implements IXmlSerializable, XmlSerializer calls this method instead
        /// of treating the list as a collection. It writes only the child elements inside the root:
        /// for example, two items give two KTESWiegand elements in list order, and an empty list
        /// gives none.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            foreach (KTESWiegand item in this)
            {
                writer.WriteStartElement("KTESWiegand");
                item.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
