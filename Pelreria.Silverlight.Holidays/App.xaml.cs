/*
 * Starts the Holidays application. The host page's init parameters are copied into application
 * resources, the thread culture is set from them, and the localized strings are requested from the
 * service. MainPage is created only when those strings arrive, on the UI thread. On exit the
 * shared service client is closed, and an unhandled error is sent to the browser as a script error
 * unless a debugger is attached.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using Pelreria.Silverlight.Common;
using Pelreria.Silverlight.Common.Localization;

namespace Pelreria.Silverlight.Holidays
{
    /// <summary>
    /// The Holidays application. The host page (WebStation's Holidays.aspx) passes CurrentWebKey,
    /// CurrentCulture, CurrentUICulture, FIRSTLANGUAGELABEL, SECONDLANGUAGELABEL, HOLIDAYRIGHT (the
    /// rights as a number) and MaxNameChar; they become application resources of the same names.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// These properties read resources copied from the init parameters and expect the host page
        /// to have passed each key.
        /// </summary>
        public string CurrentWebKey
        {
            get { return Application.Current.Resources["CurrentWebKey"].ToString(); }
        }

        public string FIRSTLANGUAGELABEL
        {
            get { return Application.Current.Resources["FIRSTLANGUAGELABEL"].ToString(); }
        }

        public string SECONDLANGUAGELABEL
        {
            get { return Application.Current.Resources["SECONDLANGUAGELABEL"].ToString(); }
        }

        public string MaxNameChar
        {
            get { return Application.Current.Resources["MaxNameChar"].ToString(); }
        }

        /// <summary>Null when the host page passed no HOLIDAYRIGHT.</summary>
        public AccessExtendedRights? HolidayRight
        {
            get
            {
                if (Application.Current.Resources["HOLIDAYRIGHT"] == null) return null;

                // The text may be a number such as "5" (Read plus Save) or names such as "Read,
                // Save", in any letter case; text that is neither throws.
                return (AccessExtendedRights?)Enum.Parse(typeof(AccessExtendedRights), Application.Current.Resources["HOLIDAYRIGHT"].ToString(), true);
            }
        }

        #endregion Public Properties

        #region Application Events

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.InitParams != null)
            {
                foreach (var param in e.InitParams)
                {
                    this.Resources.Add(param.Key, param.Value);
                }
            }
            // The culture is set before the localized resources are asked for.
            SetCurrentCulture();
            // The handler is attached before CurrentInstance is first read, because that read
            // starts the request and its completion could otherwise be missed.
            ApplicationResources.OnGetApplicationResourcesCompleted += ApplicationResources_OnGetApplicationResourcesCompleted;
            this.Resources.Add("LocalizedStringProvider", ApplicationResources.CurrentInstance);
            this.Resources.Add("ImageProvider", ImageProvider.Current);
        }

        private void ApplicationResources_OnGetApplicationResourcesCompleted(object sender, EventArgs e)
        {
            // The main page reads localized strings, so it is created once they have arrived.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                // The completed event is raised on the service's thread, so RootVisual is set
                // through the dispatcher.
                this.RootVisual = new MainPage();
            });
        }

        private void Application_Exit(object sender, EventArgs e)
        {
            // Closes the shared client even while calls are still pending.
            ClientWrapper.CloseAndFree();
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (!Debugger.IsAttached)
            {
                // Marking the error handled keeps the plug-in running; the report is deferred to
                // the dispatcher.
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and CRLF becomes a backslash-n escape, so the
                // text fits inside the double-quoted script string built next.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                // If the report itself fails, the empty catch swallows the failure, so reporting
                // one error cannot raise another.
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }

        #endregion Application Events

        private void SetCurrentCulture()
        {
            if (this.Resources["CurrentUICulture"] != null)
            {
                // Both cultures take the CurrentUICulture parameter, so dates and numbers follow
                // the UI language; without that parameter the thread keeps its cultures.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(this.Resources["CurrentUICulture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.Resources["CurrentUICulture"].ToString());
            }
        }
    }
}
