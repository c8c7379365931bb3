using System.Linq;

using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// This component is used to display the list of card transactions (events) of a specific card credential number.
    /// </summary>
    /// <remarks>
    /// The Card transaction component represents only one transaction. This component
    /// cannot be used to get a list of transactions of a card. In general Card Related
    /// Info components are returned when a transaction is requested, this way you can
    /// get a list of transactions.
    /// </remarks>
    public class CardTransaction : DataComponent
    {
        /// <summary>
        /// All three fields are Get-only, so a transaction is filled from the server and never sent
        /// back; lists of them come through CardRelatedInfo.CardTransactions.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string EventCard { get; set; }

        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string Description { get; set; }

        /// <summary>
        /// The date is kept as the raw string received, so ordering or comparing transactions by
        /// date needs parsing first.
        /// </summary>
        [SmartLinkDataField(SmartLinkDataOperation.Get)]
        public string TransactionDate { get; set; }

        #region Hidden variables as properties
        /// <summary>
        /// This method is used to bypass a problem with the parent class reference when
        /// we want to serialize/deserialize derived DataComponent classes.
        /// It allows to hide (not serialize or deserialize) protected and private variables.
        /// These variables are for internal use only and are being set after calling 
        /// methods such as GetComponent, etc.
        /// The variables are the ones we would want to serialize but are either protected
        /// or private.
        /// They do not have to be real properties but they do have to be declared like 
        /// one. We therefore have to hide them from normal Xml processing.
        /// </summary>
        /// <remarks>
        /// If you want to serialize such variables, you'll need to add the proper
        /// XmlElement attribute on the property you are adding manually. We've not found
        /// a way to do it automatically.
        /// </remarks>
        private int? ID { get; set; }
        /// <summary>
        /// Private like the same members in the other components, so they are left out of XML
        /// processing.
        /// </summary>
        private OperatorSession Session { get; set; }
        private DataComponentState State { get; set; }
        #endregion
    }
}
