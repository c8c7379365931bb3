/*
 * Defines a line status data component with one text field, plus a list component that holds many
 * line statuses and can be built from a SmartLink data table.
 */
using Pelreria.SmartLinkSDK.Attributes;
using System.Xml.Serialization;

namespace Pelreria.SmartLinkSDK
{
    public class LineStatus : DataComponent
    {
        /// <summary>
        /// The attribute names the data field LineStatus, which differs from the property name
        /// Status.
        /// </summary>
        [SmartLinkDataField("LineStatus")]
        public string Status { get; set; }

        protected new int? ID { get; set; }
        protected new OperatorSession Session { get; set; }
        protected new DataComponentState State { get; set; }
    }

    public class ComponentFullStatus : ListComponent<LineStatus>
    {
        public ComponentFullStatus()
        {

        }

        public ComponentFullStatus(SmartLinkDataTable table) : base(table, true)
        {

        }
    }
}
