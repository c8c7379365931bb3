/*
 * Describes one licensed door: nullable numeric ID, contact and REX values, and a string number,
 * descriptions and format, all with the default SmartLinkDataField attribute.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class LicenseDoorItem : DataComponent
    {
        [SmartLinkDataField]
        public int? LicenseDoorId { get; set; }
        [SmartLinkDataField]
        public string LicenseDoorNumber { get; set; }
        [SmartLinkDataField]
        public string LicenseDoorPrimaryDescription { get; set; }
        [SmartLinkDataField]
        public string LicenseDoorSecondaryDescription { get; set; }
        [SmartLinkDataField]
        public string LicenseDoorFormatValue { get; set; }
        [SmartLinkDataField]
        public int? LicenseDoorContact { get; set; }
        [SmartLinkDataField]
        public int? LicenseDoorREX { get; set; }
        /// <summary>
        /// Protected, so subclasses can use them, while XmlSerializer, which writes only public
        /// members, leaves them out.
        /// </summary>
        protected int? ID { get; set; }
        protected OperatorSession Session { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
