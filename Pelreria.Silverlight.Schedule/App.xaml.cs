/*
 * Hosts the schedule widget. At startup it copies the host page's init parameters into the
 * application resources, sets the thread culture from one of them, and shows the widget only once
 * the localized resources report completion. The public properties read those parameters back as
 * strings, so they depend on Application_Startup having run, and a key that was never supplied
 * makes the ToString calls fail. Outside a debugger, unhandled errors are marked handled and
 * rethrown into the browser as a script error.
 */
using System.Windows;
using System.Collections.Generic;
using Pelreria.Silverlight.Common;
using Pelreria.Silverlight.Common.Localization;
using System.Threading;
using System.Globalization;
using System.Windows.Threading;
using System;
using System.Diagnostics;
using System.Windows.Browser;

namespace Pelreria.Silverlight.Schedule
{
    public partial class App : Application
    {

        #region Public Properties

        public string FIRSTLANGUAGELABEL
        {
            get
            {
                return Application.Current.Resources["FIRSTLANGUAGELABEL"].ToString();
            }
        }

        public string SECONDLANGUAGELABEL
        {
            get
            {
                return Application.Current.Resources["SECONDLANGUAGELABEL"].ToString();
            }
        }

        public string CurrentWebKey
        {
            get
            {
                return Application.Current.Resources["CurrentWebKey"].ToString();
            }
        }

        public bool ExtendedSchedule
        {
            get
            {
                // Only the exact text "1" turns the flag on; values such as "true" or "01" yield
                // false.
                if (Application.Current.Resources["EXTENDEDSCHEDULE"].ToString() != "1")
                {
                    return false;
                }
                return true;
            }
        }

        public bool EnhancedSchedule
        {
            get
            {
                if (Application.Current.Resources["ENHANCESCHEDULE"].ToString() != "1")
                {
                    return false;
                }
                return true;
            }
        }

        public AccessExtendedRights? ScheduleRight
        {
            get
            {
                // An absent parameter means no right is configured. Otherwise the text is parsed,
                // ignoring case, as an AccessExtendedRights value, and text that is not a valid
                // value makes Enum.Parse throw.
                if (Application.Current.Resources["ScheduleRight"] == null) return null;

                return (AccessExtendedRights?)Enum.Parse(typeof(AccessExtendedRights), Application.Current.Resources["ScheduleRight"].ToString(), true);
            }
        }

        #endregion

        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            #region Reading InitParams

            // Each init parameter becomes a resource under the same key. This must happen before
            // SetCurrentCulture and before any property above is read, since all of them look
            // these keys up.
            if (e.InitParams != null)
            {
                foreach (KeyValuePair<string, string> parameter in e.InitParams)
                {
                    this.Resources.Add(parameter.Key, parameter.Value);
                }
            }

            #endregion Reading InitParams

            SetCurrentCulture();

            // Get resource by culture
            ApplicationResources.OnGetApplicationResourcesCompleted += new EventHandler(ApplicationResources_OnGetApplicationResourcesCompleted);
            // Registered as resources so XAML can bind to localized strings and images by these
            // keys.
            this.Resources.Add("LocalizedStringProvider", ApplicationResources.CurrentInstance);
            this.Resources.Add("ImageProvider", ImageProvider.Current);
        }

        private void Application_Exit(object sender, EventArgs e)
        {
        }

        void ApplicationResources_OnGetApplicationResourcesCompleted(object sender, EventArgs e)
        {
            // The widget is created through the UI dispatcher, so it works whichever thread raises
            // the completion event. Until this runs, no root visual is set and nothing is shown.
            Deployment.Current.Dispatcher.BeginInvoke(
                delegate
                {
                    this.RootVisual = new SchedulesWidget();
                });             
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism.
            if (!System.Diagnostics.Debugger.IsAttached)
            {

                // This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // Reporting is deferred to the dispatcher, so it runs after this handler has
                // returned.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                // Message and stack trace are embedded in a JavaScript string literal. Double
                // quotes become single quotes so the literal is not closed early, and CRLF becomes
                // the escape \n so the statement stays on one line.
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                // Throwing inside the evaluated script surfaces the error in the browser. Any
                // failure while reporting is swallowed, since there is no further place to send
                // it.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }

        private void SetCurrentCulture()
        {
            // Without a CurrentUICulture parameter the thread keeps its default culture; an
            // unrecognized culture name makes the CultureInfo constructor throw.
            if (Resources["CurrentUICulture"] != null)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(Resources["CurrentUICulture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Resources["CurrentUICulture"].ToString());
            }
        }
    }
}
