/*
 * Describes one reader on a module by address, serial number, class, type and associated door, all
 * as strings with the default SmartLinkDataField attribute. It matches ModuleOSDPItem except for
 * the name of the address property.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class ModuleIoSmartOSDPItem : DataComponent
    {
        [SmartLinkDataField]
        public string IoSmartOSDPReaderAddress { get; set; }
        [SmartLinkDataField]
        public string ReaderSerialNumber { get; set; }
        [SmartLinkDataField]
        public string ReaderClass { get; set; }
        [SmartLinkDataField]
        public string ReaderType { get; set; }
        [SmartLinkDataField]
        public string ReaderAssociatedDoorId { get; set; }
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
