using System.Xml.Serialization;
using Newtonsoft.Json;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// A free-form key/value pair. With no data-field attributes it relies on default mapping by
    /// property name.
    /// </summary>
    public class ExtendedField
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
