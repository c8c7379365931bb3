/*
 * Declares a serializable site feature set: counts of defined and disabled controllers and a
 * connection type, tagged with the SITEFEATURES component type.
 */
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using System;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.SITEFEATURES)]
    [XmlRoot(Namespace = "")]
    public class SiteFeatures : ComponentFeatures
    {
        public int DefinedControllers { get; set; }
        public int DisableControllers { get; set; }
        public ConnectionTypes ConnectionType { get; set;}
    }
}
