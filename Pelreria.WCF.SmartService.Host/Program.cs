/*
 * Runs a console host for two services, a REST host and a TCP SDK host, and opens each in its own
 * try block so a failure in one does not stop the other. Each open method reads its settings from
 * the app config and falls back to the ServiceInfos defaults when a setting is missing or empty.
 * On failure it sets a shared static flag. Main prints a hint if either flag is set, blocks on
 * console input while the hosts serve, and then closes only the hosts whose flags are clear.
 */
using System;
using System.Configuration;
using Pelreria.Util;

namespace Pelreria.WCF.SmartService.Host
{
    class Program
    {
        /// <summary>
        /// Set only by the catch blocks below; Main reads these to decide which hosts to close.
        /// </summary>
        static bool restHasFailed = false;
        static bool tcpHasFailed = false;
        static SmartServiceRESTHost RESTHost = new SmartServiceRESTHost();
        static SDKServiceHost sdkHost = new SDKServiceHost();
        static void Main(string[] args)
        {
            OpenRESTEndpoint();
            OpenTCPEndpoint();

            if (restHasFailed || tcpHasFailed)
            {
                System.Console.WriteLine("If you are starting the Pelreria.SmartService Console for debugging purposes, make sure that the Windows Service Pelreria.SmartService is stopped." + Environment.NewLine + Environment.NewLine + "Press a key to exit.");
            }
            
            // Blocks until a line is entered; the opened hosts keep handling requests during this
            // wait.
            System.Console.ReadLine();
            
            // A host that failed to open is not closed.
            if (!restHasFailed)
            {
                RESTHost.Close();
            }
            
            if (!tcpHasFailed)
            {
                sdkHost.Close();
            }
        }

        private static void OpenRESTEndpoint()
        {
            try
            {
                string serviceName;
                // A missing or empty setting falls back to the ServiceInfos default.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ServiceName"]))
                {
                    serviceName = ConfigurationManager.AppSettings["ServiceName"];
                }
                else
                {
                    serviceName = ServiceInfos.ServiceName;
                }
                string serviceAddress;
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["ServiceAddress"]))
                {
                    serviceAddress = ConfigurationManager.AppSettings["ServiceAddress"];
                }
                else
                {
                    serviceAddress = ServiceInfos.ServiceAddress;
                }
                RESTHost.Open(serviceAddress, serviceName);
                // The reported endpoint is the address and name joined by a slash.
                System.Console.WriteLine(serviceAddress + "/" + serviceName + " is up and waiting for request.");
            }
            catch (Exception ex)
            {
                restHasFailed = true;
                System.Console.WriteLine("*** FAILED TO START REST SERVICE: " + ex.Message + System.Environment.NewLine);
            }
        }

        private static void OpenTCPEndpoint()
        {
            try
            {
                int TCPEndpointPort;
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["TCPEndpointPort"]))
                {
                    // A non-numeric value makes int.Parse throw, which the catch below records as
                    // a TCP failure instead of falling back to the default port.
                    TCPEndpointPort = int.Parse(ConfigurationManager.AppSettings["TCPEndpointPort"]);
                }
                else
                {
                    TCPEndpointPort = ServiceInfos.TCPEndpointPort;
                }
                sdkHost.Open(TCPEndpointPort);
                System.Console.WriteLine("SDK host is waiting for request on port " + TCPEndpointPort.ToString() + ".");
            }
            catch (Exception ex)
            {
                tcpHasFailed = true;
                System.Console.WriteLine("*** FAILED TO START TCP SERVICE: " + ex.Message + System.Environment.NewLine);
            }
        }
    }
}
