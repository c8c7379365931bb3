/*
 * Holds a video record's identifier, description and time, with the time kept as a string.
 * EventVideos lists these, either built from a SmartLinkDataTable or starting empty.
 */
using System;

namespace Pelreria.SmartLinkSDK
{
    public class EventVideo
    {
        #region Properties
        public string DateTime { get; set; }
        public string Description { get; set; }
        public string VideoRecordID { get; set; }
        #endregion
    }

    public class EventVideos : ListComponent<EventVideo>
    {
        public EventVideos() : base() { }

        public EventVideos(SmartLinkDataTable table) : base(table) { }
    }
}
