/*
 * Holds a controller's capacity limits as nullable counts, plus a nested list of per-door
 * configurations, under the DOORCONFIG component type. Each public property carries a
 * SmartLinkDataField or SmartLinkDataTable attribute. XmlRoot with an empty namespace makes an
 * XmlSerializer write the root element without a namespace.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.DOORCONFIG)]
    [XmlRoot(Namespace = "")]
    public class ControllerDefaultConfig : DataComponent
    {
        [SmartLinkDataField]
        public int? DoorMax { get; set; }
        [SmartLinkDataField]
        public int? InboardDoorMax { get; set; }
        [SmartLinkDataField]
        public int? ExtendedDoorMax { get; set; }
        [SmartLinkDataField]
        public int? RelayMax { get; set; }
        [SmartLinkDataField]
        public int? InboardRelayMax { get; set; }
        [SmartLinkDataField]
        public int? InputMax { get; set; }
        [SmartLinkDataField]
        public int? InboardInputMax { get; set; }
        [SmartLinkDataField]
        public int? OutputMax { get; set; }
        [SmartLinkDataField]
        public int? InboardOutputMax { get; set; }
        [SmartLinkDataTable(typeof(DoorConfig))]
        public List<DoorConfig> DoorConfigs { get; set; }
        /// <summary>
        /// ID, Session and State are not public, so XmlSerializer skips them; protected access
        /// still leaves them reachable from subclasses.
        /// </summary>
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
