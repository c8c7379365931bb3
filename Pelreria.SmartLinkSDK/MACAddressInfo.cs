/*
 * Carries a site ID and description for MAC address data under the COMMISSIONING component type,
 * with both public fields marked for Get.
 */
using System;

using Pelreria.SmartLinkSDK.Converters;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This class is used to get information about MAC addresses on SmartLink
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.COMMISSIONING)]
    [XmlRoot(Namespace = "")]
    public class MACAddressInfo : DataComponent
    {
        #region Properties

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public Nullable<int> SiteID { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string Description { get; set; }

        #endregion

        #region Internal Properties

        /// <summary>
        /// ID, Session and State are private, so XmlSerializer and public property lookups skip
        /// them.
        /// </summary>
        private Nullable<int> ID { get; set; }

        private OperatorSession Session { get; set; }

        private DataComponent.DataComponentState State { get; set; }

        #endregion
    }
}
