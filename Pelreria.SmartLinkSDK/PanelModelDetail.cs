/*
 * One panel model entry whose Description carries the data field name PanelModelDetails, not its
 * own.
 */
using Pelreria.SmartLinkSDK.Attributes;

namespace Pelreria.SmartLinkSDK
{
    public class PanelModelDetail : DataComponent
    {
        [SmartLinkDataField("PanelModelDetails")]
        public string Description { get; set; }

        protected int? ID { get; set; }
        protected DataComponent.DataComponentState State { get; set; }
    }
}
