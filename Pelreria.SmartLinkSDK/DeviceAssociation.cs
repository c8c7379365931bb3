/*
 * Models an association between devices. The names and comment carry the default
 * SmartLinkDataField, the Items string is tagged for both Update and Add, and the commissioning
 * state is tagged Get only. A nested table holds the DeviceAssociationItem rows.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.DEVICEASSOCIATION)]
    [XmlRoot(Namespace = "")]
    public class DeviceAssociation : DataComponent
    {
        [SmartLinkDataField]
        public string PrimaryName { get; set; }
        [SmartLinkDataField]
        public string SecondaryName { get; set; }
        [SmartLinkDataField]
        public string Comment { get; set; }
        /// <summary>
        /// Update and Add are combined with a bitwise OR, so this one attribute tags the field for
        /// both operations.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Update | SmartLinkDataOperation.Add)]
        public string Items { get; set; }
        [TypeConverter(typeof(SmartLinkEnumIntConverter<CommissioningStates>))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public CommissioningStates CommissioningStateAsParent { get; set; } 
        [SmartLinkDataTable(typeof(DeviceAssociationItem))]
        public List<DeviceAssociationItem> DeviceAssociationItems { get; set; }
        private OperatorSession Session { get; set; }
        private DataComponent.DataComponentState State { get; set; }
    }
}
