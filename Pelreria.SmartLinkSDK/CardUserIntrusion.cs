using Newtonsoft.Json;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Describes the CardUserIntrusion for cards.
    /// </summary>
    public class CardUserIntrusion : DataComponent
    {

        /// <summary>
        /// Gets or sets the Intruder PanelID value.
        /// </summary>
        [Attributes.SmartLinkDataField]
        public string PanelID { get; set; }

        /// <summary>
        /// Gets or sets the Intruder ComponentID value.
        /// </summary>
        [Attributes.SmartLinkDataField]
        public string ComponentID { get; set; }

    } // CardUserIntrusion
}
