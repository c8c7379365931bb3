/*
 * A data holder for an event type: string ID, description, and a checked state for a list of
 * checkboxes.
 */
namespace Pelreria.Silverlight.EventTrigger
{
    public class EventType
    {
        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        private string id;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        private bool isChecked;
        public bool IsChecked
        {
            set { isChecked = value;}
            get { return isChecked; }
        }
    }



}
