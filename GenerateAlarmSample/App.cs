/*
 * Starts the WPF application by hand: Main creates the application object, points its startup URI
 * at the main window markup, then runs the message loop on an STA thread.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace GenerateAlarmSample
{
    /// ------------------------------------------------------------------------------------
    public class App : Application
    {
        #region Methods

        // InitializeComponent
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            StartupUri = new System.Uri("Window1.xaml", UriKind.Relative);
        }

        // Main
        [STAThread]
        [DebuggerNonUserCode]
        public static void Main()
        {
            var app = new App();
            app.InitializeComponent();
            app.Run();
        }
        #endregion
    }
}
