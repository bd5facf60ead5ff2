/*
 * Controls the winlogbeat Windows service and the winlogbeat.yml file in the working directory.
 * Install, uninstall, start and stop each open a new PowerShell runspace and set the execution
 * policy. They then queue the scripts or net commands suited to the current service state, invoke
 * them, close the runspace and throw if the pipeline recorded errors. getBeanFromYaml and
 * writeYmlFromBean move settings between the file and a WinLogBeatYmlBean through YmlUtil, going
 * through JSON on read and renaming keys on write. The parameterless checks pass the fixed service
 * name to the WinService lookups.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Text;
using System.Windows.Forms;

namespace SelriNix
{
    class WinLogbeatService:WinService
    {
        /// <summary>
        /// YmlUtil has only constants and no fields, so one instance serves every read and write.
        /// </summary>
        private YmlUtil ymlUtil = new YmlUtil();
        /// <summary>
        /// 安装服务
        /// </summary>
        public String installService()
        {
            // Each call opens a fresh runspace and closes it before the error check, so a failed
            // install leaves none open.
            RunspaceConfiguration runspaceConfiguration = RunspaceConfiguration.Create();
            Runspace runspace = RunspaceFactory.CreateRunspace(runspaceConfiguration);
            runspace.Open();
            Pipeline pipeline = runspace.CreatePipeline();
            //安装服务
            pipeline.Commands.AddScript("Set-ExecutionPolicy RemoteSigned");
            // RemoteSigned lets a local unsigned script run. The relative path resolves against
            // the runspace's current location, so the script must be reachable from there.
            pipeline.Commands.AddScript(@".\install-service-winlogbeat.ps1");
            StringBuilder stringBuilder = new StringBuilder();
            // Invoke runs the queued scripts in order; each output object becomes one line of the
            // text returned to the caller.
            Collection<PSObject> psObjects = pipeline.Invoke();
            foreach (PSObject psObject in psObjects)
            {
                stringBuilder.AppendLine(psObject.ToString());
            }
            runspace.Close();
            // Non-terminating errors from the scripts are collected in pipeline.Error instead of
            // making Invoke throw, so this count is what turns them into an exception.
            if (pipeline.Error.Count > 0)
            {
                LogUtil.log.Error("winlogbeat服务安装失败");
                throw new Exception("winlogbeat服务安装失败");
            }
            LogUtil.log.Info("winlogbeat服务安装成功");
            return stringBuilder.ToString();
        }
        /// <summary>
        /// 卸载服务
        /// </summary>
        public void unInstallService()
        {
            //只有服务存在的情况下才能进行：停止/卸载 
            if (isServiceExisted(Message.WINLOGBEAT_SERVICE_NAME))
            {
                // Reached only when the service exists; otherwise the method returns without
                // running anything or logging.
                RunspaceConfiguration runspaceConfiguration = RunspaceConfiguration.Create();
                Runspace runspace = RunspaceFactory.CreateRunspace(runspaceConfiguration);
                runspace.Open();
                Pipeline pipeline = runspace.CreatePipeline();
                //卸载服务
                pipeline.Commands.AddScript("Set-ExecutionPolicy RemoteSigned");
                //如果服务启动,则停止服务
                if (isServiceRunning(Message.WINLOGBEAT_SERVICE_NAME))
                {
                    // The running state is checked once, before anything executes, and the stop
                    // command is queued ahead of the uninstall script in the same pipeline.
                    pipeline.Commands.AddScript("net stop winlogbeat");
                }
                pipeline.Commands.AddScript(@".\uninstall-service-winlogbeat.ps1");
                StringBuilder stringBuilder = new StringBuilder();
                Collection<PSObject> psObjects = pipeline.Invoke();
                foreach (PSObject psObject in psObjects)
                {
                    stringBuilder.AppendLine(psObject.ToString());
                }
                runspace.Close();
                if (pipeline.Error.Count > 0)
                {
                    LogUtil.log.Error("winlogbeat服务卸载失败");
                    throw new Exception("winlogbeat服务卸载失败");
                }
                LogUtil.log.Info("winlogbeat服务卸载成功");
            }
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        public void stopService()
        {
            RunspaceConfiguration runspaceConfiguration = RunspaceConfiguration.Create();
            Runspace runspace = RunspaceFactory.CreateRunspace(runspaceConfiguration);
            runspace.Open();
            Pipeline pipeline = runspace.CreatePipeline();
            pipeline.Commands.AddScript("Set-ExecutionPolicy RemoteSigned");
            //stop service
            if (isServiceRunning(Message.WINLOGBEAT_SERVICE_NAME))
            {
                // If the service is not running, only the policy command runs, so the call still
                // succeeds and logs a successful stop.
                pipeline.Commands.AddScript("net stop winlogbeat");
            }
            pipeline.Invoke();
            runspace.Close();
            if (pipeline.Error.Count > 0)
            {
                LogUtil.log.Error("winlogbeat服务停止失败");
                throw new Exception("winlogbeat服务停止失败");
            }
            LogUtil.log.Info("winlogbeat服务停止成功");
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        public void startService()
        {
            //启动服务
            RunspaceConfiguration runspaceConfiguration = RunspaceConfiguration.Create();
            Runspace runspace = RunspaceFactory.CreateRunspace(runspaceConfiguration);
            runspace.Open();
            Pipeline pipeline = runspace.CreatePipeline();
            pipeline.Commands.AddScript("Set-ExecutionPolicy RemoteSigned");
            // Likewise, an already running service gets no start command, and the method still
            // logs a successful start.
            if (!isServiceRunning(Message.WINLOGBEAT_SERVICE_NAME))
            {
                pipeline.Commands.AddScript("net start winlogbeat");
            }
            
            Collection<PSObject> psObjects = pipeline.Invoke();
            StringBuilder stringBuilder = new StringBuilder();
            foreach (PSObject psObject in psObjects)
            {
                stringBuilder.AppendLine(psObject.ToString());
            }
            runspace.Close();
            if (pipeline.Error.Count > 0)
            {
                LogUtil.log.Error("winlogbeat服务启动失败");
                throw new Exception("winlogbeat服务启动失败");
            }
            LogUtil.log.Info("winlogbeat服务启动成功");
        }
        /// <summary>
        /// 从yml中获取WinLogBeatYmlBean
        /// </summary>
        /// <returns></returns>
        public WinLogBeatYmlBean getBeanFromYaml()
        {
            // The file is read and parsed outside the try, so a missing or malformed
            // winlogbeat.yml throws to the caller.
            String json = ymlUtil.convertYmlToJson(@".\winlogbeat.yml");
            WinLogBeatYmlBean bean = new WinLogBeatYmlBean();
            // If JSON deserialization throws, the exception is dropped and the empty bean created
            // above is returned.
            try
            {
                if (!String.IsNullOrWhiteSpace(json))
                {
                    // The bean's JsonProperty names bind the dotted keys such as
                    // winlogbeat.event_logs; keys with no matching property are ignored.
                    bean = Newtonsoft.Json.JsonConvert.DeserializeObject<WinLogBeatYmlBean>(json);
                }
                else
                {
                    bean = new WinLogBeatYmlBean();
                }
            }
            catch (Exception)
            {
            }

            return bean;
        }
        /// <summary>
        /// 从WinLogBeatYmlBean将配置参数写入到winlogbeat.yml文件中
        /// </summary>
        /// <returns></returns>
        public void writeYmlFromBean(WinLogBeatYmlBean winlogbeatBean)
        {
            // The bean is written to YAML under its C# property names, and convertToWinlogbeatYml
            // then renames those keys to winlogbeat's dotted names. The file is overwritten as a
            // whole, and Encoding.UTF8 puts a byte order mark at its start.
            System.IO.File.WriteAllLines(@".\winlogbeat.yml", ymlUtil.convertToWinlogbeatYml(ymlUtil.convertObjToYml(winlogbeatBean)), Encoding.UTF8);
        }

        /// <summary>
        /// 快速判断服务是否正在运行
        /// </summary>
        /// <returns></returns>
        public bool isServiceRunning()
        {
            // Matches by display name, so this depends on the service showing "winlogbeat" as its
            // display name.
            return base.isServiceRunning(Message.WINLOGBEAT_SERVICE_NAME);
        }
        /// <summary>
        /// 快速判断服务是否存在
        /// </summary>
        /// <returns></returns>
        public bool isServiceExisted()
        {
            // Matches by service name instead, so this and the running check can disagree when the
            // display name differs.
            return base.isServiceExisted(Message.WINLOGBEAT_SERVICE_NAME);
        }
    }
}
