/*
 * Shows a web calendar page in an embedded browser window. Display runs on the thread that owns
 * the given main form, and it reuses an already open instance found by the form name when there is
 * one. The URL carries user_no, the language code and a URL-encoded token encrypted from
 * company_no, user_no and the local time. Closing by the user hides the window instead of
 * destroying it.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using NLog;
using TimeKeeper.Agent.Language;
using System.Web;

namespace TimeKeeper.Agent
{
    public class FlexibleWorkCalendar : Form, IControls
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webBrowser;

        public FlexibleWorkCalendar()
        {
            // Gives the form the name that Display uses to find an open instance in
            // Application.OpenForms.
            this.Name = "FlexibleWorkCalendar";

            InitializeComponent();
        }
        public static void Display(System.Windows.Forms.Form MainForm)
        {
            // Invoke runs the delegate on the main form's UI thread and waits for it to finish, so
            // it is safe to call from other threads.
            MainForm.Invoke(new System.Windows.Forms.MethodInvoker(delegate ()
            {
                FlexibleWorkCalendar form = (FlexibleWorkCalendar)System.Windows.Forms.Application.OpenForms["FlexibleWorkCalendar"];

                if (form == null)
                {
                    form = new FlexibleWorkCalendar();
                }

                //전송 데이타
                string enCtKey = "YOUR-32-CHARACTER-BLOCK-KEY-HERE";
                string enCtValue = string.Empty;

                string company_no = CommonHelper.GetRegistry("company_no");
                string user_no = CommonHelper.GetRegistry("user_no");
                string serverTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

                // The plain text has the form "company_no|user_no|time", using the local clock,
                // not server time.
                enCtValue = CommonHelper.Encrypt3(company_no + "|" + user_no + "|" + serverTime, enCtKey);
                // Encoded so the token travels as a single query value.
                enCtValue = HttpUtility.UrlEncode(enCtValue);

                string urlPath = (GlobalParam.GetInstance().userInfo.target_site_url + "/FlexibleWorkCalendar?user_no=" + GlobalParam.GetInstance().userInfo.user_no + "&language_code=" + LanguageManager.language_code + "&enCt=" + enCtValue);

                // Setting Url navigates again on every Display, so the page reloads even when the
                // form is reused.
                form.webBrowser.Url = new System.Uri(urlPath);

                form.Show();
            }));
        }

        /// <summary>
        /// Hiding instead of closing keeps the instance in OpenForms so it can be reused.
        /// </summary>
        private void FlexibleWorkCalendar_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        public void HideForm()
        {
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlexibleWorkCalendar));
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(814, 716);
            this.webBrowser.TabIndex = 0;
            // 
            // FlexibleWorkCalendar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(814, 716);
            this.Controls.Add(this.webBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlexibleWorkCalendar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "탄력근무제 조회  |  TimeKeeper";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlexibleWorkCalendar_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
