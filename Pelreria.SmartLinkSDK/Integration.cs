/*
 * Plain data holder for one integration: ID, description and panel type.
 */
namespace Pelreria.SmartLinkSDK
{
    public class Integration
    {

        public int IntegrationID { get; set; }
        public string Description { get; set; }
        public string PanelType { get; set; }

    }
}
