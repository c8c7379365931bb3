/*
 * Describes a device's input feature as a DeviceFeatures subtype, tagged with the INPUTFEATURES
 * component type and serialized as XML with no namespace. Its three properties, input ID, STValue
 * and ExternalDoor, all carry the Get data operation.
 */
using System;
using System.Xml.Serialization;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// DeviceInput: Encapsulate all data and methods relative to the
    /// device input fetature. 
    /// </summary>
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.INPUTFEATURES)]
    [XmlRoot(Namespace = "")]
    public class InputFeatures : DeviceFeatures
    {
        public InputFeatures()
            : base()
        {
        }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public int InputID { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string STValue { get; set; }
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string ExternalDoor { get; set; }
        

    }
}
