/*
 * Extends DeviceItem with an output's operation mode and selected door. Both are enums tagged Add,
 * and each is given SmartLinkEnumIntConverter with its own enum type.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    public class OutputItem : DeviceItem
    {
        [TypeConverter(typeof(SmartLinkEnumIntConverter<OperationModes>))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public OperationModes Mode { get; set; }
        [TypeConverter(typeof(SmartLinkEnumIntConverter<SelectDoors>))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public SelectDoors SelectDoor { get; set; }
    }
}
