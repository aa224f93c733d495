using NLog;
using System;
using System.Collections.Generic;
using System.Timers;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// This is a single shared instance. The dictionary has no locking, so callers on different
    /// threads must not use it at the same time.
    /// </summary>
    public class TimerHelper
    {
        private Dictionary<string, System.Timers.Timer> m_timer_container = new Dictionary<string, System.Timers.Timer>();

        private static TimerHelper m_timerHelper = new TimerHelper();
        public static TimerHelper GetInstance()
        {
            return m_timerHelper;
        }
        public bool MakeTimer(string timer_name, int interval_seconds, bool isRepeat, timerCallback callback)
        {
            try
            {
                Logger logger = NLog.LogManager.GetCurrentClassLogger();
                logger.Trace($"Timer 생성 : {timer_name}\t{interval_seconds}초\t반복:{isRepeat}");
                System.Timers.Timer timer = new System.Timers.Timer();
                // An existing name gets the new Timer, and the old one is disposed with its
                // callback, so each tick calls only the new callback.
                if (m_timer_container.ContainsKey(timer_name))
                {
                    m_timer_container[timer_name].Dispose();
                    m_timer_container[timer_name] = timer;
                }
                else
                {
                    m_timer_container[timer_name] = timer;
                }

                // Interval must be above zero, so 0 means "fire after 1 ms". For example, 30
                // becomes 30000 ms. A negative value throws, and the method returns false.
                if (interval_seconds == 0)
                {
                    timer.Interval = 1; // Elapsed 이벤트가 1밀리초 후에 발생하도록 설정합니다.
                }
                else
                {
                    timer.Interval = interval_seconds * 1000; // Elapsed 이벤트가 지정한 초마다 발생하도록 설정합니다.
                }
                // With AutoReset false the timer fires once but stays registered until
                // DeleteTimer.
                timer.AutoReset = isRepeat; // 반복 여부 설정합니다.
                // Elapsed runs on a thread-pool thread, so callbacks that touch forms must marshal
                // to the UI thread.
                timer.Elapsed += callback.Invoke;
                timer.Enabled = true; // 타이머를 사용합니다.
                timer.Start();

                return true;

            }
            catch (Exception)
            {

            }

            // This is reached only when setup threw. Nothing is logged.
            return false;
        }
        public bool DeleteTimer(string timer_name)
        {
            try
            {
                if (!m_timer_container.ContainsKey(timer_name))
                {
                    return false;
                }

                // The timer is stopped and disposed. An Elapsed call already queued can still
                // run after removal.
                m_timer_container[timer_name].Stop();
                m_timer_container[timer_name].Dispose();
                m_timer_container.Remove(timer_name);
                Logger logger = NLog.LogManager.GetCurrentClassLogger();
                logger.Trace($"Timer 종료 : {timer_name}");
                return true;

            }
            catch (Exception)
            {

            }

            return false;
        }
        public System.Timers.Timer GetTimer(string timer_name)
        {
            if (!m_timer_container.ContainsKey(timer_name))
            {
                return null;
            }

            return m_timer_container[timer_name];
        }
        public delegate void timerCallback(object sender, ElapsedEventArgs e);
    }
}
