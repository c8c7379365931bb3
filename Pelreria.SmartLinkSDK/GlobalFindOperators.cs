/*
 * Holds an operator's id, name, login name, email, master account id and account id in a plain
 * class without SmartLink attributes, and GlobalFindOperators collects these records.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using log4net;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class GlobalFindOperator
    {
        public int PKData { get; set; }

        public string OperatorName { get; set; }

        public string OperatorLoginName { get; set; }

        public string OperatorEmail { get; set; }

        /// <summary>
        /// MasterAccountID is an int, while AccountID is a string.
        /// </summary>
        public int MasterAccountID { get; set; }

        public string AccountID { get; set; }
    }

    public class GlobalFindOperators : ListComponent<GlobalFindOperator>
    {
        public GlobalFindOperators()
        {
        }

        public GlobalFindOperators(SmartLinkDataTable table)
            : base(table)
        {
        }
    }
}
