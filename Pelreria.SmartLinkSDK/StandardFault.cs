using System.Runtime.Serialization;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// The fault the REST service returns, with the error text in both languages.
    /// </summary>
    [DataContract]
    public class StandardFault
    {
        [DataMember]
        public string FirstLanguageErrorDescription { get; set; }

        [DataMember]
        public string SecondLanguageErrorDescription { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string VisibleMessage { get; set; }
    }
}
