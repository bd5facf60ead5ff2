// Stand-in for the Windows service manager's list of services, shared by the System.ServiceProcess and
// System.Management.Automation stand-ins: services.txt in the working directory, a line a service with
// its name, display name and status (Stopped or Running), separated by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Stubs
{
    static class ServiceTable
    {
        const string FILE_NAME = "services.txt";

        public static List<string[]> Read()
        {
            if (!File.Exists(FILE_NAME))
            {
                return new List<string[]>();
            }
            return File.ReadAllLines(FILE_NAME).Select(line => line.Split('\t')).ToList();
        }

        /// <summary>
        /// The row of the service with this name (case-insensitive, as Windows compares them), or null.
        /// </summary>
        public static string[] Find(List<string[]> services, string name)
        {
            return services.FirstOrDefault(service => string.Equals(service[0], name, StringComparison.OrdinalIgnoreCase));
        }

        public static void Write(List<string[]> services)
        {
            File.WriteAllLines(FILE_NAME, services.Select(service => string.Join("\t", service)));
        }
    }
}
