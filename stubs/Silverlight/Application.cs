// Stand-in for the Silverlight application model over WPF's Application: Deployment.Current.Dispatcher,
// Application.RootVisual, Application.UnhandledException with ApplicationUnhandledExceptionEventArgs,
// StartupEventArgs.InitParams, and Dispatcher.BeginInvoke taking a lambda.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace System.Windows
{
    /// <summary>The running application package.</summary>
    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        /// <summary>The UI thread's dispatcher (the calling thread's when no application runs).</summary>
        public Dispatcher Dispatcher
        {
            get { return Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher; }
        }
    }

    /// <summary>An exception nobody handled; Handled keeps the application running.</summary>
    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>The Silverlight members of Application, StartupEventArgs and Dispatcher.</summary>
    public static class SilverlightExtensions
    {
        private static readonly ConditionalWeakTable<Application, EventHandler<ApplicationUnhandledExceptionEventArgs>> unhandled =
            new ConditionalWeakTable<Application, EventHandler<ApplicationUnhandledExceptionEventArgs>>();

        extension(Application application)
        {
            /// <summary>The main UI: the content of the application's main window, created on first set.</summary>
            public UIElement RootVisual
            {
                get { return application.MainWindow == null ? null : application.MainWindow.Content as UIElement; }
                set
                {
                    if (application.MainWindow == null)
                    {
                        application.MainWindow = new Window();
                        application.MainWindow.Show();
                    }
                    application.MainWindow.Content = value;
                }
            }

            /// <summary>Raised for an exception the UI thread does not handle.</summary>
            public EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException
            {
                get
                {
                    EventHandler<ApplicationUnhandledExceptionEventArgs> handler;
                    return unhandled.TryGetValue(application, out handler) ? handler : null;
                }
                set
                {
                    var app = application;
                    unhandled.Remove(app);
                    if (value == null) return;
                    unhandled.Add(app, value);
                    app.DispatcherUnhandledException -= OnDispatcherUnhandledException;
                    app.DispatcherUnhandledException += OnDispatcherUnhandledException;
                }
            }
        }

        extension(StartupEventArgs e)
        {
            /// <summary>The host's init parameters: "name=value" pairs, given as arguments or comma-separated in one.</summary>
            public IDictionary<string, string> InitParams
            {
                get
                {
                    var parameters = new Dictionary<string, string>();
                    foreach (string arg in e.Args)
                        foreach (string pair in arg.Split(','))
                        {
                            int i = pair.IndexOf('=');
                            if (i > 0) parameters[pair.Substring(0, i).Trim()] = pair.Substring(i + 1);
                        }
                    return parameters;
                }
            }
        }

        /// <summary>Queues an action on the dispatcher's thread.</summary>
        public static DispatcherOperation BeginInvoke(this Dispatcher dispatcher, Action action)
        {
            return dispatcher.BeginInvoke(action);
        }

        private static void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            var application = (Application)sender;
            var handler = application.UnhandledException;
            if (handler == null) return;
            var args = new ApplicationUnhandledExceptionEventArgs(e.Exception, false);
            handler(application, args);
            e.Handled = args.Handled;
        }
    }
}
