using System;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    using Pelreria.Enumeration;
    using Pelreria.SmartLinkSDK.Attributes;

    /// <summary>
    /// Reuses every OperatorInfo member and only adds its component type tag.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "")]
    [SmartLinkComponentType(ComponentTypes.ACCOUNTSETTINGS)]
    public class AccountSettings : OperatorInfo
    {
    }
}
