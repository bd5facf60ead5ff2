// Stand-in for the Windows service manager's System.ServiceProcess, which Mono does not implement on Linux:
// GetServices lists the services of the stand-in service table (stubs/ServiceTable.cs).
using System.Linq;
using Stubs;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        public string ServiceName { get; private set; }
        public string DisplayName { get; private set; }
        public ServiceControllerStatus Status { get; private set; }

        public static ServiceController[] GetServices()
        {
            return ServiceTable.Read().Select(service => new ServiceController
            {
                ServiceName = service[0],
                DisplayName = service[1],
                Status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), service[2])
            }).ToArray();
        }
    }
}
