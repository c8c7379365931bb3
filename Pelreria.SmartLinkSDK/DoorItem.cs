/*
 * Extends DeviceItem with a door's settings: two enum choices and four flags, all tagged Add. The
 * enums use SmartLinkEnumIntConverter with their own type argument, and the flags share
 * SmartLinkBooleanOneZeroConverter, so all six go through a TypeConverter.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    public class DoorItem : DeviceItem
    {
        [TypeConverter(typeof(SmartLinkEnumIntConverter<DoorTypes>))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public DoorTypes DoorType { get; set; }
        [TypeConverter(typeof(SmartLinkEnumIntConverter<LockTypes>))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public LockTypes LockType { get; set; }
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public bool Contact { get; set; }
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public bool RequestExit { get; set; }
        /// <summary>
        /// Non-nullable bool, so a door created without setting this reads as false rather than
        /// null.
        /// </summary>
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public bool SameDoor { get; set; }
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Add)]
        public bool UsePushButtonAsInput { get; set; }
    }
}
