/*
 * Declares no members; all behaviour comes from DataComponent, and the attributes only tag it as
 * DATAROOT.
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
    [SmartLinkComponentType(ComponentTypes.DATAROOT)]
    [XmlRoot(Namespace = "")]
    public class DataRoot : DataComponent 
    {
    }
}
