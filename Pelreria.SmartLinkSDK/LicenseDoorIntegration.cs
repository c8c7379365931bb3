/*
 * Holds one license door integration record read from SmartLink under the LICENSEDOORINTEGRATION
 * component type, and every public field is marked for the Get operation. The two Nullable<bool>
 * fields and the gateway flags name converters in their TypeConverter attributes. Instances are
 * built one per row by LicenseDoorIntegrations and serialized with no XML namespace.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Pelreria.SmartLinkSDK.Converters;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.LICENSEDOORINTEGRATION)]
    [XmlRoot(Namespace = "")]
    public class LicenseDoorIntegration : DataComponent
    {
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public Nullable<int> IntegrationID { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LicenseDoorPanelDescription { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LicenseDoorPanelDevice { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LicenseDoorPanelFormatDescription { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LicenseDoorPanelFormat { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LicenseDoorFormatDescription { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string LicenseDoorFormat { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public Nullable<bool> LicenseDoorIsDoorContact { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public Nullable<bool> LicenseDoorIsREX { get; set; }

        /// <summary>
        /// In ListComponent's reflection mapping the TypeConverter attribute takes precedence over
        /// Enum.Parse, so GatewayTypesFlags is read by SmartLinkEnumConverter.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        [TypeConverter(typeof(SmartLinkEnumConverter<GatewayTypesFlags>))]
        public Nullable<GatewayTypesFlags> GatewayTypeSupported { get; set; }


        /// <summary>
        /// These members are not public, so XmlSerializer leaves them out and ListComponent's
        /// public-only property lookup never fills them from a row.
        /// </summary>
        protected Nullable<int> ID { get; set; }

        protected OperatorSession Session { get; set; }

        protected DataComponentState State { get; set; }
    }
}
