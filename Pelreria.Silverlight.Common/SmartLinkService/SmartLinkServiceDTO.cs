// Data contracts the proxy's contract (Reference.cs) names and does not hold.
namespace Pelreria.Silverlight.Common.SmartLinkService {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// One row of a service answer or request: column name to raw string value.
    /// </summary>
    [DataContract(Name="SmartLinkServiceDTO", Namespace="http://schemas.datacontract.org/2004/07/Pelreria.Data.Provider.WCF")]
    public partial class SmartLinkServiceDTO : object, IExtensibleDataObject {
        
        public ExtensionDataObject ExtensionData { get; set; }
        
        [DataMember()]
        public Dictionary<string, string> Columns { get; set; }
    }
    
    /// <summary>
    /// The fault detail the service sends with an error; its Message tells the error.
    /// </summary>
    [DataContract(Name="ExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/System.ServiceModel")]
    public partial class ExceptionDetail : object, IExtensibleDataObject {
        
        public ExtensionDataObject ExtensionData { get; set; }
        
        [DataMember()]
        public string Message { get; set; }
    }
}
