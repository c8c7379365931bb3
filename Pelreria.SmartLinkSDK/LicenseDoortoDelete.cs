/*
 * Carries just the nullable door ID to remove, tagged with the default SmartLinkDataField; ID,
 * Session and State are protected.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class LicenseDoortoDelete : DataComponent
    {
        [SmartLinkDataField]
        public int? DoorID { get; set; }
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
