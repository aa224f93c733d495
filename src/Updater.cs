/*
 * A singleton keeps a background thread that polls about every two seconds. On each pass it trims
 * this process's working set. If no process named NMU is running, it launches NMU.vbs hidden from
 * the entry assembly's folder. Start must come before Stop, and GlobalParam's runUpdater flag is
 * set and cleared in step with them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// 동작하고 있는 Agent의 Update를 담당하는 모듈
    ///  
    /// </summary> 
    internal class Updater
    {
        AgentContext m_agentContext = null;
        static Updater m_updater = new Updater();
        /// <summary>
        /// Loop exit flag, set by Stop. It is never reset, so a Start after Stop gets a thread
        /// whose loop exits at once.
        /// </summary>
        bool m_isFinish = false;
        Thread m_updater_thread = null;
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

        public static Updater GetInstance()
        {
            return m_updater;
        }

        /// <summary>
        /// 시작합니다.
        /// </summary> 
        public void Start(AgentContext agentContext)
        {
            m_agentContext = agentContext;
            GlobalParam.GetInstance().userInfo.runUpdater = true;

            // Any exception ends the loop through SetErrorMessage and skips the reset of
            // m_updater_thread to null.
            m_updater_thread = new Thread(() =>
            {
                try
                {
                    StartUpdater();
                }
                catch (Exception ex)
                { 
                    CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
                }

            });
            // A background thread does not keep the process alive at exit.
            m_updater_thread.IsBackground = true;
            m_updater_thread.Start();
        }
        /// <summary>
        /// 정지합니다.
        /// </summary> 
        public void Stop()
        {
            GlobalParam.GetInstance().userInfo.runUpdater = false;

            m_isFinish = true;

            // Waits one poll interval so the loop can see the flag, then aborts the thread if it
            // has not already cleared its own reference.
            Thread.Sleep(2000);
            if (m_updater_thread != null)
            {
                m_updater_thread.Abort();
            }
        }
        /// <summary>
        /// Updater를 실행합니다.
        /// </summary>
        public void StartUpdater()
        {
            while (!m_isFinish)
            {
                // Passing -1 for both sizes asks Windows to trim as many pages as possible from
                // the working set.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
                // GetProcessesByName matches names without the extension, so a script host process
                // is not counted here.
                if (Process.GetProcessesByName("NMU").Length == 0)
                {
                    string appPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                    if (File.Exists(Path.Combine(appPath, "NMU.vbs")))
                    {
                        Process myProcess = new Process();
                        myProcess.StartInfo.FileName = "NMU.vbs";
                        myProcess.StartInfo.WorkingDirectory = appPath;
                        myProcess.StartInfo.Arguments = "//B //Nologo vbscript.vbs";
                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        myProcess.Start();
                        myProcess.WaitForInputIdle();
                        myProcess.Dispose();
                        NLog.LogManager.GetCurrentClassLogger().Trace("Updater 파일 실행");
                        // After a launch the pass waits 3 seconds plus the 2-second sleep below, 5
                        // seconds in all, before it checks again.
                        Thread.Sleep(3000);      
                    }
                    else
                    {
                        NLog.LogManager.GetCurrentClassLogger().Trace("Updater 파일이 없습니다.");
                        // A missing script ends the loop for good without clearing runUpdater.
                        break;
                    }
                }
                Thread.Sleep(2000);
            }
            m_updater_thread = null;
            NLog.LogManager.GetCurrentClassLogger().Trace("Updater 종료");
        }
    }
}
