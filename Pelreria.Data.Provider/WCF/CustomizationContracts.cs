using System.Runtime.Serialization;

namespace Pelreria.Data.Provider.WCF
{
    /// <summary>
    /// A customization item as the service shows it: its id and its file name.
    /// </summary>
    [DataContract]
    public class CustomItem
    {
        [DataMember]
        public string DefaultFileName { get; set; }

        [DataMember]
        public string ID { get; set; }
    }

    [DataContract]
    public class CustomHTML : CustomItem { }

    [DataContract]
    public class CustomStyle : CustomItem { }

    [DataContract]
    public class CustomXML : CustomItem { }

    [DataContract]
    public class CustomizationConfigHTML : CustomItem { }

    [DataContract]
    public class CustomizationConfigStyle : CustomItem { }

    [DataContract]
    public class CustomizationConfigXML : CustomItem { }

    /// <summary>
    /// The HTML, style sheet and XML items of a customization.
    /// </summary>
    [DataContract]
    public class Customization
    {
        [DataMember]
        public CustomHTML[] HTMLList { get; set; }

        [DataMember]
        public CustomStyle[] StyleList { get; set; }

        [DataMember]
        public CustomXML[] XMLList { get; set; }
    }

    /// <summary>
    /// The HTML, style sheet and XML items of the operator's current customization.
    /// </summary>
    [DataContract]
    public class CustomizationConfig
    {
        [DataMember]
        public CustomizationConfigHTML[] HTMLList { get; set; }

        [DataMember]
        public CustomizationConfigStyle[] StyleList { get; set; }

        [DataMember]
        public CustomizationConfigXML[] XMLList { get; set; }
    }
}
