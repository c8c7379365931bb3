/*
 * Two data holders, each carrying one identifier string: a door's or a door group's.
 */
namespace Pelreria.SmartLinkSDK
{
    public class ScheduleDoorContact
    {
        public string DoorID { get; set; }
    }

    public class ScheduleDoorGroupContact
    {
        public string DoorGroupID { get; set; }
    }
}
