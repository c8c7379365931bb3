/*
 * Describes one reader on a module by address, serial number, class, type and associated door, all
 * strings with the default SmartLinkDataField attribute. ID, Session and State are protected, so
 * XmlSerializer does not write them.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class ModuleOSDPItem : DataComponent
    {
        [SmartLinkDataField]
        public string OSDPReaderAddress { get; set; }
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
