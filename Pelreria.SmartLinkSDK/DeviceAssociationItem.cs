/*
 * One row of the DeviceAssociation table: five string fields with the default SmartLinkDataField
 * attribute. CommissioningState is a plain string here, while the parent uses the
 * CommissioningStates enum. It carries no XmlRoot or component-type attribute.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Pelreria.SmartLinkSDK
{
    public class DeviceAssociationItem : DataComponent
    {
        [SmartLinkDataField]
        public string ItemID { get; set; }
        [SmartLinkDataField]
        public string Description { get; set; }
        [SmartLinkDataField]
        public string ObjectID { get; set; }
        [SmartLinkDataField]
        public string SubObjectID { get; set; }
        [SmartLinkDataField]
        public string CommissioningState { get; set; }
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponent.DataComponentState State { get; set; }
    }
}
