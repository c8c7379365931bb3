namespace Pelreria.Silverlight.Devices.Helpers
{
    /// <summary>
    /// How a site reaches its controllers; the values are the server's ConnectionTypes
    /// (DIRECT, ETHERNET_POLLING, DIALUP, IP_LINK, KT_400, KTES).
    /// </summary>
    public enum ConnectionType
    {
        DirectConnect = 0,
        EthernetPolling = 1,
        Dialup = 2,
        IPLink = 3,
        KT400RS485 = 4,
        KTESEnterprise = 5
    }

    /// <summary>The server's Protocols.</summary>
    public enum Protocol
    {
        TCP = 0,
        UDP = 1
    }
}
