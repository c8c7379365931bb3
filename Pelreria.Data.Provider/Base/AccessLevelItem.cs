/*
 * Plain data holder that links an access level to a door, a schedule and a floor group by ID, with
 * display description text for each of them.
 */
using Pelreria.Data.Provider.Interface;

namespace Pelreria.Data.Provider.Base
{
    public class AccessLevelItem : IAccessLevelItem
    {
        public string AccessLevelID { get; set; }
        public string DoorReferenceID { get; set; }
        public string ScheduleID { get; set; }
        public string FloorGroupID { get; set; }

        public string DoorDescription { get; set; }
        public string FloorGroupDescription { get; set; }
        public string ScheduleDescription { get; set; }
    }
}
