/*
 * Holds PanelUser items as a ListComponent, either empty or loaded from a SmartLinkDataTable.
 */
namespace Pelreria.SmartLinkSDK
{
    public class PanelUsers : ListComponent<PanelUser>
    {

        public PanelUsers()
        {
        }

        public PanelUsers(SmartLinkDataTable table)
            : base(table)
        {

        }

    }
}
