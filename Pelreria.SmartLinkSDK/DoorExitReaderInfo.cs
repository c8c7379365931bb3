/*
 * Pairs a door id with its main door number and description in a plain class with no SmartLink
 * attributes, and DoorExitReaderInfos lists these records.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;
using log4net;
using Pelreria.Enumeration;
using Pelreria.SmartLinkSDK.Attributes;
using Pelreria.SmartLinkSDK.Converters;

namespace Pelreria.SmartLinkSDK
{
    public class DoorExitReaderInfo
    {
        public int? DoorId { get; set; }

        public int? MainDoorNumber { get; set; }

        public string MainDoorDescription { get; set; }
    }

    public class DoorExitReaderInfos : ListComponent<DoorExitReaderInfo>
    {
        public DoorExitReaderInfos()
        {
        }

        /// <summary>
        /// Calls base(table) without the isTemplateOnly argument that the other lists here pass.
        /// </summary>
        public DoorExitReaderInfos(SmartLinkDataTable table)
            : base(table)
        {
        }
    }
}
