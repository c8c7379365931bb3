using System.ServiceProcess;

namespace Pelreria.WCF.SmartService.Host
{
    /// <summary>
    /// The start of the service variant: mono-service (or the Windows service manager) runs this
    /// entry point, which hands SmartService to ServiceBase.Run.
    /// </summary>
    static class ServiceProgram
    {
        static void Main()
        {
            ServiceBase.Run(new SmartService());
        }
    }
}
