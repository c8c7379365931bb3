/*
 * Declares a WCF contract that serves cross-domain policy files over HTTP GET. Each operation
 * returns a Stream, so the body is written raw rather than serialized.
 */
using System;
using System.IO;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.IO.Compression;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Dynamic;
using System.Security.Cryptography;
using System.Resources;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Linq.Expressions;

namespace Pelreria.WCF.REST
{
    [ServiceContract()]
    public interface IPolicyRetriever
    {
        /// <summary>
        /// Silverlight clients fetch this file from the site root before making cross-domain calls.
        /// </summary>
        [OperationContract, WebGet(UriTemplate = "/clientaccesspolicy.xml")]
        Stream GetSilverlightPolicy();

        /// <summary>
        /// Flash clients fetch this file for the same purpose.
        /// </summary>
        [OperationContract, WebGet(UriTemplate = "/crossdomain.xml")]
        Stream GetFlashPolicy();
    }
}
