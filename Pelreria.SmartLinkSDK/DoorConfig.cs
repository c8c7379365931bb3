/*
 * Holds one door's configuration as pairs: each nullable numeric field, such as DoorId or
 * FkOutputLed, is followed by a matching ComponentStateInfos field with its own converter.
 * ControllerDefaultConfig lists these rows through its SmartLinkDataTable attribute.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;
using System.ComponentModel;

namespace Pelreria.SmartLinkSDK
{
    public class DoorConfig: DataComponent
    {
        [SmartLinkDataField]
        public int? DoorId { get; set; }
        /// <summary>
        /// The enum is nullable, so a state left unset stays null; the generic converter argument
        /// ties conversion to ComponentStateInfos.
        /// </summary>
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<ComponentStateInfos>))]
        public ComponentStateInfos? DoorIdState { get; set; }
        [SmartLinkDataField]
        public int? FkDataDoorContact { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<ComponentStateInfos>))]
        public ComponentStateInfos? FkDataDoorContactState { get; set; }
        [SmartLinkDataField]
        public int? FkREXContact { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<ComponentStateInfos>))]
        public ComponentStateInfos? FkREXContactState { get; set; }
        [SmartLinkDataField]
        public int? FkOutputLed { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<ComponentStateInfos>))]
        public ComponentStateInfos? FkOutputLedState { get; set; }
        [SmartLinkDataField]
        public int? FkOutputBuzzer { get; set; }
        [SmartLinkDataField]
        [TypeConverter(typeof(SmartLinkEnumIntConverter<ComponentStateInfos>))]
        public ComponentStateInfos? FkOutputBuzzerState { get; set; }
        /// <summary>
        /// Protected, so DoorConfig subclasses can reach them, while XmlSerializer skips them
        /// because they are not public.
        /// </summary>
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
