/*
 * Defines an access panel record holding a key and a description, plus a list of them that starts
 * empty or is built by passing a SmartLinkDataTable to ListComponent.
 */
namespace Pelreria.SmartLinkSDK
{
    using Pelreria.Enumeration;

    public class AccessPanel
    {
        public int PkData { get; set; }

        public string Description { get; set; }
    }

    public class AccessPanels : ListComponent<AccessPanel>
    {
        public AccessPanels()
        : base()
        {
        }

        public AccessPanels(SmartLinkDataTable table)
        : base(table)
        {
        }
    }
}
