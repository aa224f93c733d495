/*
 * Starts the agent with no registration. The company and user numbers are removed from the
 * registry and the cached data file is deleted. A fresh context must then show the TimeKeeper tray
 * icon with only the login and remove entries, and open the login form.
 */
using Microsoft.Win32;
using System.IO;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class StartTests
    {
        /// <summary>
        /// Roaming application data folder of the agent; RuleTests also finds its post-data file
        /// here.
        /// </summary>
        public static readonly string DataFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper");

        public static void UnregisteredAgentOffersLoginAndRemoveOnly()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\BelviVo\TimeKeeper.Agent"))
            {
                key.DeleteValue("company_no", false);
                key.DeleteValue("user_no", false);
            }
            File.Delete(DataFolder + @"\timekeeper.dat");

            Context = new AgentContext(new Main());

            Equal("TimeKeeper", Context.m_trayIcon.Text, "tray icon text");
            Equal(Text("context_DisplayLoginForm") + "|" + Text("context_DisplayRemoveProgramForm"), string.Join("|", TopMenu()), "tray menu");
            Check(Context.LoginForm.Visible, "the login form is shown");
        }
    }
}
