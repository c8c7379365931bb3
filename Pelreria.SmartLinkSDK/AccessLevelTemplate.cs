/*
 * Describes one access-level entry per door as a plain class with public properties. The two
 * nullable flags carry a TypeConverter, so null means the value was not given.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    public class AccessLevelTemplate
    {
        public string DoorID { get; set; }
        public string Description { get; set; }
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? ExtendedSchedule { get; set; }
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        public bool? ElevatorCab { get; set; }
    }
}
