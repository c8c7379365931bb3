using System.Collections.Generic;
using Pelreria.Data.Provider.Interface;

namespace Pelreria.Data.Provider.Base
{
    /// <summary>
    /// An access level with its door, schedule and floor group entries.
    /// </summary>
    public class AccessLevel : ReturnSendData
    {
        public string AccessLevelID { get; set; }
        public string PrimaryName { get; set; }
        public string SecondaryName { get; set; }
        public List<IAccessLevelItem> Items { get; set; }
    }

    /// <summary>
    /// The holidays of one range, one DTO per holiday with the columns the server sent.
    /// </summary>
    public class HolidayRange : ReturnSendData
    {
        public List<SmartLinkServiceDTO> Holidays { get; set; }
    }
}
