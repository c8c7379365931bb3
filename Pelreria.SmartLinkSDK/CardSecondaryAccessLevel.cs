using Newtonsoft.Json;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Describes the CardSecondaryAccessLevel for cards.
    /// </summary>
    public class CardSecondaryAccessLevel : DataComponent
    {

        /// <summary>
        /// Gets or sets the GatewaySiteID value.
        /// </summary>
        [Attributes.SmartLinkDataField("GatewaySiteID")]
        public string GatewaySiteID { get; set; }

        /// <summary>
        /// Gets or sets the AccessLevelID value.
        /// </summary>
        [Attributes.SmartLinkDataField("AccessLevelID")]
        public string AccessLevelID { get; set; }

        /// <summary>
        /// Gets or sets the UseEndDate value.
        /// </summary>
        [Attributes.SmartLinkDataField("UseEndDate")]
        public string UseEndDate { get; set; }

        /// <summary>
        /// Gets or sets the EndDate value.
        /// </summary>
        [Attributes.SmartLinkDataField("EndDate")]
        public string EndDate { get; set; }

    } // CardSecondaryAccessLevel
}
