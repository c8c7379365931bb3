/*
 * Runs as a Windows service that, when started, opens a REST host and then a TCP host, and closes
 * both when stopped. Each host's settings come from app settings, with ServiceInfos defaults used
 * when a setting is empty. The REST host belongs to the instance, while the TCP host is a static
 * field shared by all instances. A failure opening the TCP endpoint is logged, but a REST failure
 * propagates out of OnStart.
 */
using System.ComponentModel;
using System.Configuration;
using System.ServiceProcess;
using Pelreria.Util;

namespace Pelreria.WCF.SmartService.Host
{
    internal class SmartService : ServiceBase
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.ServiceName = "Pelreria.SmartService";
        }

        SmartServiceRESTHost RESTHost = new SmartServiceRESTHost();

        public SmartService()
        {
            InitializeComponent();
        }

        static SDKServiceHost sdkHost = new SDKServiceHost();
        protected override void OnStart(string[] args)
        {
            // REST opens first, so if it throws, the TCP endpoint is never attempted.
            OpenRESTEndpoint();
            OpenTCPEndpoint();
        }

        private void OpenRESTEndpoint()
        {
            string name;

            // A missing or empty setting falls back to the ServiceInfos default; the address below
            // follows the same rule.
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ServiceName"]))
            {
                name = ConfigurationManager.AppSettings["ServiceName"];
            }
            else
            {
                name = ServiceInfos.ServiceName;
            }

            string address;

            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ServiceAddress"]))
            {
                address = ConfigurationManager.AppSettings["ServiceAddress"];
            }
            else
            {
                address = ServiceInfos.ServiceAddress;
            }

            RESTHost.Open(address, name);

        }

        protected override void OnStop()
        {
            RESTHost.Close();
            sdkHost.Close();
        }

        private void OpenTCPEndpoint()
        {
            int portTCP;

            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TCPEndpointPort"]))
            {
                // int.Parse throws on a non-numeric value, and this runs before the try below, so
                // that exception leaves OnStart instead of being logged.
                portTCP = int.Parse(ConfigurationManager.AppSettings["TCPEndpointPort"]);
            }
            else
            {
                portTCP = ServiceInfos.TCPEndpointPort;
            }

            // Any exception from Open is logged, and the service keeps running with only the
            // REST endpoint.
            try
            {
                sdkHost.Open(portTCP);
            }
            catch (System.Exception ex)
            {
                EventLog.WriteEntry("Opening the TCP endpoint on port " + portTCP + " failed: " + ex, System.Diagnostics.EventLogEntryType.Error);
            }

        }
    }
}
