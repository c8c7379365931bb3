/*
 * Extends DeviceItem with six string settings for a controller, each marked with the Add operation
 * only. Together with DeviceItem's number and names, these are the fields tagged for Add.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class ControllerItem : DeviceItem
    {
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string SerialNumber { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string SameDoor { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string Passback { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string ModuleInput { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string ModuleOutput { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public string ModuleRelay { get; set; }
    }
}
