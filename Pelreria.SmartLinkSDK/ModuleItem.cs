/*
 * Describes one module as seven strings with the default SmartLinkDataField attribute: serial
 * number, class, type, associated door, reader template and two terminal usages. The door and
 * template IDs are held as strings, not numbers.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class ModuleItem : DataComponent
    {
        [SmartLinkDataField]
        public string ModuleSerialNumber { get; set; }
        [SmartLinkDataField]
        public string ModuleClass { get; set; }
        [SmartLinkDataField]
        public string ModuleType { get; set; }
        [SmartLinkDataField]
        public string ModuleAssociatedDoorId { get; set; }
        [SmartLinkDataField]
        public string ModuleReaderTemplateId { get; set; }
        [SmartLinkDataField]
        public string ModuleTerminal1Usage { get; set; }
        [SmartLinkDataField]
        public string ModuleTerminal2Usage { get; set; }
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
