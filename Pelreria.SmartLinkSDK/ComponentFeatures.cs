/*
 * Holds a component's primary and secondary names and its gateway, site, cluster, graphic and
 * video view data. Every field is tagged with SmartLinkDataOperation.Get only. Unlike most
 * components in these files, it carries no SmartLinkComponentType attribute.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    [Serializable, XmlRoot(Namespace = "")]
    public class ComponentFeatures : DataComponent
    {
        public ComponentFeatures()
            : base()
        { }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string PrimaryName { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string SecondaryName { get; set; }

        /// <summary>
        /// These are value-type ints rather than the nullable ints used elsewhere, so an unset
        /// field reads 0 instead of null.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int GatewayId { get; set; }

        /// <summary>
        /// Define and GatewayType each name a TypeConverter: SmartLinkBooleanOneZeroConverter here,
        /// and SmartLinkEnumToStringConverter for the gateway type.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool Define { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int SiteId { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumToStringConverter<GatewayTypes>))]
        public GatewayTypes GatewayType { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int Graphic { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int VideoView { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int ClusterId { get; set; }

        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }
    }
}
