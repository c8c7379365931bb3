/*
 * Carries the same nine capacity counts as ControllerDefaultConfig, but each is tagged with the
 * Get operation only, there is no door list, and the class is tagged CONTROLLERPROPERTIES. The
 * counts are nullable, so a limit that was not supplied stays null rather than reading as zero.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.CONTROLLERPROPERTIES)]
    [XmlRoot(Namespace = "")]
    public class ControllerProperties : DataComponent
    {
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? DoorMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InboardDoorMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? ExtendedDoorMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? RelayMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InboardRelayMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InputMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InboardInputMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? OutputMax { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int? InboardOutputMax { get; set; }
        /// <summary>
        /// These are private, so neither subclasses nor XmlSerializer, which writes only public
        /// members, see ID, Session or State.
        /// </summary>
        private int? ID { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponent.DataComponentState State { get; set; }
    }
}
