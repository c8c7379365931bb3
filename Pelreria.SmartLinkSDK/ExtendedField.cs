using System.Xml.Serialization;
using Newtonsoft.Json;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// A free-form key/value pair, mapped by property name.
    /// </summary>
    public class ExtendedField : DataComponent
    {
        [SmartLinkDataField]
        public string Key { get; set; }
        [SmartLinkDataField]
        public string Value { get; set; }
    }
}
