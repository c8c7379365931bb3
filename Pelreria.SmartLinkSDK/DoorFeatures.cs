/*
 * Describes a door's features as a DeviceFeatures subtype tagged with the DOORFEATURES component
 * type. Every property carries SmartLinkDataField with the Get operation. Typed values go through
 * the named TypeConverter: the nullable booleans use SmartLinkBooleanOneZeroConverter and the two
 * enums use SmartLinkEnumToStringConverter.
 */
using System;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{

	[Serializable]
	[SmartLinkComponentType(ComponentTypes.DOORFEATURES)]
    [XmlRoot(Namespace = "")]
    public class DoorFeatures : DeviceFeatures
    {

        /// <summary>
        /// Public parameterless constructor, which XmlSerializer requires in order to create
        /// instances.
        /// </summary>
        public DoorFeatures() {


        }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int DoorID { get; set; }

        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public bool? IsElevatorCab { get; set; }

        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public bool? IsTimeAndAttendance { get; set; }

        /// <summary>
        /// Unlike the nullable flags, the two enum properties are not nullable, so a value that is
        /// never set reads as the enum's zero value.
        /// </summary>
        [TypeConverter(typeof(SmartLinkEnumToStringConverter<DoorTypes>))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)] 
        public DoorTypes AccessType { get; set; }

        [TypeConverter(typeof(SmartLinkEnumToStringConverter<DoorReaderTypes>))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)] 
        public DoorReaderTypes DoorReader { get; set; }

        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)] 
        public bool? ExtendedScheduleAllowed { get; set; }

        // Sert a display le door state correspondant a la valeur du UTValue
        [SmartLinkDataField(SmartLinkDataOperation.Get)] 
        public string UTValue { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)] 
		public string ExternalDoor { get; set; }
	}
}
