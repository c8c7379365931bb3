/*
 * Carries a REST command's HTTP status, message and optional fault as an XML-serializable result.
 */
using Pelreria.SmartLinkSDK;
using System.Net;
using System.Xml.Serialization;

namespace Pelreria.WCF.REST
{
    /// <summary>
    /// Serializes the root element without an XML namespace.
    /// </summary>
    [XmlRoot(Namespace = "")]
    public class ServiceCommandResultInfo
    {
        public HttpStatusCode StatusCode { get; set; }
        
        public string StatusMessage { get; set; }
        
        public bool HasFault { get; set; }

        public StandardFault Fault { get; set; }
    }
}
