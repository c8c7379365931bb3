namespace CalraNia.Sdk.Samples.AdvancedPTZ {
    public class App : System.Windows.Application {
        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent() {
            StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.STAThread()]
        public static void Main() {
            App e = new App();
            e.InitializeComponent();
            e.Run();
        }

        public App() {
        }
    }
}
