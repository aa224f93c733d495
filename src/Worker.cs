using NLog;
using System;
using System.Threading;
using System.Windows.Forms;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// 서버와 근무정보를 동기화하는 배치 모듈. Each pass syncs with the server, rebuilds the tray menu,
    /// opens the push channel and locks the screen outside work time, then sleeps on sleepSignal.
    /// </summary>
    internal class Worker
    {
        AgentContext m_agentContext = null;
        static Worker m_worker = new Worker();
        bool m_isFinish = false;
        Thread m_worker_thread = null;
        // Only a lock this loop started is ended by it; a meeting lock is left alone.
        bool m_isLockedByWorker = false;

        public static Worker GetInstance()
        {
            return m_worker;
        }

        /// <summary>
        /// 시작합니다. A second Start while the loop runs only wakes it.
        /// </summary>
        public void Start(AgentContext agentContext)
        {
            m_agentContext = agentContext;

            if (m_worker_thread != null)
            {
                GlobalParam.GetInstance().userInfo.sleepSignal.Set();
                return;
            }

            m_isFinish = false;
            m_worker_thread = new Thread(() =>
            {
                try
                {
                    StartWorker();
                }
                catch (Exception ex)
                {
                    CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
                }
            });
            m_worker_thread.IsBackground = true;
            m_worker_thread.Start();
        }

        /// <summary>
        /// 정지합니다.
        /// </summary>
        public void Stop()
        {
            m_isFinish = true;
            GlobalParam.GetInstance().userInfo.sleepSignal.Set();
        }

        public void StartWorker()
        {
            UserInfo userInfo = GlobalParam.GetInstance().userInfo;

            while (!m_isFinish)
            {
                try
                {
                    // 서버와 근무정보 동기화. On false CheckWorkTime has already gone offline where
                    // the server did not answer.
                    if (userInfo.CheckWorkTime(userInfo.CurrentWorkTimeType(), userInfo.status))
                    {
                        m_agentContext.MainForm.Invoke(new MethodInvoker(() =>
                        {
                            if (userInfo.useYN == "Y")
                            {
                                m_agentContext.SetOnlineMode();
                            }
                            else
                            {
                                m_agentContext.MakeStopMenu();
                            }
                        }));

                        WebSocketManager.shared.Open();
                    }

                    // 근무시간 외 화면잠금, on the data in hand (the cache when offline).
                    if (userInfo.exclude_lock_YN != "Y" && !userInfo.isMeetingMode && !userInfo.isTempUseMode)
                    {
                        if (!userInfo.IsInWorkTime())
                        {
                            if (!userInfo.isScreenLockMode)
                            {
                                LogManager.GetCurrentClassLogger().Trace("Worker : 근무시간 외 화면잠금");
                                m_isLockedByWorker = true;
                                m_agentContext.ScreenLockForm.Start("lock");
                            }
                        }
                        else if (m_isLockedByWorker)
                        {
                            LogManager.GetCurrentClassLogger().Trace("Worker : 화면잠금 해제");
                            m_isLockedByWorker = false;
                            m_agentContext.ScreenLockForm.Stop();
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
                }

                userInfo.sleepSignal.WaitOne(userInfo.heartbeat_interval);
                userInfo.sleepSignal.Reset();
            }

            m_worker_thread = null;
            LogManager.GetCurrentClassLogger().Trace("Worker 종료");
        }
    }
}
