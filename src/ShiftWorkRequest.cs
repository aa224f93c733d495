/*
 * Shows one reusable window that hosts a web browser on the shift-work request page. Display runs
 * on MainForm's UI thread. It reuses an instance found by name or creates one, builds the URL from
 * the app config "url" setting and global user info, navigates and shows the form. Page script
 * reaches the public methods through ObjectForScripting. A user or Task Manager close hides the
 * form instead of closing it.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// 교대근무자 스케쥴 조회
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)] 
    public partial class ShiftWorkRequest : Form, IControls
    {
        /// <summary>
        /// Holds the language code in effect at the last Display call.
        /// </summary>
        private static string m_language_code = "";
        public ShiftWorkRequest()
        {
            this.Name = "ShiftWorkRequest";
            InitializeComponent();
            // Must follow InitializeComponent so the localized title replaces the designer text.
            this.Text = Language.LanguageManager.GetString("shiftWorkRequestForm_Text");
        }
        private void ShiftWorkRequest_Load(object sender, EventArgs e)
        {
        	// Makes CloseForm and HideForm callable from page script as window.external.
        	webBrowser.ObjectForScripting = this;
        }

        public static void Display(Form MainForm)
        {
            // Captured on the calling thread, before the UI-thread work runs.
            m_language_code = LanguageManager.language_code;
            MainForm.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {

                ShiftWorkRequest Form = System.Windows.Forms.Application.OpenForms["ShiftWorkRequest"] as ShiftWorkRequest;
                if (Form == null)
                {
                    Form = new ShiftWorkRequest();
                }

                // If AppSettings has no "url" key, the string starts with "/AgentShiftRequest",
                // and new Uri then throws UriFormatException, which Invoke passes back to the
                // caller.
                string url =  System.Configuration.ConfigurationManager.AppSettings["url"] + "/AgentShiftRequest?os_type=win" +
                                                                                "&company_no=" + GlobalParam.GetInstance().userInfo.company_no +
                                                                                "&user_no=" + GlobalParam.GetInstance().userInfo.user_no +
                                                                                "&current_time=" + GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd HH:mm:ss") +
                                                                                "&language_code=" + LanguageManager.language_code;

                Form.webBrowser.Url = new System.Uri(url);
                Form.Show();
            }));
        }
        public void CloseForm()
        {
            // Goes through ShiftWorkRequest_FormClosing, which may turn this into a hide depending
            // on the CloseReason.
            Close();
        }

        public void HideForm()
        {
            Hide();
        }

        private void ShiftWorkRequest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // User and Task Manager closes become a hide. Other close reasons dispose the form.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            { 
                e.Cancel = true;
                Hide();
            }
                // 항상 닫지 않고 숨기고 있음.
            
        }
    }
}
