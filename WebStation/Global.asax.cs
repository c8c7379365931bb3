/*
 * Application-wide handlers for the site. At start-up they point the connection object at a
 * configured domain or IP and register the provider's resource manager. On each request they apply
 * a customized culture and rewrite web-service URLs. On an unhandled error they redirect to a
 * configured error page with a numeric code. Settings come from appSettings, and the culture step
 * runs only once CustomizationSingleton reports a loaded customization.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Web.Configuration;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Pelreria.Data.Provider;
using WebStation.Customization;
using WebStation.Customization.Controls;
using Pelreria.Data.Provider.Base.Customization;

namespace WebStation
{
	/// <summary>
	/// Description résumée de WebStation.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
        #region Page Declarations
        /// <summary>
        /// Read once per HttpApplication instance when it is constructed; a missing key leaves the
        /// field null.
        /// </summary>
        protected string _themeForFireFox = System.Configuration.ConfigurationManager.AppSettings["ThemeForFireFox"];
        protected string _themeForIE7 = System.Configuration.ConfigurationManager.AppSettings["ThemeForIE7"];
        protected string _themeForIE6 = System.Configuration.ConfigurationManager.AppSettings["ThemeForIE6"];
        protected string _themeForEmptyPage = System.Configuration.ConfigurationManager.AppSettings["ThemeEmptyPage"];

        #endregion
		protected void Application_Init(object sender, EventArgs e)
		{
		}

		protected void Application_End(object sender, EventArgs e)
		{
		}
		protected void Application_Start(object sender, EventArgs e)
		{
            // Both keys are read on every start and are not validated here.
            string smartlinkip = ConfigurationManager.AppSettings["SmartlinkIP"];
            string smartlinkdom = ConfigurationManager.AppSettings["SmartlinkDomain"];
            SmartDllConnections allConnections = new SmartDllConnections();
            // The domain setting takes precedence over the IP and is skipped when missing or empty.
            // A missing IP key yields null, which is not String.Empty and so is passed through as is.
            if (!String.IsNullOrEmpty(smartlinkdom))
            {
                allConnections.SetIPorDomain(smartlinkdom);
            }
            else if (smartlinkip != String.Empty)
            {
                allConnections.SetIPorDomain(smartlinkip);
            }

            //Set the resources for the provider
            Pelreria.Data.Provider.WCF.ResourceProvider.CurrentResourceManager = Resources.AppResource.ResourceManager;
		}

        private void Application_BeginRequest(Object Sender, EventArgs e)
        {
            //Customization
            CustomSettingControl cultureSetting = null;
            // Builds the control only when customization is loaded, because reading cultureSetting.Value
            // depends on the loaded customization.
            if (CustomizationSingleton.CustomizationIsLoaded)
            {
                cultureSetting = new CustomSettingControl() { CustomSettingID = 2 };
            }
            //Forcing the culture of the UI in Browser
            if ((cultureSetting != null) && (cultureSetting.Value != "auto"))
            {
                CultureInfo ci = new CultureInfo(cultureSetting.Value);
                // Both cultures are set so that formatting and resource lookup follow the same
                // setting for the rest of the request on this thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
                System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
            }

            //Hack for service url rewriting
            string[] extensions = {".asmx", ".svc"};
            foreach (var extension in extensions)
            {
                //finding the service path end
                var path = Context.Request.Path;
                // Url.Query is either empty or starts with "?", which is stripped below because
                // RewritePath takes the query string without it.
                var queryString = Context.Request.Url.Query ?? "";
                // Matches anywhere in the path, ignoring case. For "/app/Svc.asmx/GetData",
                // extensionIndex is 8, realFile becomes "/app/Svc.asmx" and virtualPath becomes
                // "/GetData".
                int extensionIndex = path.IndexOf(extension, StringComparison.CurrentCultureIgnoreCase);
                if (extensionIndex >= 0)
                {
                    string realFile = path.Substring(0, extensionIndex + extension.Length);
                    string virtualPath =
                        Context.Request.Path.Substring(extensionIndex + extension.Length);
                    if (queryString.StartsWith("?"))
                    {
                        queryString = queryString.Substring(1);
                    }
                    // The remainder after the extension is passed as path info, so the request
                    // maps to the real service file while the handler still sees "/GetData".
                    Context.RewritePath(realFile, virtualPath, queryString);
                    // Only the first matching extension is applied, and .asmx is checked before
                    // .svc.
                    break;
                }
            }
        }

        /// <summary>
        /// Retrieve the accurate user customization directory path from the main directory path
        /// </summary>
        public string GetUserCustomizationDirectoryPath
        {
            get
            {
                String UserCustomizationDirectoryPath = System.Configuration.ConfigurationManager.AppSettings["UserCustomizationDirectoryPath"];
                // Appends a backslash when the configured path lacks one, so "C:\Custom" becomes
                // "C:\Custom\"; a missing key or an empty value throws here because the last
                // character is indexed directly.
                if (UserCustomizationDirectoryPath[UserCustomizationDirectoryPath.Length - 1].ToString() != @"\")
                {
                    UserCustomizationDirectoryPath = UserCustomizationDirectoryPath + @"\";
                }
                return UserCustomizationDirectoryPath;
            }
        }
		protected void Application_Error(object sender, EventArgs e)
		{
            // Only the exact string "True" skips the redirects and leaves ASP.NET to show its own
            // error page; any other value, or no key, falls through.
            if (System.Configuration.ConfigurationManager.AppSettings["ShowFullError"] != null)
            {
                if (System.Configuration.ConfigurationManager.AppSettings["ShowFullError"].ToString() == "True")
                {
                    return;
                }
            }
            if (Context.Server.GetLastError() != null)
            {
                Exception ex = Server.GetLastError();
                // Takes the inner exception when present, since page errors usually arrive
                // wrapped; only one level is unwrapped.
                Exception real = Server.GetLastError().InnerException != null ? Server.GetLastError().InnerException : Server.GetLastError();
                // Types are compared exactly with GetType, so an exception derived from one of
                // these types matches none of them and ends with errorID 0.
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkUnknownException))
                {
                    // ErrorPath is concatenated as is, so it must not already carry a query
                    // string.
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=1");
                    return;
                }
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkTCPIPException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=1");
                    return;
                }
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkUnkownWebIDException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=1");
                    return;
                }
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkNoServerConnectionException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=2");
                    return;
                }
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkMaximumConnectionException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=3");
                    return;
                }
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkInvalidCommandException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=4");
                    return;
                }
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkSecurityRestrictedException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=5");
                    return;
                }
                if (real.GetType() == typeof(Pelreria.Data.Provider.SmartLinkTCPIPException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=6");
                    return;
                }
                if (real.GetType() == typeof(WebStationSilverlightException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=102");
                    return;
                }
                if (real.GetType() == typeof(WebStationException))
                {
                    Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=101");
                    return;
                }
            }
            // Reached when there is no last error or when its type matched none of the checks
            // above.
            Response.Redirect(System.Configuration.ConfigurationManager.AppSettings["ErrorPath"] + "?errorID=0");
		}

	}
}
