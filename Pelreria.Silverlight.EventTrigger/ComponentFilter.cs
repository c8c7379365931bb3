/*
 * A data holder that pairs a string ID with a description for a component filter.
 */
namespace Pelreria.Silverlight.EventTrigger
{
    public class ComponentFilter
    {
        private string id;
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        private string description;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }        
    }
}
