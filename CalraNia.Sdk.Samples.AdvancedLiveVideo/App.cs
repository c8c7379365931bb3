/*
 * Starts a WPF application: Main creates the App, points its StartupUri at the relative
 * Window1.xaml and runs it on an STA thread.
 */
using System;
using System.Windows;
using System.Diagnostics;

namespace CalraNia.Sdk.Samples.AdvancedLiveVideo
{
    /// <summary>
    /// Application Class
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent()
        {

            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static void Main()
        {
            CalraNia.Sdk.Samples.AdvancedLiveVideo.App app = new CalraNia.Sdk.Samples.AdvancedLiveVideo.App();
            // Must come before Run, so StartupUri is already set when the application starts.
            app.InitializeComponent();
            // Blocks until the application shuts down.
            app.Run();
        }
    }
}
