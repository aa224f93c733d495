/*
 * Shows one reusable window that hosts a web browser on the selective-schedule page and lets that
 * page call back into the form. Display runs on MainForm's UI thread. It looks up an existing
 * instance by the name set in the constructor, builds a URL from global user info and an encrypted
 * token of registry values, navigates, and shows the form. Because the page's script object is
 * this form, its public methods resize, hide, close or signal from inside the page. A user or Task
 * Manager close is turned into a hide.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;
using System.Web;
using System.Text;

namespace TimeKeeper.Agent
{
    /// <summary>
    /// 선택근무제 설정 팝업 화면
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)] 
    public partial class SelectiveSchedule : Form, IControls
    {
        public SelectiveSchedule()
        {
            this.Name = "SelectiveSchedule";
            InitializeComponent();
            // The localized title replaces the one InitializeComponent sets, so this line must
            // stay after that call.
            this.Text = TimeKeeper.Agent.Language.LanguageManager.GetString("selectiveScheduleForm_Text");
        }
        private void SelectiveSchedule_Load(object sender, EventArgs e)
        {
            // Exposes the public methods of this form to page script through window.external,
            // which needs the class's ComVisible attribute.
            webBrowser.ObjectForScripting = this;
        }

        /// <summary>
        ///  폼 표시
        /// </summary>
        /// <param name="MainForm"></param>
        public static void Display(Form MainForm)
        {
            // Invoke runs the body synchronously on MainForm's UI thread, so callers on other
            // threads can use Display.
            MainForm.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                SelectiveSchedule Form = System.Windows.Forms.Application.OpenForms["SelectiveSchedule"] as SelectiveSchedule;
                if (Form == null)
                {
                    Form = new SelectiveSchedule();
                }

                // 암호화
                string enCtKey = "YOUR_32_CHARACTER_ENCRYPTION_KEY";
                string enCt = string.Empty;
                string value = string.Empty;

                string company_no = CommonHelper.GetRegistry("company_no");
                string user_no = CommonHelper.GetRegistry("user_no");
                string encrypt_time = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                // The plain token is company, user and local time to the second, joined by pipes,
                // as in "c|u|yyyy-MM-ddTHH:mm:ss".
                value = company_no + "|" + user_no + "|" + encrypt_time;
                enCt = CommonHelper.Encrypt3(value, enCtKey);
                // URL-encoding keeps any reserved characters in the ciphertext intact as a query
                // value.
                enCt = HttpUtility.UrlEncode(enCt);

                // The value current_time2 is the same day as current_time with the time zeroed, so
                // 14:35:20 becomes 00:00:00. The query's user_no comes from userInfo, while the
                // token's user_no comes from the registry.
                string url = GlobalParam.GetInstance().userInfo.target_site_url + "/SelectiveSchedule?os_type=win" +
                                                                                "&user_no=" + GlobalParam.GetInstance().userInfo.user_no +
                                                                                "&current_time=" + GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd HH:mm:ss") +
                                                                                "&current_time2=" + GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd 00:00:00")+
                                                                                "&language_code=" + LanguageManager.language_code +
                                                                                "&form_type=tray" +
                                                                                "&computer_no=" + GlobalParam.GetInstance().userInfo.computer_no +
                                                                                "&enCt=" + enCt;


                // Every Display sets Url again, so a reused instance reloads the page.
                Form.webBrowser.Url = new System.Uri(url);
                Form.Show();
            }));
        }
        /// <summary>
        /// Resets to the list size before closing, so the next show starts small. Close goes
        /// through SelectiveSchedule_FormClosing, where the CloseReason decides between hide and
        /// close.
        /// </summary>
        public void CloseForm()
        {
            this.Width = 372;
            this.Height = 432;
            Close();
        }
        public void UpdateWorkClose()
        {
            // Sets the shared sleepSignal held in GlobalParam's user info before the same size
            // reset and close as CloseForm.
            GlobalParam.GetInstance().userInfo.sleepSignal.Set();
            this.Width = 372;
            this.Height = 432;
            Close();
        }
        /// <summary>
        /// Size for the list view, the same as the reset in CloseForm. Recentering is needed
        /// because resizing keeps the top-left corner in place.
        /// </summary>
        public void SetFormSizeList()
        {
            this.Width = 372;
            this.Height = 432;
            CenterToScreen();
        }
        public void SetFormSizeSchedule()
        {
            // Larger size for the schedule view, recentered for the same reason as the list size.
            this.Width = 820;
            this.Height = 680;
            CenterToScreen();
        }

        private void SelectiveSchedule_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user and Task Manager closes are cancelled and hidden. Other reasons, such as
            // application exit or Windows shutdown, let the form close.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            { 
                e.Cancel = true;
                Hide();
            }
                // 항상 닫지 않고 숨기고 있음.
            
        }

        public void HideForm()
        { 
            // Hides without resetting the size, so the page's current view size is kept for the
            // next show.
            Hide();
        }
    }
}
