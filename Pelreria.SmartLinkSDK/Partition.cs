/*
 * Describes a partition by a primary and a secondary name, both marked as SmartLink data fields;
 * the class is tagged as a panel component and writes its XML root with no namespace.
 */
using System;
using Pelreria.Enumeration;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [SmartLinkComponentType(ComponentTypes.PANELCOMPONENT)]
    [XmlRoot(Namespace = "")]
    public class Partition : DataComponent
    {
        [SmartLinkDataField]
        public string PrimaryName { get; set; }

        [SmartLinkDataField]
        public string SecondaryName { get; set; }

        public Partition()
            : base()
        {
        }
    }
}
