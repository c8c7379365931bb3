/*
 * Holds one component identifier string and is the element type that EmailNotifications lists.
 */
namespace Pelreria.SmartLinkSDK
{
	public class EmailNotification
	{
        public string ComponentID { get; set; }
	}
}
