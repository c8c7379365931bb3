/*
 * Holds one entry of a door access level, linking an access level id, a schedule id and a floor
 * group id; each is nullable, so an absent link stays null.
 */
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    public class DoorAccessLevelItem : DataComponent
    {
        #region Atttributes
        [SmartLinkDataField]
        public int? AccessLevelID { get; set; }
        [SmartLinkDataField]
        public int? ScheduleID { get; set; }
        [SmartLinkDataField]
        public int? FloorGroupID { get; set; }
        #endregion

        #region Protected/Private Properties
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponentState State { get; set; }

        #endregion
    }
}
