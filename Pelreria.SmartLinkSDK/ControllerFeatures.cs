/*
 * Adds one flag, Elevator, on top of DeviceFeatures under the CONTROLLERFEATURES component type.
 * Its field attribute lists only Get, and a TypeConverter is attached for its conversion.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.CONTROLLERFEATURES)]
    [XmlRoot(Namespace = "")]
    public class ControllerFeatures : DeviceFeatures
    {
        [TypeConverter(typeof(SmartLinkBooleanOneZeroConverter))]
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public bool Elevator { get; set; }
    }
}
