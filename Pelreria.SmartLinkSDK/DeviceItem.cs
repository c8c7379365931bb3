/*
 * Base for the controller, door, input, output and relay item classes. It holds the number and two
 * names, each tagged Add, plus protected state that subclasses may read.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class DeviceItem : DataComponent
    {
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public int Number { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string PrimaryName { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string SecondaryName { get; set; }
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
