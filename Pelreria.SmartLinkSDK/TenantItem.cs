/*
 * Holds one tenant entry with its position, numeric ID and name, each marked as a data field.
 */
using Pelreria.SmartLinkSDK.Attributes;
using System;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [XmlRoot(Namespace = "")]
    public class TenantItem : DataComponent
    {
        [SmartLinkDataField]
        public int TenantPosition { get; set; }

        [SmartLinkDataField]
        public int TenantID { get; set; }

        [SmartLinkDataField]
        public string TenantName { get; set; }

        /// <summary>
        /// These members are private, so derived types and outside callers cannot reach them
        /// through TenantItem.
        /// </summary>
        private OperatorSession Session { get; set; }
        private int? ID { get; set; }
        private new DataComponentState State { get; set; }
    }
}
