using System.Resources;

namespace Pelreria.Data.Provider.WCF
{
    /// <summary>
    /// The resource provider for this module.
    /// </summary>
    public static class ResourceProvider
    {
        /// <summary>
        /// Null until assigned; one instance is shared across the application domain.
        /// </summary>
        public static ResourceManager CurrentResourceManager { get; set; }
    }
}
