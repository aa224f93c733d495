/*
 * Shows pages from the configured site in a browser form and lets page script call back into it.
 * The static Display methods switch to the main form's thread, reuse the open form with the given
 * name or create one, and build a query string from the current user's data plus an encrypted,
 * URL-encoded token. Pages send JSON commands to Handler, which can open another window, resize,
 * hide or close this one, signal a wait handle, or open a meeting link in an outside process. A
 * close started by the user or the task manager only hides the form, so a later Display can find
 * it again by name.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;
using System.Web;
using System.Runtime.InteropServices;

namespace TimeKeeper.Agent
{
    [ComVisible(true)]
    public partial class WebWindow : Form, IControls
    {
        public WebWindow()
        {
            this.InitializeComponent();
        }


        private void WebWindow_Load(object sender, EventArgs e)
        {
            // Script on the page reaches this form's public methods, such as Handler, through
            // window.external; this needs the class to be ComVisible.
            this.webBrowser.ObjectForScripting = this;
        }

        public static void Display(string window_id, string window_name, string page)
        {
            // With no id given, the page path serves as the id, which is later stored in Tag.
            if (string.IsNullOrEmpty(window_id))
            {
                window_id = page;
            }

            Display(window_id, window_name, page, string.Empty);
        }


        public static void Display(string window_id, string window_name, string page, string get_param)
        {
            if (string.IsNullOrEmpty(window_id))
            {
                window_id = page;
            }

            // Invoke blocks until the delegate has run on the main form's UI thread, so Display
            // can be called from any thread while forms are still created and changed on the UI
            // thread.
            GlobalParam.GetInstance().agentContext.MainForm.Invoke(new MethodInvoker(() =>
            {


                // The form is found by its Name, which is set below. A hidden form is not closed,
                // so it stays in OpenForms and is reused.
                WebWindow window = Application.OpenForms[window_name] as WebWindow;
                if (window == null)
                {
                    window = new WebWindow();
                }

                string computer_no = GlobalParam.GetInstance().userInfo.computer_no;
                if (string.IsNullOrEmpty(computer_no))
                {
                    computer_no = CommonHelper.GetRegistry("computer_no");
                }

                // Allowed seconds are days × hours per day × 3600, rounded, minus the seconds
                // already used. For example, 2 days × 1.5 h gives 10800; with 12000 used the
                // result is -1200, which is clamped to 0.
                int selective_over_time_left = (int)(
                        Math.Round(GlobalParam.GetInstance().userInfo.total_selective_days
                            * GlobalParam.GetInstance().userInfo.SelectiveOverTimeDayTime()  * 3600d)
                        - GlobalParam.GetInstance().userInfo.over_time_sec_from_selective_start);
                if (selective_over_time_left < 0)
                {
                    selective_over_time_left = 0;
                }


                string enCtKey = "YOUR_32_CHARACTER_CIPHER_KEY_XXX";
                string encode_url_param = string.Empty;
                string company_no = CommonHelper.GetRegistry("company_no");
                string user_no = CommonHelper.GetRegistry("user_no");
                // The token uses a "T" time format and registry values. The plain query fields use
                // userInfo values and a space-separated time.
                string current_time = GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-ddTHH:mm:ss");

                // The pipe-joined "company|user|time" text is encrypted, then URL-encoded so it
                // survives in the query string.
                encode_url_param = CommonHelper.Encrypt3(company_no + "|" + user_no + "|" + current_time, enCtKey);
                encode_url_param = HttpUtility.UrlEncode(encode_url_param);

                string url = string.Format(
                    "{0}/{1}?os_type=win&company_no={2}&user_no={3}&current_time={4}&language_code={5}&computer_no={6}&work_type={7}&selective_over_time_left={8}&enCt={9}",
                    GlobalParam.GetInstance().userInfo.target_site_url,
                    page,
                    GlobalParam.GetInstance().userInfo.company_no,
                    GlobalParam.GetInstance().userInfo.user_no,
                    GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd HH:mm:ss"),
                    LanguageManager.language_code,
                    computer_no,
                    GlobalParam.GetInstance().userInfo.work_type,
                    selective_over_time_left,
                    encode_url_param
                    );

                // get_param is appended as it is, so the caller must pass already-encoded
                // key=value pairs.
                if (!string.IsNullOrEmpty(get_param))
                {
                    url = url + "&" + get_param;
                }                

                window.webBrowser.Url = new Uri(url);

                // Setting Name after the lookup lets the next Display with the same name reuse
                // this form. The title comes from the "<name>_Text" resource.
                window.Name = window_name;
                window.Text = LanguageManager.GetString(window_name + "_Text");
                window.Tag = window_id;
                window.Show();
                window.BringToFront();
            }));
        }


        public void Handler(string param_str)
        {
            JObject paramObj = JObject.Parse(param_str);
            string cmd = paramObj["cmd"].Value<string>();
            switch (cmd)
            {
                case "GoToWindow":
                    string window_name = paramObj["window_name"].Value<string>();
                    string page = paramObj["page"].Value<string>();
                    // The page path also serves as the window id.
                    WebWindow.Display(page, window_name, page);
                    break;
                case "CloseForm":
                    this.CloseForm();
                    break;
                case "CloseWindow":
                    this.CloseWindow();
                    break;
                case "HideForm":
                    this.HideForm();
                    break;
                case "ChangeFormSize":
                    int width = paramObj["width"].Value<int>();
                    int height = paramObj["height"].Value<int>();
                    // The requested size grows by 20 and 40 pixels before it is used as the outer
                    // form size. For example, 700×400 becomes 720×440.
                    this.ChangeFormSize(width + 20, height + 40);
                    break;
                case "ResetTimerAndClose":
                    this.ResetTimerAndClose();
                    break;
                case "EnterVideoMeeting":
                    string video_meeting_no = paramObj["video_meeting_no"].Value<string>();
                    string ssoKey = "YOUR_SSO_KEY";
                    // The token joins company, user id, time and "VideoMeeting" with pipes and
                    // uses Encrypt, not the Encrypt3 used by Display.
                    string sso_token = CommonHelper.Encrypt(
                        GlobalParam.GetInstance().userInfo.company_no + "|" + GlobalParam.GetInstance().userInfo.user_id + "|" + GlobalParam.GetInstance().userInfo.current_time.ToString("yyyy-MM-dd HH:mm:ss") + "|VideoMeeting",
                        ssoKey);

                    // Starting a URL lets the shell's default handler open the meeting outside
                    // this form.
                    System.Diagnostics.Process.Start(
                        new System.Diagnostics.ProcessStartInfo(GlobalParam.GetInstance().userInfo.target_site_url + "/Meet?code=" + HttpUtility.UrlEncode(video_meeting_no) + "&SSO_KEY=" + HttpUtility.UrlEncode(sso_token)));
                    break;
            }
        }

        public void CloseForm()
        {
            this.Close();
        }
        public void CloseWindow()
        {
            this.Close();
        }
        public void HideForm()
        {
            this.Hide();
        }
        public void ResetTimerAndClose()
        {
            // Set wakes whatever waits on sleepSignal before the form closes.
            GlobalParam.GetInstance().userInfo.sleepSignal.Set();
            this.Close();
        }

        public void ChangeFormSize(int width, int height)
        {
            this.Size = new System.Drawing.Size(width, height);
            this.CenterToScreen();
        }

        private void WebWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close called from code also reports UserClosing, so CloseForm, CloseWindow and
            // ResetTimerAndClose hide the form too. Other reasons, such as application exit, let
            // it close.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }

}
