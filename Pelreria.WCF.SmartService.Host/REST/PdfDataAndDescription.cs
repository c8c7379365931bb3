using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelreria.Data.Provider.Base;

namespace Pelreria.WCF.REST
{
    /// <summary>
    /// What GetPdf is posted: the rows of the report (the access level items) and the description
    /// that titles it.
    /// </summary>
    [DataContract(Namespace = "")]
    public class PdfDataAndDescription
    {
        [DataMember]
        public List<AccessLevelItem> Data { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
