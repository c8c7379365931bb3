namespace Pelreria.Silverlight.Devices
{
    /// <summary>A site of controllers.</summary>
    public class Site
    {
        /// <summary>Controller models; the values are the server's KTTypes.</summary>
        public enum KTTypes
        {
            KT200 = 0,
            KT300 = 1,
            KT100 = 2,
            KT400 = 5,
            KTES = 6,
            KT401 = 7
        }
    }

    /// <summary>The kinds of node in the devices tree.</summary>
    public enum DeviceTypes
    {
        SITE,
        CONTROLLER,
        DOOR,
        INPUT,
        OUTPUT,
        RELAY
    }
}
