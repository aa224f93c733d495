// Stand-in for the privileged local Windows service that the agent reaches through
// NMServiceHelper. It hosts the same contract on BasicHttpBinding, keeps the protection states
// it was told, writes SetRegistry values into the (Mono) registry and stops only the services
// named on its command line. At start it also sets up what Windows and the installer provide:
// computer_no under HKCU\SOFTWARE\BelviVo\TimeKeeper.Agent, HKCU\Control Panel\International
// and the agent's data folder.
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;

namespace TimeKeeper.Agent.Service
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class NMService : INMService
    {
        private readonly Dictionary<string, string> m_protection = new Dictionary<string, string>();
        private readonly HashSet<string> m_services;

        public NMService(IEnumerable<string> services)
        {
            m_services = new HashSet<string>(services);
        }

        private bool Keep(string what, string state)
        {
            m_protection[what] = state;
            Console.WriteLine("{0} = {1}", what, state);
            return true;
        }

        public bool SetRegistryProtection(string mode) { return Keep("registry", mode); }

        public bool SetProcessProtection(string YN) { return Keep("process", YN); }

        public bool SetFileProtection(string mode, string folderPath) { return Keep("file:" + folderPath, mode); }

        public bool SetRegistry(string hive, string key, string name, string value, string kind)
        {
            RegistryKey root = hive == "LocalMachine" ? Registry.LocalMachine : Registry.CurrentUser;
            using (RegistryKey target = root.CreateSubKey(key))
            {
                target.SetValue(name, value, (RegistryValueKind)Enum.Parse(typeof(RegistryValueKind), kind));
            }
            Console.WriteLine("registry {0}\\{1} {2} = {3}", hive, key, name, value);
            return true;
        }

        public string ServiceStop(string serviceName)
        {
            if (!m_services.Remove(serviceName))
            {
                return "{\"code\":1,\"message\":\"service not running: " + serviceName + "\"}";
            }
            Console.WriteLine("stopped " + serviceName);
            return "{\"code\":0,\"message\":\"\"}";
        }

        public static void Main(string[] args)
        {
            using (RegistryKey agent = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\BelviVo\TimeKeeper.Agent"))
            {
                agent.SetValue("computer_no", ConfigurationManager.AppSettings["computer_no"]);
            }
            Registry.CurrentUser.CreateSubKey(@"Control Panel\International").Close();
            // 설치 폴더: the agent writes its cache files here and does not create it.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Belvivo\TimeKeeper"));

            var host = new ServiceHost(new NMService(args));
            host.AddServiceEndpoint(typeof(INMService), new BasicHttpBinding(), ConfigurationManager.AppSettings["address"]);
            host.Open();
            Console.WriteLine("NMService stand-in listening on " + ConfigurationManager.AppSettings["address"]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
