using NLog;
using System;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// 화면잠금: a top-most window over the whole desktop, for meetings ("meeting") and for time
    /// outside work ("lock", with temporary use while temp_use_count lasts).
    /// </summary>
    public partial class ScreenLock : Form, IControls
    {
        private AgentContext m_agentContext = null;
        private string m_language_code = "";

        public ScreenLock(AgentContext agentContext)
        {
            m_agentContext = agentContext;
            InitializeComponent();
        }

        /// <summary>
        /// 화면잠금 시작. Runs on the UI thread, so any thread may call it.
        /// </summary>
        public void Start(string lock_type)
        {
            m_agentContext.MainForm.Invoke(new MethodInvoker(() =>
            {
                LogManager.GetCurrentClassLogger().Trace("ScreenLock Start : " + lock_type);
                UserInfo userInfo = GlobalParam.GetInstance().userInfo;
                ApplyLanguages();

                pb_lock.Image = LanguageManager.GetImage(lock_type == "meeting" ? "screenForm_Img_LockMeeting" : "screenForm_Img_LockNormal");
                pb_meeting_off.Visible = lock_type == "meeting";
                pb_temp_use.Visible = lock_type == "lock" && userInfo.temp_use_count > 0;
                panel_meeting.Visible = false;
                tb_meeting_memo.Clear();

                userInfo.isScreenLockMode = true;
                this.Show();
                // Without a window manager (Mono on X) Maximized alone does not cover the screen.
                this.Bounds = Screen.PrimaryScreen.Bounds;
                this.WindowState = FormWindowState.Maximized;
                this.BringToFront();
            }));
        }

        /// <summary>
        /// 화면잠금 해제.
        /// </summary>
        public void Stop()
        {
            m_agentContext.MainForm.Invoke(new MethodInvoker(() =>
            {
                LogManager.GetCurrentClassLogger().Trace("ScreenLock Stop");
                GlobalParam.GetInstance().userInfo.isScreenLockMode = false;
                this.Hide();
            }));
        }

        private void pb_meeting_off_Click(object sender, EventArgs e)
        {
            panel_meeting.Visible = true;
            tb_meeting_memo.Focus();
        }

        /// <summary>
        /// 회의 종료: the lock ends only when the server accepted the meeting record.
        /// </summary>
        private void pb_meeting_finish_Click(object sender, EventArgs e)
        {
            UserInfo userInfo = GlobalParam.GetInstance().userInfo;

            if (!userInfo.SetMeeting("ScreenLock", "N", HttpUtility.UrlEncode(tb_meeting_memo.Text)))
            {
                return;
            }

            userInfo.SetMeetingYN("N");
            userInfo.meetingYN = "N";
            LogManager.GetCurrentClassLogger().Trace("회의모드 종료");
            Stop();
            userInfo.sleepSignal.Set();
        }

        /// <summary>
        /// 임시해제: one use of temp_use_count frees the screen for temp_use_sec seconds.
        /// </summary>
        private void pb_temp_use_Click(object sender, EventArgs e)
        {
            UserInfo userInfo = GlobalParam.GetInstance().userInfo;

            if (!userInfo.MinusTempUseCount())
            {
                return;
            }

            userInfo.isTempUseMode = true;
            userInfo.tempUseEndTime = userInfo.current_time.AddSeconds(userInfo.temp_use_sec);
            timer_temp_use.Interval = Math.Max(1, userInfo.temp_use_sec * 1000);
            timer_temp_use.Start();
            LogManager.GetCurrentClassLogger().Trace("임시해제 타이머 시작");

            int minutes = userInfo.temp_use_sec / 60;
            Thread newThread = new Thread(new ThreadStart(() =>
            {
                MessageBox.Show(string.Format(LanguageManager.GetString("screenForm_Msg_TempUseTime"), minutes));
            }));
            newThread.IsBackground = true;
            newThread.Start();

            Stop();
        }

        private void timer_temp_use_Tick(object sender, EventArgs e)
        {
            LogManager.GetCurrentClassLogger().Trace("임시해제 시간 종료");
            timer_temp_use.Stop();
            GlobalParam.GetInstance().userInfo.isTempUseMode = false;
            GlobalParam.GetInstance().userInfo.sleepSignal.Set();
        }

        /// <summary>
        /// Closing by hand does nothing; only Stop ends the lock.
        /// </summary>
        private void ScreenLock_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
            }
        }

        private void ApplyLanguages()
        {
            try
            {
                if (m_language_code == LanguageManager.language_code)
                {
                    return;
                }

                m_language_code = LanguageManager.language_code;

                pb_meeting_off.Image = LanguageManager.GetImage("screenForm_Img_Background_PicBox_MeetingOff");
                pb_temp_use.Image = LanguageManager.GetImage("screenForm_Img_Background_PicBox_TempUseOn");
                panel_meeting.BackgroundImage = LanguageManager.GetImage("screenForm_Img_Background_MeetingPanel");
                pb_meeting_finish.Image = LanguageManager.GetImage("screenForm_Img_MeetingFinish");
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Other forms hide on a language change, but a lock stays until Stop.
        /// </summary>
        public void HideForm()
        {
            if (!GlobalParam.GetInstance().userInfo.isScreenLockMode)
            {
                this.Hide();
            }
        }
    }
}
