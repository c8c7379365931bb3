/*
 * Models one event trigger: a string ID, names in two languages and a disabled flag. It converts
 * to and from the column dictionary of a SmartLinkServiceDTO, which uses the keys TriggerID,
 * PrimaryName, SecondaryName and DisableTrigger. An ID of "-1" marks a trigger that has not been
 * stored yet.
 */
namespace Pelreria.Silverlight.EventTrigger
{
    using System.Collections.Generic;
    using Pelreria.Silverlight.Common.SmartLinkService;
    public class EventTrigger
    {
        private string id;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        private string primaryName;
        public string PrimaryName
        {
            get { return primaryName; }
            set { primaryName = value; }
        }

        private string secondaryName;
        public string SecondaryName
        {
            get { return secondaryName; }
            set { secondaryName = value; }
        }

        private bool disableTrigger;
        public bool DisableTrigger
        {
            get { return disableTrigger; }
            set { disableTrigger = value; }
        }

        public EventTrigger()
        {
            // MainPage.Save adds a trigger with the ID "-1" and updates a trigger with any other
            // ID.
            ID = "-1";
            PrimaryName = "";
            SecondaryName = "";
            DisableTrigger = false;
        }
        public EventTrigger(SmartLinkServiceDTO dto)
        {
            ID = dto.Columns["TriggerID"];
            PrimaryName = dto.Columns["PrimaryName"];
            SecondaryName = dto.Columns["SecondaryName"]; 
            // Only the exact text "1" gives true; ToSmartLinkDTO writes "1" or "0", so this
            // round-trips.
            DisableTrigger = (dto.Columns["DisableTrigger"] == "1" ? true : false);
        }


        public SmartLinkServiceDTO ToSmartLinkDTO()
        {
            SmartLinkServiceDTO smartLinkDTO = new SmartLinkServiceDTO();
            smartLinkDTO.Columns = new Dictionary<string, string>();

            smartLinkDTO.Columns.Add("TriggerID", ID);
            smartLinkDTO.Columns.Add("PrimaryName", PrimaryName);
            smartLinkDTO.Columns.Add("SecondaryName", SecondaryName);           
            smartLinkDTO.Columns.Add("DisableTrigger", (DisableTrigger ? "1" : "0"));

            return smartLinkDTO;
        }

        /// <summary>
        /// The copy keeps the names and the flag but gets the ID "-1", so saving it adds a new
        /// trigger.
        /// </summary>
        public EventTrigger Clone()
        {
            EventTrigger eventTrigger = new EventTrigger();
            eventTrigger.ID = "-1";
            eventTrigger.PrimaryName = this.PrimaryName;
            eventTrigger.SecondaryName = this.SecondaryName;
            eventTrigger.DisableTrigger = this.DisableTrigger;

            return eventTrigger;
        }
    }
}
