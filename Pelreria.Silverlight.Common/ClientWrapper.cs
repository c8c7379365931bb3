using System;
using System.Configuration;
using System.ServiceModel;
using Pelreria.Silverlight.Common.SmartLinkService;

namespace Pelreria.Silverlight.Common
{
    /// <summary>
    /// The one SmartLinkService client the application shares. Every call pairs one Open with one
    /// Close; the client is created by the first Open and closed when the last pending call has
    /// closed, so overlapping calls use the same client.
    /// </summary>
    public class ClientWrapper
    {
        private static readonly object sync = new object();
        private static ClientWrapper instance;

        private SmartLinkServiceContractClient client;
        private int openCount;

        /// <summary>
        /// The service's address: appSetting "SmartLinkServiceUrl", else environment variable
        /// SMARTLINKSERVICE_URL, else WebStation's SmartLinkService.svc on this machine. Read by
        /// each Open that creates a client.
        /// </summary>
        public static string ServiceAddress { get; set; } =
            ConfigurationManager.AppSettings["SmartLinkServiceUrl"]
            ?? Environment.GetEnvironmentVariable("SMARTLINKSERVICE_URL")
            ?? "http://127.0.0.1:8089/WebStation/SmartLinkService.svc";

        public static ClientWrapper GetInstance()
        {
            lock (sync)
            {
                return instance ?? (instance = new ClientWrapper());
            }
        }

        /// <summary>The client of the current Open; null before the first Open.</summary>
        public ISmartLinkServiceContract Client
        {
            get { lock (sync) { return client; } }
        }

        /// <summary>Starts a call: creates the client if there is none or it has faulted.</summary>
        public void Open()
        {
            lock (sync)
            {
                if (client == null || client.State == CommunicationState.Faulted || client.State == CommunicationState.Closed)
                {
                    if (client != null) client.Abort();
                    var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
                    binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                    binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                    client = new SmartLinkServiceContractClient(binding, new EndpointAddress(ServiceAddress));
                }
                openCount++;
            }
        }

        /// <summary>Ends a call: the last one closes the client (a faulted one is aborted).</summary>
        public void Close()
        {
            lock (sync)
            {
                if (openCount > 0) openCount--;
                if (openCount == 0) Release();
            }
        }

        /// <summary>Closes the shared client whatever calls are pending and forgets the instance.</summary>
        public static void CloseAndFree()
        {
            lock (sync)
            {
                if (instance == null) return;
                instance.openCount = 0;
                instance.Release();
                instance = null;
            }
        }

        private void Release()
        {
            if (client == null) return;
            try
            {
                if (client.State == CommunicationState.Faulted) client.Abort();
                else client.Close();
            }
            catch (CommunicationException)
            {
                client.Abort();
            }
            catch (TimeoutException)
            {
                client.Abort();
            }
            client = null;
        }
    }
}
