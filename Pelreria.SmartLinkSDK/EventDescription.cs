/*
 * Plain data holder for an event's text, number and object reference. EventDescriptions lists
 * these, either built from a SmartLinkDataTable or starting empty.
 */
namespace Pelreria.SmartLinkSDK
{
    public class EventDescription
    {
        #region Properties
        public string Event { get; set; }
        public int? EventNumber { get; set; }
        public int? ObjectReference { get; set; }
        #endregion
    }

   public class EventDescriptions : ListComponent<EventDescription>
    {
        public EventDescriptions() : base() { }

        public EventDescriptions(SmartLinkDataTable table) : base(table) { }
    }
}
