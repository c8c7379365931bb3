using System;
using System.Collections.Generic;
using System.Threading;
using Pelreria.Silverlight.Common.SmartLinkService;

namespace Pelreria.Silverlight.Common.Localization
{
    /// <summary>
    /// The application's localized strings, asked once from the service (GetApplicationResources)
    /// in the current UI culture when CurrentInstance is first read. OnGetApplicationResourcesCompleted
    /// tells when they have arrived, on the service's thread; a failed request leaves the table empty.
    /// </summary>
    public class ApplicationResources
    {
        private static readonly object sync = new object();
        private static ApplicationResources currentInstance;
        private Dictionary<string, string> resources = new Dictionary<string, string>();

        public static event EventHandler OnGetApplicationResourcesCompleted;

        public static ApplicationResources CurrentInstance
        {
            get
            {
                lock (sync)
                {
                    if (currentInstance == null)
                    {
                        currentInstance = new ApplicationResources();
                        currentInstance.Load();
                    }
                    return currentInstance;
                }
            }
        }

        /// <summary>The string for a key; the key itself when the service did not give it.</summary>
        public string Get(string key)
        {
            string value;
            return resources.TryGetValue(key, out value) ? value : key;
        }

        private void Load()
        {
            ClientWrapper.GetInstance().Open();
            ClientWrapper.GetInstance().Client.BeginGetApplicationResources(Thread.CurrentThread.CurrentUICulture.Name, result =>
            {
                try
                {
                    SmartLinkServiceDTO dto = ClientWrapper.GetInstance().Client.EndGetApplicationResources(result);
                    if (dto != null && dto.Columns != null)
                        resources = dto.Columns;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.Message, "GetApplicationResources");
                }
                ClientWrapper.GetInstance().Close();
                if (OnGetApplicationResourcesCompleted != null)
                    OnGetApplicationResourcesCompleted(this, EventArgs.Empty);
            }, null);
        }
    }
}
