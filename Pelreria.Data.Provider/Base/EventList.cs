using System.Collections.Generic;

namespace Pelreria.Data.Provider.Base
{
    /// <summary>
    /// Summary:
    ///     Retourne une liste d'event
    ///         Events
    /// </summary>
    public class EventList : ReturnSendData
    {
        /// <summary>
        /// Event list carried with the result data.
        /// </summary>
        public List<Event> Events { get; set; }
    }
}
