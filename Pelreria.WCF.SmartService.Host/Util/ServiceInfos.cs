namespace Pelreria.Util
{
    /// <summary>
    /// The defaults of the SmartService host, used when App.config leaves a setting out.
    /// </summary>
    public static class ServiceInfos
    {
        public const string ServiceName = "SmartService";
        public const string ServiceAddress = "http://localhost:8080/";
        public const int TCPEndpointPort = 8081;
    }
}
