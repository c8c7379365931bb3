/*
 * Sets up the Silverlight application and wires it to the hosting page. At startup it copies the
 * page's init parameters into the application resources, sets the thread cultures from one of
 * them, and registers the localized-string and image providers. The main page is created only
 * after ApplicationResources reports that its load has completed. The read-only properties expose
 * resource entries as strings to the rest of the program, and unhandled exceptions are handed to
 * the browser when no debugger is attached.
 */
namespace Pelreria.Silverlight.EventTrigger
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Threading;
    using System.Globalization;

    using Pelreria.Silverlight.Common;
    using Pelreria.Silverlight.Common.Localization;
    using Pelreria.Silverlight.Common.SmartLinkService;  

    public partial class App : Application
    {

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }       

        public string FIRSTLANGUAGELABEL
        {
            get { return App.Current.Resources["FIRSTLANGUAGELABEL"].ToString(); }
        }

        public string SECONDLANGUAGELABEL
        {
            get { return App.Current.Resources["SECONDLANGUAGELABEL"].ToString(); }
        }

        public string CurrentWebKey
        {
            get { return App.Current.Resources["CurrentWebKey"].ToString(); }
        }

        public AccessExtendedRights? EventTriggerRight
        {
            get
            {
                if (Resources["EventTriggerRight"] == null) return null;
                // Enum.Parse is called with ignoreCase true, so any casing of an
                // AccessExtendedRights member name is accepted; a text that names no member makes
                // it throw.
                return (AccessExtendedRights)Enum.Parse(typeof(AccessExtendedRights), App.Current.Resources["EventTriggerRight"].ToString(), true);
            }
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {            
            if (e.InitParams != null)
            {
                // The parameters are copied first because SetCurrentCulture reads them next, and
                // MainPage later reads CurrentWebKey through this class.
                foreach (var pair in e.InitParams)
                {
                    this.Resources.Add(pair.Key, pair.Value);
                }
            }
            SetCurrentCulture();
            
            ApplicationResources.OnGetApplicationResourcesCompleted += new EventHandler(ApplicationResources_OnGetApplicationResourcesCompleted);
            
            this.Resources.Add("LocalizedStringProvider", ApplicationResources.CurrentInstance);
            this.Resources.Add("ImageProvider", ImageProvider.Current);
        }

        private void ApplicationResources_OnGetApplicationResourcesCompleted(object sender, EventArgs e)
        {
            // The dispatcher runs the lambda on the UI thread, so MainPage is built there whatever
            // thread raises the completion event.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                this.RootVisual = new MainPage();
            }
            );
        }

        private void Application_Exit(object sender, EventArgs e)
        {

        }
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            //if there is no attached debugger, give the user some information
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                // Setting Handled stops the runtime from ending the application; the report is
                // then queued on the dispatcher rather than run inside this handler.
                e.Handled = true;
                System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => this.ReportErrorToDOM(e));
            }
        }

        private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // This escapes the text for a double-quoted JavaScript string. Backslashes are
                // doubled first, so the \n sequences added later are not doubled again. "\r\n" is
                // replaced before "\n" and "\r", so a Windows line break becomes one \n. For
                // example, a"b then CR LF then c becomes a'b\nc.
                errorMsg = errorMsg.Replace("\\", @"\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n").Replace("\r", @"\n");

                // Evaluating a throw statement raises the error in the page's script engine; any
                // exception from building or running the script is dropped by the empty catch.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }

        private void SetCurrentCulture()
        {
            if (Resources["CurrentUICulture"] != null)
            {
                // Both the formatting culture and the UI culture come from the single
                // CurrentUICulture entry, and only the current thread's settings change.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Resources["CurrentUICulture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Resources["CurrentUICulture"].ToString());
            }
        }
    }
}
