/*
 * Extends DeviceItem with an input's normal condition, converted through the NormalConditions enum
 * converter, and a monitoring schedule ID; both are tagged Add.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    public class InputItem : DeviceItem
    {
        [TypeConverter(typeof(SmartLinkEnumIntConverter<NormalConditions>))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public NormalConditions InputState { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public int MonitoringScheduleID { get; set; }
    }

}
