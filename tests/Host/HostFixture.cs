using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Pelreria.SmartLinkSDK;
using Pelreria.SmartLinkSDK.WCF;

namespace Backend.Tests.Host
{
    /// <summary>
    /// Runs the built SmartService host under mono on two free ports (written into its exe.config)
    /// and stops it with Enter. WebKey is a session opened through its TCP SDK endpoint.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        private static readonly object StartLock = new object();
        public readonly Process Process;
        public readonly string BaseAddress;
        public readonly string RestAddress;
        public readonly int TcpPort;
        public readonly StringBuilder Output = new StringBuilder();
        public readonly string WebKey;

        public HostFixture()
        {
            string exe = typeof(Pelreria.WCF.SmartService.Host.SDKServiceHost).Assembly.Location;
            BaseAddress = "http://localhost:" + FreePort();
            TcpPort = FreePort();
            // One start at a time: a host reads its exe.config before it prints its first line.
            lock (StartLock)
            {
                XDocument config = XDocument.Load(exe + ".config");
                foreach (XElement setting in config.Root.Element("appSettings").Elements("add"))
                {
                    if ((string)setting.Attribute("key") == "ServiceAddress") setting.SetAttributeValue("value", BaseAddress);
                    if ((string)setting.Attribute("key") == "TCPEndpointPort") setting.SetAttributeValue("value", TcpPort);
                }
                config.Save(exe + ".config");
                RestAddress = BaseAddress + "/SmartService/";

                Process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                    WorkingDirectory = Path.GetDirectoryName(exe),
                });
                string line;
                while ((line = Process.StandardOutput.ReadLine()) != null)
                {
                    Output.AppendLine(line);
                    if (line.StartsWith("SDK host") || line.Contains("FAILED TO START TCP")) break;
                }
            }
            // The rest of the output (the trace) is read on, so the host never blocks on a full pipe.
            foreach (StreamReader reader in new[] { Process.StandardOutput, Process.StandardError })
                new Thread(() => { string more; while ((more = reader.ReadLine()) != null) lock (Output) Output.AppendLine(more); }) { IsBackground = true }.Start();
            if (Output.ToString().Contains("SDK host"))
                WebKey = Field(SmartLink("WEBKEY=", "COMMAND=LOGIN", "USERNAME=tester"), "WEBKEY");
        }

        /// <summary>
        /// Sends one SmartLink frame of NAME=VALUE pairs through the host's TCP SDK endpoint and
        /// returns the reply's pairs.
        /// </summary>
        public string SmartLink(params string[] pairs)
        {
            WCFServiceProxyImpl proxy = new WCFServiceProxyImpl(new InstanceContext(new NoCallback()), new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://localhost:" + TcpPort + "/SDKService"));
            try
            {
                return proxy.SendCommand("\u0002" + string.Join("\u001C", pairs) + "\u001C\u0003", CallTypes.SDK).ResultBuffer.ToString();
            }
            finally
            {
                proxy.Abort();
            }
        }

        /// <summary>
        /// The value of the first NAME=VALUE pair of a reply with that name.
        /// </summary>
        public static string Field(string reply, string name)
        {
            foreach (string pair in reply.Split('\u001C'))
                if (pair.StartsWith(name + "=")) return pair.Substring(name.Length + 1);
            return null;
        }

        /// <summary>
        /// GET of a REST job (path after the service address), parsed.
        /// </summary>
        public XElement Get(string path)
        {
            using (WebClient client = new WebClient())
                return XElement.Parse(client.DownloadString(RestAddress + path));
        }

        /// <summary>
        /// POST, PUT or DELETE of a REST job with an XML body, the answer parsed.
        /// </summary>
        public XElement Send(string method, string path, string xml)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/xml";
                return XElement.Parse(client.UploadString(RestAddress + path, method, xml ?? ""));
            }
        }

        /// <summary>
        /// Enter closes both endpoints and ends the program.
        /// </summary>
        public void Dispose()
        {
            if (!Process.HasExited)
            {
                Process.StandardInput.WriteLine();
                if (!Process.WaitForExit(20000)) { Process.Kill(); Process.WaitForExit(); }
            }
        }

        /// <summary>A free local port.</summary>
        internal static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private class NoCallback : ISmartLinkCallback
        {
            public void EventCallback(int theInputLength, string theInput) { }
            public void StateCallback(int theInputLength, string theInput) { }
        }
    }
}
