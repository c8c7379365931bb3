/*
 * Lists EmailNotification entries, which the ListComponent base builds from a SmartLinkDataTable.
 */
namespace Pelreria.SmartLinkSDK
{
	/// <summary>
	/// Description résumée de EmailNotifications
	/// </summary>
	public class EmailNotifications : ListComponent<EmailNotification>
	{
        public ListComponent<EmailNotification> test
        {
            get;
            set;
        }
        /// <summary>
        /// Private, so outside code can only create this list from a table.
        /// </summary>
        private EmailNotifications() { }

        public EmailNotifications(SmartLinkDataTable table):base(table)
		{

		}
    }
}
