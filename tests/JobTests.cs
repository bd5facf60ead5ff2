using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using log4net;
using SelriNix;
using Xunit;

namespace WindowsFormsApplication3.Tests
{
    /// <summary>
    /// Each test works in a fresh copy of stubs/winlogbeat as the current directory, with the logger and
    /// English texts that Program sets; the tests of one class run one at a time.
    /// </summary>
    public class JobTests
    {
        public JobTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The folder is filled from the winlogbeat directory copied next to the test assembly.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "winlogbeat")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            Environment.CurrentDirectory = folder;
            LogUtil.log = LogManager.GetLogger("FenteVan.Logging");
            Language.LocalRM = new ResourceManager("SelriNix.Properties.ResourceEN", typeof(MainForm).Assembly);
        }

        [Fact]
        public void ServiceJobsInstallStartStopUninstall()
        {
            WinLogbeatService service = new WinLogbeatService();
            service.installService();
            Assert.True(service.isServiceExisted());
            Assert.False(service.isServiceRunning());
            service.startService();
            Assert.True(service.isServiceRunning());
            service.stopService();
            Assert.False(service.isServiceRunning());
            service.unInstallService();
            Assert.False(service.isServiceExisted());
        }

        [Fact]
        public void ServiceJobsFailWithoutInstallScriptOrService()
        {
            WinLogbeatService service = new WinLogbeatService();
            File.Delete("install-service-winlogbeat.ps1");
            // Assert.Throws matches the exact type, so both calls must throw Exception itself, not
            // a subclass.
            Assert.Throws<Exception>(() => service.installService());
            // Start fails because, with the script gone, no service was ever added to
            // services.txt.
            Assert.Throws<Exception>(() => service.startService());
        }

        [Fact]
        public void LanguageMenuSwitchesWindowTexts()
        {
            using (MainForm form = new MainForm())
            {
                // This is the address part of the first logstash host in the copied
                // winlogbeat.yml.
                Assert.Equal("127.0.0.1", form.Controls["hsaAddrTextBox"].Text);
                ToolStripMenuItem language = (ToolStripMenuItem)((ToolStrip)form.Controls["toolStrip"]).Items["languageToolStripMenuItem"];
                // The menu then holds an item that is not a ToolStripMenuItem while the language
                // is switched.
                language.DropDownItems.Add(new ToolStripSeparator());
                language.DropDownItems["chineseToolStripMenuItem"].PerformClick();
                Assert.Equal("安装", form.Controls["installButton"].Text);
                language.DropDownItems["englishToolStripMenuItem"].PerformClick();
                Assert.Equal("Install", form.Controls["installButton"].Text);
            }
        }

        [Fact]
        public void SavedHostKeepsSslKey()
        {
            // The key line is appended at the end of the copied file with two spaces of indent,
            // and must survive a rewrite of the hosts.
            File.AppendAllText("winlogbeat.yml", "  ssl.key: client-key.pem\n");
            WinLogbeatService service = new WinLogbeatService();
            WinLogBeatYmlBean bean = service.getBeanFromYaml();
            bean.logstash.hosts = new List<string> { "127.0.0.2:5044" };
            service.writeYmlFromBean(bean);
            WinLogBeatYmlBean written = service.getBeanFromYaml();
            Assert.Equal(bean.logstash.hosts, written.logstash.hosts);
            Assert.Equal("client-key.pem", written.logstash.key);
        }

        [Fact]
        public void LanguageFromConfigIni()
        {
            // A missing config.ini gives 0; the two language values give 1 and 2.
            Assert.Equal(0, LanguageUtil.getLanguageFromConfig());
            File.WriteAllText("config.ini", "language=Chinese");
            Assert.Equal(1, LanguageUtil.getLanguageFromConfig());
            File.WriteAllText("config.ini", "language=English");
            Assert.Equal(2, LanguageUtil.getLanguageFromConfig());
        }

        [Fact]
        public void CompareChecksNullsEventLogCountAndHosts()
        {
            CompareEntry compareEntry = new CompareEntry();
            WinLogbeatService service = new WinLogbeatService();
            // Two nulls count as equal, while a bean compared with null does not.
            Assert.True(compareEntry.compare(null, null));
            Assert.False(compareEntry.compare(service.getBeanFromYaml(), null));
            Assert.True(compareEntry.compare(service.getBeanFromYaml(), service.getBeanFromYaml()));
            WinLogBeatYmlBean other = service.getBeanFromYaml();
            // Each later case changes one thing in a fresh copy: the event log count, an event log
            // name, the host count, then a host value.
            other.eventLogs.RemoveAt(0);
            Assert.False(compareEntry.compare(service.getBeanFromYaml(), other));
            other = service.getBeanFromYaml();
            other.eventLogs[0].name = "Setup";
            Assert.False(compareEntry.compare(service.getBeanFromYaml(), other));
            other = service.getBeanFromYaml();
            other.logstash.hosts.Add("127.0.0.2:5044");
            Assert.False(compareEntry.compare(service.getBeanFromYaml(), other));
            other = service.getBeanFromYaml();
            other.logstash.hosts[0] = "127.0.0.2:5044";
            Assert.False(compareEntry.compare(service.getBeanFromYaml(), other));
        }
    }
}
