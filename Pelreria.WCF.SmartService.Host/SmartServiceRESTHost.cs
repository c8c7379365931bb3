/*
 * Hosts the REST service on three WCF web hosts that share one binding: the SmartService contract
 * at the base address plus the service name, a policy contract at the bare base address, and a pdf
 * contract at the same path with "pdf" appended. Open builds all three, applies throttling read
 * from configuration to the main and pdf hosts, calls DataService.ServiceRegistration, opens the
 * hosts and reports to trace and the event log. Close shuts whichever hosts reached the Opened
 * state. The fields carry the hosts from Open to Close, so Close is meant to follow Open.
 */
using Pelreria.SmartLinkSDK.DAL;
using Pelreria.Util;
using Pelreria.WCF.REST;
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.ServiceModel.Web;

namespace Pelreria.WCF.SmartService.Host
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Multiple)]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SmartServiceRESTHost
    {
        /// <summary>
        /// Set in Open and read in Close; a field stays null if Open throws before creating its
        /// host.
        /// </summary>
        private WebServiceHost restServiceHost = null;
        private WebServiceHost restServiceHostPdf = null;
        private WebServiceHost restServiceHostPolicy = null;

        public void Open(string address, string name)
        {
            try
            {
                string httpBaseAddress = address;
                string serviceName = name;
                if (!httpBaseAddress.EndsWith("/"))
                {
                    httpBaseAddress += "/";
                }
                if (httpBaseAddress[httpBaseAddress.Length - 1].ToString() != "/")
                {
                    httpBaseAddress += "/";
                }

                WebHttpSecurityMode mode;
                Uri hostServiceUri = new Uri(httpBaseAddress + serviceName);
                // Figure out if we need https (WebHttpSecurityMode().Transport) or not (WebHttpSecurityMode.None).
                if (hostServiceUri.Scheme.ToLower() == "https")
                {
                    // Transport security makes the binding use HTTPS, so the binding and the
                    // address scheme agree.
                    mode = WebHttpSecurityMode.Transport;
                }
                else
                {
                    mode = WebHttpSecurityMode.None;
                }

                // Open ServiceHost
                restServiceHost = new WebServiceHost(typeof(Pelreria.WCF.REST.SmartService), hostServiceUri);
                WebHttpBinding serviceBinding = new WebHttpBinding(mode);
                // Buffered transfer, the default, requires MaxBufferSize to equal
                // MaxReceivedMessageSize, so both are raised together, allowing messages up to
                // about 2 GB.
                serviceBinding.MaxReceivedMessageSize = Int32.MaxValue;
                serviceBinding.MaxBufferSize = Int32.MaxValue;
                serviceBinding.MaxBufferPoolSize = Int32.MaxValue;
                // TimeSpan(days, hours, minutes, seconds, milliseconds) here is one minute; these
                // four timeouts apply to every endpoint that shares this binding, including the
                // pdf and policy endpoints.
                serviceBinding.ReceiveTimeout = new TimeSpan(0, 0, 1, 0, 0);
                serviceBinding.SendTimeout = new TimeSpan(0, 0, 1, 0, 0);
                serviceBinding.OpenTimeout = new TimeSpan(0, 0, 1, 0, 0);
                serviceBinding.CloseTimeout = new TimeSpan(0, 0, 1, 0, 0);
                var smartServiceEndpoint = new ServiceEndpoint(ContractDescription.GetContract(typeof(ISmartService)), serviceBinding, new EndpointAddress(hostServiceUri));
                // Turns on the help page that WCF generates for this host's web endpoints.
                restServiceHost.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = true;
                // WebHttpBehavior makes the endpoint answer plain HTTP requests by URI and verb
                // instead of SOAP messages.
                smartServiceEndpoint.Behaviors.Add(new WebHttpBehavior());
                restServiceHost.Description.Endpoints.Add(smartServiceEndpoint);

                // The policy contract sits at the bare base address, so requests to the root reach
                // IPolicyRetriever instead of the service path.
                // Under Mono that endpoint on the main host crashes the first request, so it has a
                // host of its own.
                restServiceHostPolicy = new WebServiceHost(typeof(Pelreria.WCF.REST.SmartService));
                restServiceHostPolicy.AddServiceEndpoint(typeof(IPolicyRetriever), serviceBinding, httpBaseAddress);

                ServiceThrottlingBehavior throttle = new ServiceThrottlingBehavior();
                
                // A missing, unparsable or zero setting comes back as 0 and falls back to 500
                // below.
                int maxConcurrentCalls = ReadIntValueFromConfig("MaxConcurrentCalls");
                int maxConcurrentInstances = ReadIntValueFromConfig("MaxConcurrentInstances");
                int maxConcurrentSessions = ReadIntValueFromConfig("MaxConcurrentSessions");

                throttle.MaxConcurrentCalls = (maxConcurrentCalls == 0) ? 500 : maxConcurrentCalls;
                throttle.MaxConcurrentInstances = (maxConcurrentInstances == 0) ? 500 : maxConcurrentInstances;
                throttle.MaxConcurrentSessions = (maxConcurrentSessions == 0) ? 500 : maxConcurrentSessions;

                // The same throttle object goes on the main and pdf hosts only; the policy host
                // keeps WCF's default limits.
                restServiceHost.Description.Behaviors.Add(throttle);

                // Open ServiceHost for SmartServicePdf

                Uri hostServiceUriPdf = new Uri(httpBaseAddress + serviceName + "pdf");
                restServiceHostPdf = new WebServiceHost(typeof(SmartServicePdf), hostServiceUriPdf);

                var smartServicePdfEndpoint = new ServiceEndpoint(ContractDescription.GetContract(typeof(ISmartServicePdf)), serviceBinding, new EndpointAddress(hostServiceUriPdf));
                restServiceHostPdf.Description.Behaviors.Find<ServiceDebugBehavior>().HttpHelpPageEnabled = true;

                ServiceBehaviorAttribute smartServicePdfServiceBehavior = restServiceHostPdf.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                // Single instance and single concurrency make the pdf host serve its calls one at
                // a time on one service object.
                smartServicePdfServiceBehavior.InstanceContextMode = InstanceContextMode.Single;
                smartServicePdfServiceBehavior.ConcurrencyMode = ConcurrencyMode.Single;

                smartServicePdfEndpoint.Behaviors.Add(new WebHttpBehavior());
                restServiceHostPdf.Description.Endpoints.Add(smartServicePdfEndpoint);

                restServiceHostPdf.Description.Behaviors.Add(throttle);


                // Runs before any host opens, so it finishes before the first request can arrive.
                DataService.ServiceRegistration();

                // Hosts open in this order; if a later one throws, the earlier ones stay open and
                // the catch below only logs.
                restServiceHost.Open();
                restServiceHostPolicy.Open();
                restServiceHostPdf.Open();

                Trace.WriteLine(hostServiceUri.ToString() + " is up and waiting for request.\n");
                Trace.WriteLine(hostServiceUriPdf.ToString() + " is up and waiting for request.\n");


                // An existing source is deleted, then WriteEntry registers it again under the
                // "SmartServiceLog" log.
                if (EventLog.SourceExists("Pelreria.SmartService"))
                    EventLog.DeleteEventSource("Pelreria.SmartService");
                EventLog eventLogWCF = new EventLog("SmartServiceLog");
                eventLogWCF.Source = "Pelreria.SmartService";
                eventLogWCF.WriteEntry(hostServiceUri.ToString() + " is up and waiting for request.\n", EventLogEntryType.Information);
                eventLogWCF.WriteEntry(hostServiceUriPdf.ToString() + " is up and waiting for request.\n", EventLogEntryType.Information);

            }
            catch (Exception ex)
            {
                // The error is logged with only the exception message and is not rethrown, so the
                // caller sees Open return normally.
                if (EventLog.SourceExists("Pelreria.SmartService"))
                    EventLog.DeleteEventSource("Pelreria.SmartService");
                EventLog eventLogWCF = new EventLog("SmartServiceLog");
                eventLogWCF.Source = "Pelreria.SmartService";
                eventLogWCF.WriteEntry(ex.Message, EventLogEntryType.Error);
                Trace.WriteLine("*** FAILED TO START REST SERVICE: " + ex.Message + Environment.NewLine);
            }

        }

        /// <summary>
        /// Returns the appSettings value parsed as an int, or 0 when the key is missing, the value
        /// is not a number, or reading configuration throws; Open treats 0 as "use the default".
        /// </summary>
        private int ReadIntValueFromConfig(string name)
        {
            int value = 0;
            try
            {
                int.TryParse(ConfigurationManager.AppSettings[name], out value);
            }
            catch
            {
                value = 0;
            }
            return value;
        }

        public void Close()
        {
            // Only hosts in the Opened state are closed; a host left Created or Faulted by a
            // failed Open is skipped.
            if (restServiceHost != null && restServiceHost.State == CommunicationState.Opened)
            {
                restServiceHost.Close();
            }
            if (restServiceHostPdf != null && restServiceHostPdf.State == CommunicationState.Opened)
            {
                restServiceHostPdf.Close();
            }
            if (restServiceHostPolicy != null && restServiceHostPolicy.State == CommunicationState.Opened)
            {
                restServiceHostPolicy.Close();
            }

            // As in Open, the source is removed and WriteEntry registers it again under
            // "SmartServiceLog" before the closing entry is written.
            EventLog.DeleteEventSource("Pelreria.SmartService");
            EventLog eventLog = new EventLog("SmartServiceLog");
            eventLog.Source = "Pelreria.SmartService";
            eventLog.WriteEntry("Rest Service Host is closed.\n", EventLogEntryType.Information);
        }
    }
}
