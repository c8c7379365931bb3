/*
 * Carries the settings used to enroll a controller: its MAC address, the gateway, cluster and site
 * it joins, site connection details, its reader driver, and two sets of door settings. The second
 * set repeats the first set's descriptions, door contact, REX contact and exit reader flag under a
 * Second prefix.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using log4net;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.ENROLLMENTCONTROLLER)]
    [XmlRoot(Namespace = "")]
    public class EnrollmentController : DataComponent
    {
        #region Atttributes
        [SmartLinkDataField]
        public string MACAddress { get; set; }

        /// <summary>
        /// GatewayId, ClusterId and SiteId are plain int, so an unset value reads 0 rather than
        /// null, unlike the int? ids in other components here.
        /// </summary>
        [SmartLinkDataField]
        public int GatewayId { get; set; }

        [SmartLinkDataField]
        public int ClusterId { get; set; }

        [SmartLinkDataField]
        public int SiteId { get; set; }

        [SmartLinkDataField]
        public string NewSiteConnectionType { get; set; }

        [SmartLinkDataField]
        public string SiteConnectionDescription1 { get; set; }

        [SmartLinkDataField]
        public string SiteConnectionDescription2 { get; set; }

        [SmartLinkDataField]
        public string ReaderDriverName { get; set; }

        [SmartLinkDataField]
        public string Description1 { get; set; }

        [SmartLinkDataField]
        public string Description2 { get; set; }

        [SmartLinkDataField]
        public string DoorContact { get; set; }

        [SmartLinkDataField]
        public string RexContact { get; set; }

        /// <summary>
        /// Flags such as EnableExitReader are strings, so this class does no check on their text.
        /// </summary>
        [SmartLinkDataField]
        public string EnableExitReader { get; set; }

        [SmartLinkDataField]
        public string BillingZipId { get; set; }

        [SmartLinkDataField]
        public string SecondDescription1 { get; set; }

        [SmartLinkDataField]
        public string SecondDescription2 { get; set; }

        [SmartLinkDataField]
        public string SecondDoorContact { get; set; }

        [SmartLinkDataField]
        public string SecondRexContact { get; set; }

        [SmartLinkDataField]
        public string SecondEnableExitReader { get; set; }
        #endregion
    }
}
