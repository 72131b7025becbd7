using System.ServiceProcess;

namespace PerfectPathEventService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;

            ServicesToRun = new ServiceBase[] { new PerfectPathEventService() };

            // Run blocks until the service control manager stops every listed service.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
