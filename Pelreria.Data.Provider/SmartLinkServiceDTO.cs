/*
 * Data-contract wrapper that carries one row as column-name to string-value pairs. Columns is null
 * until it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelreria.Data.Provider
{
    [DataContract]
    public class SmartLinkServiceDTO 
    {
        #region DataMembers

        [DataMember]
        public Dictionary<string, string> Columns { get; set; }

        #endregion
    }
}
