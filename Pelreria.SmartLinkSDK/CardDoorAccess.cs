using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    /// Describes the CardDoorAccess for cards.
    /// </summary>
    public class CardDoorAccess : DataComponent
    {

        /// <summary>
        /// Gets or sets the DoorID value.
        /// </summary>
        [Attributes.SmartLinkDataField]
        public string DoorID { get; set; }

        /// <summary>
        /// Gets or sets the ScheduleID value.
        /// </summary>
        [Attributes.SmartLinkDataField]
        public string ScheduleID { get; set; }

        /// <summary>
        /// Gets or sets the Prevent value.
        /// </summary>
        [Attributes.SmartLinkDataField]
        [TypeConverter(typeof(Converters.SmartLinkBooleanOneZeroConverter))]
        public bool? Prevent { get; set; }

        /// <summary>
        /// Gets or sets the SiteID value.
        /// </summary>
        [Attributes.SmartLinkDataField]
        public string SiteID { get; set; }

        /// <summary>
        /// Gets or sets the Last Access DateTime
        /// </summary>
        [Attributes.SmartLinkDataField(Attributes.SmartLinkDataOperation.Get)]
        public string LastAccessDateTime { get; set; }

        /// <summary>
        /// Marked for the Get operation only, unlike DoorID, ScheduleID, Prevent and SiteID, which
        /// carry no operation argument. The LastAccess fields all follow this rule, so keep it when
        /// adding similar fields.
        /// </summary>
        [Attributes.SmartLinkDataField(Attributes.SmartLinkDataOperation.Get)]
        public string LastAccessEvent { get; set; }

        /// <summary>
        /// Get-only like LastAccessEvent; holds the description text that goes with that event.
        /// </summary>
        [Attributes.SmartLinkDataField(Attributes.SmartLinkDataOperation.Get)]
        public string LastAccessEventDescription { get; set; }

        /// <summary>
        /// Get-only; a door id separate from DoorID above.
        /// </summary>
        [Attributes.SmartLinkDataField(Attributes.SmartLinkDataOperation.Get)]
        public string LastAccessDoorId { get; set; }

        /// <summary>
        /// Get-only; description of LastAccessDoorId.
        /// </summary>
        [Attributes.SmartLinkDataField(Attributes.SmartLinkDataOperation.Get)]
        public string LastAccessDoorDescription { get; set; }

    }

}
