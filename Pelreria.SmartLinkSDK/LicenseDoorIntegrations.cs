/*
 * A list of LicenseDoorIntegration items built one per table row, each filled by ObjectBuilder.
 */
namespace Pelreria.SmartLinkSDK
{
    public class LicenseDoorIntegrations : ListComponent<LicenseDoorIntegration>
    {
        public LicenseDoorIntegrations()
        {
        }

        public LicenseDoorIntegrations(SmartLinkDataTable table)
            : base(table, true)
        {

        }
    }
}
