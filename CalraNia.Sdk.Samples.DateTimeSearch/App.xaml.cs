using System.Windows;

namespace CalraNia.Sdk.Samples.DateTimeSearch
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
