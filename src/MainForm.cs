/*
 * Drives a small window that manages the winlogbeat service and its logstash host. Each button
 * goes through runServiceAction, which catches any exception and turns it into a localized failure
 * message, then refreshes the status label. All user-visible text is looked up through
 * Language.LocalRM, so setLanguage must replace that manager before anything is redrawn. Saving
 * the address rewrites winlogbeat.yml only when it differs from the file, and restarts the service
 * only if it is running.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelriNix
{
    /// <summary>
    /// 主窗口：安装、启动、停止、卸载winlogbeat服务，配置HSA地址，切换语言
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 点分IPv4地址
        /// </summary>
        const string IPV4_PATTERN = @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$";

        /// <summary>
        /// One service wrapper and one comparer serve the form for its whole life; every handler
        /// shares them.
        /// </summary>
        private WinLogbeatService winlogbeatService = new WinLogbeatService();
        private CompareEntry compareEntry = new CompareEntry();

        public MainForm()
        {
            InitializeComponent();
            //显示winlogbeat.yml中第一个logstash host的地址部分
            WinLogBeatYmlBean bean = winlogbeatService.getBeanFromYaml();
            // A file without a logstash section or hosts leaves the box empty instead of throwing
            // in the constructor.
            if (bean.logstash != null && bean.logstash.hosts != null && bean.logstash.hosts.Count > 0)
            {
                hsaAddrTextBox.Text = bean.logstash.hosts[0].Split(':')[0];
            }
            refreshStatus();
        }

        private void installButton_Click(object sender, EventArgs e)
        {
            // Installing over an existing service is refused up front, without touching the
            // install script.
            if (winlogbeatService.isServiceExisted())
            {
                showMessage(Message.WINLOGBEAT_EXISTING);
                return;
            }
            // A success key of null keeps runServiceAction quiet, because the text returned by
            // installService is already shown here.
            runServiceAction(() => MessageBox.Show(winlogbeatService.installService(), Language.LocalRM.GetString(Message.SYSTEM_INFO)), null, Message.INSTALL_SERVICE_FAILED);
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            runServiceAction(winlogbeatService.startService, Message.WINLOGBEAT_START_SUCCESS, Message.WINLOGBEAT_START_FAILED);
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            runServiceAction(winlogbeatService.stopService, Message.WINLOGBEAT_STOP_SUCCESS, Message.WINLOGBEAT_STOP_FAILED);
        }

        private void uninstallButton_Click(object sender, EventArgs e)
        {
            runServiceAction(winlogbeatService.unInstallService, null, Message.UNINSTALL_SERVICE_FAILED);
        }

        /// <summary>
        /// 保存HSA地址到winlogbeat.yml，服务正在运行时重启服务
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            string address = hsaAddrTextBox.Text.Trim();
            if (address.Length == 0)
            {
                showMessage(Message.HSA_ADDR_EMPTY);
                return;
            }
            if (!Regex.IsMatch(address, IPV4_PATTERN))
            {
                showMessage(Message.HSA_ADDR_INVALID);
                return;
            }
            runServiceAction(() =>
            {
                // The file is read twice so that bean and newBean are separate objects, and
                // changing the hosts of one cannot change the other.
                WinLogBeatYmlBean bean = winlogbeatService.getBeanFromYaml();
                WinLogBeatYmlBean newBean = winlogbeatService.getBeanFromYaml();
                // If the file has no logstash section, this line throws, and the outer
                // runServiceAction reports a configure failure.
                newBean.logstash.hosts = new List<string> { address + ":" + Message.DEFAULT_HSA_PORT };
                if (!compareEntry.compare(bean, newBean))
                {
                    winlogbeatService.writeYmlFromBean(newBean);
                    if (winlogbeatService.isServiceRunning())
                    {
                        // The restart result is caught and shown here first, so the outer call
                        // still reports a configure success even when the restart fails.
                        runServiceAction(() =>
                        {
                            winlogbeatService.stopService();
                            winlogbeatService.startService();
                        }, Message.WINLOGBEAT_RESTART_SUCCESS, Message.WINLOGBEAT_RESTART_FAILED);
                    }
                }
            }, Message.WINLOGBEAT_CONFIGURE_SUCCESS, Message.WINLOGBEAT_CONFIGURE_FAILED);
        }

        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setLanguage("SelriNix.Properties.ResourceZH", "zh-CN");
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setLanguage("SelriNix.Properties.ResourceEN", "en-US");
        }

        private void setLanguage(string resourceName, string lang)
        {
            // The resource manager is replaced first, so that the status text refreshed below is
            // already in the new language.
            Language.LocalRM = new ResourceManager(resourceName, Assembly.GetExecutingAssembly());
            LanguageHelper.SetLang(lang, this, typeof(MainForm));
            refreshStatus();
        }

        /// <summary>
        /// 执行服务操作并提示结果，successKey为null时成功不提示；之后刷新服务状态
        /// </summary>
        private void runServiceAction(Action action, string successKey, string failedKey)
        {
            try
            {
                action();
                if (successKey != null)
                {
                    showMessage(successKey);
                }
            }
            catch (Exception)
            {
                showMessage(failedKey);
            }
            // The status is refreshed whether the action succeeded or threw.
            refreshStatus();
        }

        private void refreshStatus()
        {
            // Only two states exist, so a service that is not installed also shows as stopped.
            statusLabel.Text = Language.LocalRM.GetString(winlogbeatService.isServiceRunning() ? Message.WINLOGBEAT_SERVICE_STATUS_RUNNING : Message.WINLOGBEAT_SERVICE_STATUS_STOPPED);
        }

        private void showMessage(string key)
        {
            MessageBox.Show(Language.LocalRM.GetString(key), Language.LocalRM.GetString(Message.SYSTEM_INFO));
        }
    }
}
