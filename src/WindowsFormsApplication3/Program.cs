/*
 * Picks the UI language and resource strings, sets up log4net, then lets only one copy per product
 * name run by using a named mutex. A first copy running as administrator shows MainForm. A first
 * copy without admin rights relaunches its own executable with the runas verb and ends. A later
 * copy only shows an error built from the chosen resources, so the language must be set before the
 * mutex check.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using log4net.Config;
using log4net;
using System.Reflection;
using System.Resources;
using System.Security.Principal;
using System.Diagnostics;
using System.Globalization;

namespace WindowsFormsApplication3
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            WindowsIdentity windowsIdentity = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(windowsIdentity);
            // Config value 0 follows the installed Windows UI culture: English resources unless
            // the culture name contains zh-CN. Value 1 forces Chinese and value 2 forces English.
            if (SelriNix.LanguageUtil.getLanguageFromConfig() == 0)
            {
                SelriNix.Language.LocalRM = new ResourceManager("SelriNix.Properties.ResourceEN", Assembly.GetExecutingAssembly());
                string language = CultureInfo.InstalledUICulture.Name;
                if (language.Contains("zh-CN"))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                    SelriNix.Language.LocalRM = new ResourceManager("SelriNix.Properties.ResourceZH", Assembly.GetExecutingAssembly());
                }
            }
            else
            {
                if (SelriNix.LanguageUtil.getLanguageFromConfig() == 1)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                    SelriNix.Language.LocalRM = new ResourceManager("SelriNix.Properties.ResourceZH", Assembly.GetExecutingAssembly());
                }
                if (SelriNix.LanguageUtil.getLanguageFromConfig() == 2)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    SelriNix.Language.LocalRM = new ResourceManager("SelriNix.Properties.ResourceEN", Assembly.GetExecutingAssembly());
                }
            }
            // Reads log4net settings from the application configuration file before the named
            // logger is handed to LogUtil.
            XmlConfigurator.Configure();
            SelriNix.LogUtil.log = LogManager.GetLogger("FenteVan.Logging");
            
            

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With initiallyOwned set to true, isNew is false when another process has already
            // created a mutex under the same ProductName.
            Mutex mutex = new Mutex(true, Application.ProductName, out bool isNew);
            if (isNew)
            {
                if (windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    Application.Run(new SelriNix.MainForm());
                    mutex.ReleaseMutex();
                    return;
                }
                // Starts a fresh copy through the shell with the runas verb, which asks Windows
                // for elevation, and keeps the current working directory.
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.FileName = Application.ExecutablePath;
                startInfo.Verb = "runas";
                try
                {
                    Process.Start(startInfo);
                    // Ownership is given up only after the elevated copy has started. If
                    // Process.Start throws, for example when the elevation prompt is refused, this
                    // copy returns quietly.
                    mutex.ReleaseMutex();
                }
                catch
                {
                    return;
                }
                Application.Exit();
            }
            else
            {
                MessageBox.Show(SelriNix.Language.LocalRM.GetString(SelriNix.Message.INSTANCE_EXIST), SelriNix.Language.LocalRM.GetString(SelriNix.Message.SYSTEM_INFO), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

    }
}
