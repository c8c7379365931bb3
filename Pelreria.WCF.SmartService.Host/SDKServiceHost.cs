using System;
using System.ServiceModel;
using Pelreria.SmartLinkSDK;

namespace Pelreria.WCF.SmartService.Host
{
    /// <summary>
    /// Hosts SDKService on net.tcp://localhost:PORT/SDKService, the endpoint that a
    /// SmartLinkConnection opened on an address and a TCP port calls.
    /// </summary>
    public class SDKServiceHost
    {
        private ServiceHost host = null;

        public void Open(int port)
        {
            host = new ServiceHost(typeof(SDKService));
            host.AddServiceEndpoint(typeof(ISDKService), Pelreria.SmartLinkSDK.DAL.DataService.SDKEndpointBinding(), "net.tcp://localhost:" + port + "/SDKService");
            host.Open();
        }

        public void Close()
        {
            if (host != null && host.State == CommunicationState.Opened)
            {
                host.Close();
            }
        }
    }
}
