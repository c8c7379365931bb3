/*
 * Holds one event's display fields as strings, filled from a SmartLinkServiceDTO by matching its
 * column names to property names.
 */
using System;


namespace Pelreria.Data.Provider.Base
{
    public class Event
    {
        /// <summary>
        /// Leaves every property null; callers set them directly.
        /// </summary>
        public Event()
        {
        }

        public String EventDate{ get; set; }
        public String EventDescription{ get; set; }
        public String EventFirstElement{ get; set; }
        public String EventSecondElement{ get; set; }
        public String EventThirdElement{ get; set; }
        public String EventFourthElement{ get; set; }
        public String EventColor{ get; set; }


        /// <summary>
        /// Each property is copied only when the DTO has a column with exactly that name, so
        /// missing columns leave the property null and extra columns are ignored. Values are not
        /// parsed: EventDate keeps whatever text form the service sent.
        /// </summary>
        public Event(SmartLinkServiceDTO DTO)
        {

            if (DTO.Columns.ContainsKey("EventDate"))
                EventDate = DTO.Columns["EventDate"];
            
            if (DTO.Columns.ContainsKey("EventColor"))
                EventColor = DTO.Columns["EventColor"];

            if (DTO.Columns.ContainsKey("EventDescription"))
                EventDescription = DTO.Columns["EventDescription"];

            if (DTO.Columns.ContainsKey("EventFirstElement"))    
                EventFirstElement = DTO.Columns["EventFirstElement"];
            
            if (DTO.Columns.ContainsKey("EventSecondElement"))    
                EventSecondElement = DTO.Columns["EventSecondElement"];

            if (DTO.Columns.ContainsKey("EventThirdElement"))    
                EventThirdElement = DTO.Columns["EventThirdElement"];

            if (DTO.Columns.ContainsKey("EventFourthElement"))    
                EventFourthElement = DTO.Columns["EventFourthElement"];
        }
    }
}
