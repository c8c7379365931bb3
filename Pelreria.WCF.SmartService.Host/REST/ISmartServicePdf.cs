/*
 * Declares the WCF REST contract for PDF generation. Its one POST operation takes sdKey from the
 * query string and a wrapped JSON body whose property is named pdfDataAndDescription, returns the
 * document as bytes, and declares StandardFault for errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;
using Pelreria.SmartLinkSDK;
using Pelreria.Data.Provider.Base;
using Newtonsoft.Json;

namespace Pelreria.WCF.REST
{
    /// <summary>
    /// An empty namespace makes the enum serialize as XML without a namespace.
    /// </summary>
    [XmlRoot(Namespace = "")]
    public enum ServiceCommandResult
    {
        /// <summary>
        /// OK is fixed at zero, so MissingParameter takes the value 1.
        /// </summary>
        OK = 0,
        MissingParameter,
    }

    /// <summary>
    /// Interface ISmartServicePdf
    /// </summary>
    [ServiceContract(Name = "SmartServicePdf", Namespace = "SmartService.example")]
    [ServiceKnownType(typeof(List<AccessLevelItem>))]
    public interface ISmartServicePdf
    {
        /// <summary>
        /// Return the bytes of a PDF document built from the posted data and description.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(StandardFault))]
        [WebInvoke(Method = WebRequestMethods.Http.Post, UriTemplate = "GetPdf?sdKey={sdKey}",
            BodyStyle = WebMessageBodyStyle.Wrapped, RequestFormat = WebMessageFormat.Json)]
        byte[] GetPdf(string sdKey, PdfDataAndDescription pdfDataAndDescription);

    }
}
