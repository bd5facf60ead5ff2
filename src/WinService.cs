/*
 * Queries the local service list through ServiceController to tell whether a named service is
 * running or exists. Each call takes a fresh snapshot of all services and scans it from the start,
 * keeping no state between calls.
 */
using System;
using System.ServiceProcess;

namespace SelriNix
{
    class WinService
    {
        /// <summary>
        /// 服务是否正在运行
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public bool isServiceRunning(String serviceName)
        {
            ServiceController[] sc = ServiceController.GetServices();
            //根据传入的服务名
            foreach (var item in sc)
            {
                // Matches on DisplayName, ignoring case under the current culture. The first match
                // decides the result, and a name that matches nothing counts as not running.
                if (string.Equals(serviceName, item.DisplayName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return item.Status == ServiceControllerStatus.Running;
                }
            }
            return false;
        }
        /// <summary>
        /// 服务是否存在
        /// </summary>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        internal bool isServiceExisted(string serviceName)
        {
            ServiceController[] sc = ServiceController.GetServices();
            //根据传入的服务名
            foreach (var item in sc)
            {
                // Unlike the running check, this one matches on ServiceName.
                if (string.Equals(item.ServiceName, serviceName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }       
    }
}
