/*
 * A data holder that pairs an int ID with a description; MainPage fills its trigger combo box with
 * these.
 */
namespace Pelreria.Silverlight.EventTrigger
{
    public class LightComponent    
    {
        private int id;
        public int ID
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
