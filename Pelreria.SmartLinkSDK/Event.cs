/*
 * Holds one event record as a flat set of properties that XmlSerializer can write and read, with
 * the root element in no namespace. Most properties carry SmartLinkDataField, but Session and
 * MessageViewID do not. The two nullable Boolean fields use SmartLinkBooleanOneZeroConverter
 * through a TypeConverter attribute.
 */
using System;
using System.Xml.Serialization;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [XmlRoot(Namespace = "")]
    public class Event : IBuildableComponent
    {
        public OperatorSession Session { get; set; }

        /// <summary>
        /// XmlSerializer can only create the object through a public parameterless constructor, so
        /// this one must stay even though it does nothing.
        /// </summary>
        public Event()
        {
        }

        [SmartLinkDataField]
        public String UUID { get; set; }

        [SmartLinkDataField]
        public String ENUM { get; set; }

        [SmartLinkDataField]
        public String DB { get; set; }

        [SmartLinkDataField]
        public String DT { get; set; }

        [SmartLinkDataField]
        public String ETXT { get; set; }

        [SmartLinkDataField]
        public String P1TXT { get; set; }

        [SmartLinkDataField]
        public String P1OBJ { get; set; }

        [SmartLinkDataField]
        public String P1ID { get; set; }

        [SmartLinkDataField]
        public String P2TXT { get; set; }

        [SmartLinkDataField]
        public String P2OBJ { get; set; }

        [SmartLinkDataField]
        public String P2ID { get; set; }

        [SmartLinkDataField]
        public String P3TXT { get; set; }

        [SmartLinkDataField]
        public String P3OBJ { get; set; }

        [SmartLinkDataField]
        public String P3ID { get; set; }

        [SmartLinkDataField]
        public String P4TXT { get; set; }

        [SmartLinkDataField]
        public String P4OBJ { get; set; }

        [SmartLinkDataField]
        public String P4ID { get; set; }

        [SmartLinkDataField]
        public String CL { get; set; }

        /// <summary>
        /// This is a plain int without SmartLinkDataField, so it starts at 0 and is not one of the
        /// marked fields.
        /// </summary>
        public int MessageViewID { get; set; }

        /// <summary>
        /// CLT and SRC are non-nullable Int32, so an unset value reads as 0 rather than null,
        /// unlike Cluster.
        /// </summary>
        [SmartLinkDataField]
        public Int32 CLT { get; set; }

        [SmartLinkDataField]
        public String REF { get; set; }

        /// <summary>
        /// Null here means no value was given. The converter is found through
        /// System.ComponentModel's TypeDescriptor, which XmlSerializer does not consult.
        /// </summary>
        [SmartLinkDataField]
        [System.ComponentModel.TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public Nullable<Boolean> TBA { get; set; }

        [SmartLinkDataField]
        public String NTM { get; set; }

        [SmartLinkDataField]
        public String GSI { get; set; }

        [SmartLinkDataField]
        public String SITE { get; set; }

        [SmartLinkDataField]
        public String GRAPHIC { get; set; }

        [SmartLinkDataField]
        public String VVIEW { get; set; }

        [SmartLinkDataField]
        public Int32 SRC { get; set; }

        [System.ComponentModel.TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField]
        public Nullable<Boolean> WLST { get; set; }

        [SmartLinkDataField]
        public String UVIDEO { get; set; }

        [SmartLinkDataField]
        public Nullable<Int32> Cluster { get; set; }
    }
}
