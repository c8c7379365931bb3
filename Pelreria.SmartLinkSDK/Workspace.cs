/*
 * Declares Workspace as a serializable data component that adds no members of its own to
 * DataComponent.
 */
using System;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.Enumeration;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.FILTER)]
    [XmlRootAttribute(Namespace = "")]
    public class Workspace : DataComponent
    {
    
    }
}
