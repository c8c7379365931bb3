using System.Windows;

namespace CalraNia.Sdk.Samples.SimpleLiveVideo
{

    public partial class App : Application
    {
    }
}
