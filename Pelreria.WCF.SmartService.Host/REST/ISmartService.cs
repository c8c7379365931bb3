/*
 * Declares the REST operations for cameras, recorders, video views and playbacks. Each operation
 * binds an HTTP verb and a query-string template to a method, and the template's variables fill
 * that method's parameters by name. The session key travels as sdKey in every call, and the record
 * travels as id, or as brand for GetAllDVRCameraDetails. Writes take the request's XML body, reads
 * take a version value, and every operation declares StandardFault as the detail type of its
 * faults.
 */
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml;
using Pelreria.SmartLinkSDK;

namespace Pelreria.WCF.REST
{
    /// <summary>
    /// Interface ISmartService: the video jobs of the REST service. Each answers an XML stream, or
    /// a StandardFault document when SmartLink answers an error code. Bodies are XmlElement: an
    /// XmlDocument body parameter fails to deserialize under Mono and kills the process.
    /// </summary>
    [ServiceContract(Name = "SmartService", Namespace = "SmartService.example")]
    public interface ISmartService
    {
        /// <summary>
        /// Bare body style makes the whole request body the XML element, not wrapped in an element
        /// named after the parameter, so the body needs no matching query value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebInvoke(Method = WebRequestMethods.Http.Put, UriTemplate = "UpdateCamera?sdKey={STRSessionKey}&id={STRID}",
            BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Xml)]
        Stream UpdateCamera(string STRSessionKey, string STRID, XmlElement XML);

        /// <summary>
        /// The verb is a string literal because WebRequestMethods.Http has no constant for DELETE.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebInvoke(Method = "DELETE", UriTemplate = "DeleteCamera?sdKey={STRSessionKey}&id={STRID}")]
        Stream DeleteCamera(string STRSessionKey, string STRID);

        /// <summary>
        /// A query value left out of the request URL reaches the method as null.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebGet(UriTemplate = "GetDisplayCamera?sdKey={STRSessionKey}&id={STRID}&version={STRVersion}")]
        Stream GetDisplayCamera(string STRSessionKey, string STRID, string STRVersion);

        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebGet(UriTemplate = "GetDVR?sdKey={STRSessionKey}&id={STRID}")]
        Stream GetDVR(string STRSessionKey, string STRID);

        /// <summary>
        /// Adding a recorder uses POST while UpdateDVR uses PUT; both take the same key, id and
        /// bare XML body.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "AddDVR?sdKey={STRSessionKey}&id={STRID}",
            BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Xml)]
        Stream AddDVR(string STRSessionKey, string STRID, XmlElement XML);

        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebInvoke(Method = WebRequestMethods.Http.Put, UriTemplate = "UpdateDVR?sdKey={STRSessionKey}&id={STRID}",
            BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Xml)]
        Stream UpdateDVR(string STRSessionKey, string STRID, XmlElement XML);

        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebInvoke(Method = "DELETE", UriTemplate = "DeleteDVR?sdKey={STRSessionKey}&id={STRID}")]
        Stream DeleteDVR(string STRSessionKey, string STRID);

        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebGet(UriTemplate = "GetDisplayVideoView?sdKey={STRSessionKey}&id={STRID}&version={STRVersion}")]
        Stream GetDisplayVideoView(string STRSessionKey, string STRID, string STRVersion);

        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebGet(UriTemplate = "GetDVRCameraDetails?sdKey={STRSessionKey}&id={STRID}&version={STRVersion}")]
        Stream GetDVRCameraDetails(string STRSessionKey, string STRID, string STRVersion);

        /// <summary>
        /// The identifier is a query value, so a base64 one can arrive without its '=' padding;
        /// EncryptionDecryptionHelper.Decrypt puts that padding back.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebGet(UriTemplate = "GetAllDVRCameraDetails?sdKey={STRSessionKey}&brand={STRBrand}&version={STRVersion}&identifier={identifier}")]
        Stream GetAllDVRCameraDetails(string STRSessionKey, string STRBrand, string STRVersion, string identifier);

        /// <summary>
        /// The query key id fills the template variable STRVideoID, whose name must match the
        /// method parameter; renaming one without the other makes the service fail to open.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebGet(UriTemplate = "GetEventVideoPlayback?sdKey={STRSessionKey}&id={STRVideoID}&version={STRVersion}")]
        Stream GetEventVideoPlayback(string STRSessionKey, string STRVideoID, string STRVersion);
    }
}
