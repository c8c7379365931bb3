/*
 * Declares a technician login account as a data component with a nullable numeric ID and a name,
 * each mapped to its own data field. It also declares a list component built from a data table.
 */
using Pelreria.SmartLinkSDK.Attributes;
using System;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    [Serializable]
    [XmlRoot(Namespace = "")]
    public class TechnicianLoginAccount : DataComponent
    {
        [SmartLinkDataField("TECHNICIANLOGINACCOUNTVALUE")]
        public int? AccountID { get; set; }
        [SmartLinkDataField("TECHNICIANLOGINACCOUNT")]
        public string AccountName { get; set; }

        protected new int? ID { get; set; }
        protected new OperatorSession Session { get; set; }
        protected new DataComponentState State { get; set; }
    }

    public class TechnicianLoginAccounts : ListComponent<TechnicianLoginAccount>
    {
        public TechnicianLoginAccounts()
        {

        }

        /// <summary>
        /// Passes the table to the ListComponent base constructor, as ComponentFullStatus does.
        /// </summary>
        public TechnicianLoginAccounts(SmartLinkDataTable table) : base(table, true)
        {

        }
    }
}
