/*
 * Holds process-wide agent state in one shared instance and turns second counts into localized
 * duration text. Callers reach the instance through GetInstance. The two formatters split seconds
 * into whole units, drop any leftover seconds, and append only the nonzero units using
 * LanguageManager strings.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace TimeKeeper.Agent
{
    public class GlobalParam
    {
        /// <summary>
        /// Created when the class is first used, so GetInstance returns the same object on every
        /// call.
        /// </summary>
        private static GlobalParam m_globalParam = new GlobalParam();
        public bool isFinish = false;
        public AgentContext agentContext = null;
        public UserInfo userInfo = new UserInfo();
        public UserWorkTimeList UserWorkTimeListForm = new UserWorkTimeList();

        public static GlobalParam GetInstance()
        {
            return m_globalParam;
        }

        public void Finish()
        {
            isFinish = true;
        }

        /// <summary>
        /// Example: 90061 seconds gives d=1, h=1, m=1, so the text holds a count of 1 for day, hour
        /// and minute. Zero or 59 seconds yields an empty string because every unit floors to 0.
        /// </summary>
        public string GetTimeFormat(double sec)
        {
            double d = Math.Floor(sec / (24 * 60 * 60));
            double h = Math.Floor((sec - d * 24 * 60 * 60) / 3600);
            double m = Math.Floor((sec - d * 24 * 60 * 60 - h * 3600) / 60);

            string time = string.Empty;

            if (d > 0)
            {
                time += string.Format("{0} {1} ", d, Language.LanguageManager.GetString("globalParaDay"));
            }

            if (h > 0)
            {
                time += string.Format("{0} {1} ", h, Language.LanguageManager.GetString("globalParaTimerHour"));
            }

            if (m > 0)
            {
                time += string.Format("{0} {1}", m, Language.LanguageManager.GetString("globalParaMin"));
            }

            return time;
        }

        public string GetTimeFormat_HH_MM(double sec)
        {
            // Hours are not capped at a day: 90061 seconds gives h=25, m=1.
            double h = Math.Floor(sec / 3600);
            double m = Math.Floor((sec - h * 3600) / 60);

            string time = string.Empty;

            if (h > 0)
            {
                time += string.Format("{0} {1} ", h, Language.LanguageManager.GetString("globalParaTimerHour"));
            }

            if (m > 0)
            {
                time += string.Format("{0} {1}", m, Language.LanguageManager.GetString("globalParaMin"));
            }

            return time;
        }
    }
}
