/*
 * Collects shared string constants: the Windows service name, a default port value and short
 * camelCase identifiers for success, failure, status and validation messages. All fields are
 * public static and not readonly, so any code can reassign them.
 */
using System;

namespace SelriNix
{
    class Message
    {
        /// <summary>
        /// WinService matches this against display names when checking running state and against
        /// service names when checking existence. The net start and stop scripts in
        /// WinLogbeatService spell the name out, so changing this field does not change those
        /// commands.
        /// </summary>
        public static String WINLOGBEAT_SERVICE_NAME = "winlogbeat";
        public static String WINLOGBEAT_EXISTING = "winlogbeatExist";
        public static String WINLOGBEAT_ISRUNNING = "winlogbeatIsRunning";
        public static String INSTALL_SERVICE_FAILED = "installServiceFailed";
        public static String START_SERVICE_FAILED = "startServiceFailed";
        public static String STOP_SERVICE_FAILED = "stopServiceFailed";
        public static String UNINSTALL_SERVICE_FAILED = "uninstallServiceFailed";
        public static String WINLOGBEAT_RESTART_FAILED = "winlogbeatRestartFailed";
        public static String WINLOGBEAT_RESTART_SUCCESS = "winlogbeatRestartSuccess";
        public static String WINLOGBEAT_START_FAILED = "winlogbeatStartFailed";
        public static String WINLOGBEAT_START_SUCCESS = "winlogbeatStartSuccess";
        public static String WINLOGBEAT_STOP_FAILED = "winlogbeatStopFailed";
        public static String WINLOGBEAT_STOP_SUCCESS = "winlogbeatStopSuccess";
        public static String WINLOGBEAT_CONFIGURE_SUCCESS = "winlogbeatConfigureSuccess";
        public static String WINLOGBEAT_CONFIGURE_FAILED = "winlogbeatConfigureFailed";
        public static String WINLOGBEAT_STOPPED = "winlogbeatStopped";
        public static String WINLOGBEAT_RUNNING = "winlogbeatRunning";
        /// <summary>
        /// Unlike its neighbours, this holds a port value kept as text rather than a message
        /// identifier.
        /// </summary>
        public static String DEFAULT_HSA_PORT = "5044";
        public static String HSA_ADDR_EMPTY = "hsaAddrEmpty";
        public static String HSA_ADDR_INVALID = "hsaAddrInvalid";
        public static String SYSTEM_INFO = "systemInfo";
        public static String INSTANCE_EXIST = "instanceExist";
        public static string WINLOGBEAT_SERVICE_STATUS_STOPPED = "winlogbeatStatusStop";
        public static string WINLOGBEAT_SERVICE_STATUS_RUNNING = "winlogbeatStatusRunning";
        public static string HSA_ADDR_VALIDATE = "hsaAddrValidate";
    }
}
