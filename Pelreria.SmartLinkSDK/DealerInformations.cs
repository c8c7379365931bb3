/*
 * Holds dealer contact details as five strings, each tagged with the Get operation only, under the
 * DEALERINFORMATIONS component type. XmlRoot with an empty namespace keeps the serialized root
 * element unqualified.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.DEALERINFORMATIONS)]
    [XmlRoot(Namespace = "")]
    public class DealerInformations : DataComponent
    {
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string CompanyName { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string ContactName { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string ContactEmail { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string ContactPhone { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string ContactAddress { get; set; }
        /// <summary>
        /// These three are private, so XmlSerializer leaves them out and code outside this class
        /// cannot set them.
        /// </summary>
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponent.DataComponentState State { get; set; }
    }

}
