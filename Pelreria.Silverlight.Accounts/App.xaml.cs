/*
 * Starts the application by copying the host's init parameters into the application resource
 * dictionary, which the public properties then read back as strings. Startup sets the thread
 * culture from those parameters, registers the localized string provider and waits for the
 * localization resources to finish loading; only then is MainPage created as the root visual. Exit
 * releases the shared ClientWrapper. Outside a debugger, unhandled exceptions are marked handled
 * and re-raised in the browser page as a script Error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Pelreria.Silverlight.Common;
using Pelreria.Silverlight.Common.Localization;
using System.Globalization;
using System.Threading;
using System.Windows.Browser;
using System.Diagnostics;
using System.Windows.Threading;

namespace Pelreria.Silverlight.Accounts
{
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
        /// Is MAC OS
        /// </summary>
        public bool IsMac
        {
            get
            {
                // Only the exact string "1" yields true; any other value, such as "0" or "true",
                // yields false.
                if (Application.Current.Resources["IsMac"].ToString() != "1")
                    return false;
                else
                    return true;
            }
        } 
        /// <summary>
        /// CurrentWebKey
        /// </summary>
        public string CurrentWebKey
        {
            get
            {
                return Application.Current.Resources["CurrentWebKey"].ToString();
            }
        }
        /// <summary>
        /// AccountID
        /// </summary>
        public string AccountID
        {
            get
            {
                return Application.Current.Resources["AccountID"].ToString();
            }
        }
        /// <summary>
        /// OperatorBadgeCanBeRequested
        /// </summary>
        public bool OperatorBadgeCanBeRequested
        {
            get
            {
                // Same rule as IsMac: true only when the BadgeCanBeRequested parameter is exactly
                // "1".
                if (Application.Current.Resources["BadgeCanBeRequested"].ToString() != "1")
                    return false;
                else
                    return true;
            }
        }        
        #endregion Public Properties

        #region Application Events

        private void Application_Startup(object sender, StartupEventArgs e)
        {         
            // The parameters must be copied before SetCurrentCulture, because that method reads
            // CurrentUICulture from these resources.
            if (e.InitParams != null)
            {
                foreach (var param in e.InitParams)
                {
                    this.Resources.Add(param.Key, param.Value);
                }
            }
            SetCurrentCulture();
            // The page is not built here; it waits for this completion event, so MainPage only
            // comes up after the localized strings are available.
            ApplicationResources.OnGetApplicationResourcesCompleted += ApplicationResources_OnGetApplicationResourcesCompleted;
            this.Resources.Add("LocalizedStringProvider", ApplicationResources.CurrentInstance);
        }
        private void ApplicationResources_OnGetApplicationResourcesCompleted(object sender, EventArgs e)
        {
            // The page is created through the dispatcher so that the root visual is set on the UI
            // thread, whichever thread raises the completion event.
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                this.RootVisual = new MainPage();
            });
        }
        private void Application_Exit(object sender, EventArgs e)
        {
            // Releases the shared service client that MainPage opens and closes around each call.
            ClientWrapper.CloseAndFree();
        }
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism. On IE this will display it a yellow alert 
            // icon in the status bar and Firefox will display a script error.
            if (!Debugger.IsAttached)
            {
                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        /// <summary>
        /// The message and stack trace are joined, then double quotes become single quotes and CRLF
        /// becomes a literal backslash-n, so the text fits inside the double-quoted JavaScript
        /// string passed to Eval; e.g. bad "x" plus a line break becomes bad 'x'\n.
        /// </summary>
        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            // The empty catch swallows any exception from building or evaluating the script, so
            // reporting an error cannot raise a second unhandled exception.
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }

        #endregion Application Events

        #region Private Methods
        /// <summary>
        /// Set application culture
        /// </summary>
        private void SetCurrentCulture()
        {
            // Both the formatting culture and the UI culture of the current thread are set from
            // the same value; if the parameter is absent, both are left unchanged.
            if (this.Resources["CurrentUICulture"] != null)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(this.Resources["CurrentUICulture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(this.Resources["CurrentUICulture"].ToString());
            }
        }

        #endregion Private Methods   
    }
}
