/*
 * Extends DeviceItem with a relay's operation mode, converted the same way as OutputItem's, plus
 * activation and disable schedule IDs. All three are tagged Add, and the IDs are non-nullable ints
 * that default to 0.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    public class RelayItem : DeviceItem
    {
        [TypeConverter(typeof(SmartLinkEnumIntConverter<OperationModes>))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public OperationModes Mode { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public int ActivationScheduleID { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public int DisableScheduleID { get; set; }
    }
}
