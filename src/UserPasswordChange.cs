/*
 * Provides a fixed-size, always-on-top dialog where the signed-in user changes their password.
 * Display resets and masks the three text boxes, applies localized text and images, and shows the
 * form. Approval first checks the input locally, then makes two server calls in order: it confirms
 * the current password, and only if that succeeds does it submit the new one. Closing or
 * cancelling hides the form instead of disposing it, so the same instance is reused each time it
 * is opened.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;

namespace TimeKeeper.Agent
{
    public class UserPasswordChange : Form, IControls
    {
        private AgentContext m_agentContext = null;
        private IContainer components = null;
        private TextBox tb_new_password;
        private PictureBox pb_passwordchange_approval;
        private TextBox tb_current_password;
        private TextBox tb_check_password;
        private PictureBox pb_passwordchange_cancel;
        /// <summary>
        /// Language code last applied by ApplyLanguages, so localized text and images are reloaded
        /// only when the language changes.
        /// </summary>
        private string m_language_code = "";

        public UserPasswordChange(AgentContext agentContext)
        {
            this.m_agentContext = agentContext;
            this.InitializeComponent();
        }

        /// <summary>
        /// Clears all three boxes each time so a reopened dialog never shows earlier input, then
        /// masks them with '*'. Any exception is passed to CommonHelper.SetErrorMessage and not
        /// rethrown.
        /// </summary>
        public void Display()
        {
            try
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("UserPasswordChangeForm Display");
                this.ApplyLanguages();
                this.tb_current_password.Clear();
                this.tb_new_password.Clear();
                this.tb_check_password.Clear();
                this.tb_current_password.PasswordChar = '*';
                this.tb_new_password.PasswordChar = '*';
                this.tb_check_password.PasswordChar = '*';
                this.CenterToScreen();
                this.Show();
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// focuses the field to fix. For example, new "abc" and check "abd" fail the match check
        /// and focus the check box. Emptiness and equality tests use trimmed text, so input made
        /// only of spaces counts as empty.
        /// </summary>
        private void pb_passwordchange_approval_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.tb_current_password.Text.Trim()))
                {
                    MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_InputOldPW"));
                    this.tb_current_password.Focus();
                }
                else if (string.IsNullOrEmpty(this.tb_new_password.Text.Trim()))
                {
                    MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_InputNewPW"));
                    this.tb_new_password.Focus();
                }
                else if (string.IsNullOrEmpty(this.tb_check_password.Text.Trim()))
                {
                    MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_InputNewPWCheck"));
                    this.tb_check_password.Focus();
                }
                else if (!this.tb_new_password.Text.Trim().Equals(this.tb_check_password.Text.Trim()))
                {
                    MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_InputNewPWSame"));
                    this.tb_check_password.Focus();
                }
                else if (this.tb_current_password.Text.Trim().Equals(this.tb_new_password.Text.Trim()))
                {
                    MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_SameOldAndNewPW"));
                    this.tb_new_password.Focus();
                }
                else
                {
                    // First request: asks the server to verify the current password before any
                    // change is sent.
                    Dictionary<string, object> checkParam = new Dictionary<string, object>();

                    checkParam["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";
                    StringBuilder checkPostData = new StringBuilder();

                    checkPostData.Append("cmd=GetUserWithPassword");

                    // The verify call takes company and user numbers from GlobalParam's userInfo,
                    // while the change call below reads them from the registry.
                    checkPostData.Append(string.Format("&company_no={0}", GlobalParam.GetInstance().userInfo.company_no));
                    checkPostData.Append("&user_no=" + GlobalParam.GetInstance().userInfo.user_no);
                    // UrlEncode keeps characters such as '&' or '+' from breaking the form body,
                    // so "a&b" is sent as "a%26b". The current password is sent as typed, without
                    // trimming.
                    checkPostData.Append("&password=" + HttpUtility.UrlEncode(tb_current_password.Text));

                    checkParam["postData"] = checkPostData.ToString();

                    string checkResult = CommonHelper.RequestWebPage(checkParam);

                    // An empty reply is treated as a lost connection: the agent switches to
                    // offline mode and no change request is made.
                    if (string.IsNullOrEmpty(checkResult))
                    {
                        GlobalParam.GetInstance().agentContext.SetOfflineMode();
                        return;
                    }
                    else
                    {
                        JObject checkJson = JObject.Parse(checkResult);

                        // A "code" of 0 means the password was accepted. Any other value stops
                        // here. A reply that is not valid JSON, or has no "code", throws and ends
                        // in the catch below.
                        if (checkJson["code"].Value<int>() != 0)
                        {
                            MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_WrongPW"));
                            return;
                        }
                    }

                    // Second request: runs only after the current password has been verified.
                    Dictionary<string, object> changeParam = new Dictionary<string, object>();
                    changeParam["url"] = ConfigurationManager.AppSettings["url"] + "/Handler";
                    StringBuilder changePostData = new StringBuilder();
                    changePostData.Append("cmd=SetUserPassword");
                    changePostData.Append("&company_no=" + CommonHelper.GetRegistry("company_no"));
                    changePostData.Append("&user_no=" + CommonHelper.GetRegistry("user_no"));
                    // The new password is trimmed before sending, matching the trimmed comparisons
                    // used in validation.
                    changePostData.Append("&password=" + HttpUtility.UrlEncode(tb_new_password.Text.Trim()));

                    changeParam["postData"] = changePostData.ToString();
                    string changeResult = CommonHelper.RequestWebPage(changeParam);

                    if (string.IsNullOrEmpty(changeResult))
                    {
                        GlobalParam.GetInstance().agentContext.SetOfflineMode();
                        return;
                    }

                    JObject changeJson = JObject.Parse(changeResult);

                    if (changeJson["code"].Value<int>() != 0)
                    {
                        // The server's own message is shown when it has one. Otherwise a generic
                        // localized failure text is used.
                        string message = changeJson["message"].Value<string>();

                        if (!string.IsNullOrEmpty(message))
                        {
                            // Each result box is shown on a background thread with
                            // DefaultDesktopOnly. This keeps the click handler from blocking, and
                            // the thread does not keep the process alive on exit.
                            new Thread(() => MessageBox.Show(message, LanguageManager.GetString("userPWChangeForm_Msg_ChangeFailure"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly)) { IsBackground = true }.Start();
                        }
                        else
                        {
                            new Thread(() => MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_PWChangeFailure"), LanguageManager.GetString("userPWChangeForm_Msg_ChangeFailure"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly)) { IsBackground = true }.Start();
                        }
                        return;
                    }
                    new Thread(() => MessageBox.Show(LanguageManager.GetString("userPWChangeForm_Msg_PWChangeComplete"), LanguageManager.GetString("userPWChangeForm_Msg_SuccessChange"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly)) { IsBackground = true }.Start();
                    // Runs only on success. After a failure the dialog stays open with its input,
                    // so the user can retry.
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// A close by the user or by Task Manager is cancelled and the form is hidden, so the
        /// instance survives. Other close reasons, such as application exit or Windows shutdown,
        /// are allowed through.
        /// </summary>
        private void UserPasswordChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.TaskManagerClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Enter in the focused box submits the form, the same as clicking approval. The null
        /// sender and args are fine because the handler does not read them.
        /// </summary>
        private void tb_current_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || !this.tb_current_password.Focused)
                return;
            e.Handled = true;
            this.pb_passwordchange_approval_Click(null, null);
        }

        private void tb_new_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || !this.tb_new_password.Focused)
                return;
            e.Handled = true;
            this.pb_passwordchange_approval_Click(null, null);
        }

        private void tb_check_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return || !this.tb_check_password.Focused)
                return;
            e.Handled = true;
            this.pb_passwordchange_approval_Click(null, null);
        }

        private void pb_passwordchange_cancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Every time the dialog is activated, input starts in the current-password box.
        /// </summary>
        private void UserPasswordChange_Activated(object sender, EventArgs e)
        {
            this.tb_current_password.Focus();
        }

        /// <summary>
        /// Reloads the title and the background and button images for the active language.
        /// </summary>
        private void ApplyLanguages()
        {
            try
            {
                if (this.m_language_code == LanguageManager.language_code)
                    return;
                this.m_language_code = LanguageManager.language_code;
                this.Text = LanguageManager.GetString("userPWChangeForm_Text");
                this.BackgroundImage = LanguageManager.GetImage("userPWChangeForm_Img_Background");
                this.pb_passwordchange_approval.Image = LanguageManager.GetImage("userPWChangeForm_Img_change_ok");
                this.pb_passwordchange_cancel.Image = LanguageManager.GetImage("userPWChangeForm_img_change_cancel");
                // In Korean, the boxes are made 17 pixels high instead of the designer's 19, at
                // the designer's positions. No other branch changes these sizes back.
                if (LanguageManager.language_code == LanguageManager.GetEnumDescription(LanguageManager.eLanguageType.Korean))
                {
                    this.tb_current_password.Size = new System.Drawing.Size(135, 17);
                    this.tb_new_password.Size = new System.Drawing.Size(135, 17);
                    this.tb_check_password.Size = new System.Drawing.Size(135, 17);
                    this.tb_current_password.Location = new Point(102, 32);
                    this.tb_new_password.Location = new Point(102, 75);
                    this.tb_check_password.Location = new Point(102, 115);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        public void HideForm()
        {
            this.Hide();
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a 256x189 client area with no maximize or minimize box, kept
        /// out of the taskbar and always on top. The boxes take tab indexes 3, 5 and 6 in entry
        /// order. The title set here is replaced by ApplyLanguages when Display runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UserPasswordChange));
            this.tb_new_password = new TextBox();
            this.pb_passwordchange_approval = new PictureBox();
            this.tb_current_password = new TextBox();
            this.tb_check_password = new TextBox();
            this.pb_passwordchange_cancel = new PictureBox();
            ((ISupportInitialize)this.pb_passwordchange_approval).BeginInit();
            ((ISupportInitialize)this.pb_passwordchange_cancel).BeginInit();
            this.SuspendLayout();
            this.tb_new_password.BackColor = Color.White;
            this.tb_new_password.BorderStyle = BorderStyle.None;
            this.tb_new_password.Font = new Font("Roboto", 11.25f);
            this.tb_new_password.ForeColor = SystemColors.WindowText;
            this.tb_new_password.Location = new Point(102, 75);
            this.tb_new_password.Margin = new Padding(3, 2, 3, 2);
            this.tb_new_password.Name = "tb_new_password";
            this.tb_new_password.Size = new System.Drawing.Size(135, 19);
            this.tb_new_password.TabIndex = 5;
            this.tb_new_password.KeyDown += new KeyEventHandler(this.tb_new_password_KeyDown);
            this.pb_passwordchange_approval.BackColor = Color.Transparent;
            this.pb_passwordchange_approval.Image = Properties.Resources.bt_passwordchange_approval;
            this.pb_passwordchange_approval.Location = new Point(12, 156);
            this.pb_passwordchange_approval.Margin = new Padding(3, 2, 3, 2);
            this.pb_passwordchange_approval.Name = "pb_passwordchange_approval";
            this.pb_passwordchange_approval.Size = new System.Drawing.Size(111, 22);
            this.pb_passwordchange_approval.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pb_passwordchange_approval.TabIndex = 4;
            this.pb_passwordchange_approval.TabStop = false;
            this.pb_passwordchange_approval.Click += new EventHandler(this.pb_passwordchange_approval_Click);
            this.tb_current_password.BackColor = Color.White;
            this.tb_current_password.BorderStyle = BorderStyle.None;
            this.tb_current_password.Font = new Font("Roboto", 11.25f);
            this.tb_current_password.Location = new Point(102, 32);
            this.tb_current_password.Margin = new Padding(3, 2, 3, 2);
            this.tb_current_password.Name = "tb_current_password";
            this.tb_current_password.Size = new System.Drawing.Size(135, 19);
            this.tb_current_password.TabIndex = 3;
            this.tb_current_password.KeyDown += new KeyEventHandler(this.tb_current_password_KeyDown);
            this.tb_check_password.BackColor = Color.White;
            this.tb_check_password.BorderStyle = BorderStyle.None;
            this.tb_check_password.Font = new Font("Roboto", 11.25f);
            this.tb_check_password.Location = new Point(102, 115);
            this.tb_check_password.Margin = new Padding(3, 2, 3, 2);
            this.tb_check_password.Name = "tb_check_password";
            this.tb_check_password.Size = new System.Drawing.Size(135, 19);
            this.tb_check_password.TabIndex = 6;
            this.tb_check_password.KeyDown += new KeyEventHandler(this.tb_check_password_KeyDown);
            this.pb_passwordchange_cancel.BackColor = Color.Transparent;
            this.pb_passwordchange_cancel.Image = Properties.Resources.bt_passwordchange_cancel;
            this.pb_passwordchange_cancel.Location = new Point(126, 156);
            this.pb_passwordchange_cancel.Margin = new Padding(3, 2, 3, 2);
            this.pb_passwordchange_cancel.Name = "pb_passwordchange_cancel";
            this.pb_passwordchange_cancel.Size = new System.Drawing.Size(111, 22);
            this.pb_passwordchange_cancel.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pb_passwordchange_cancel.TabIndex = 7;
            this.pb_passwordchange_cancel.TabStop = false;
            this.pb_passwordchange_cancel.Click += new EventHandler(this.pb_passwordchange_cancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Properties.Resources.passwordchangeForm;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(256, 189);
            this.Controls.Add(this.tb_current_password);
            this.Controls.Add(this.tb_new_password);
            this.Controls.Add(this.tb_check_password);
            this.Controls.Add(this.pb_passwordchange_approval);
            this.Controls.Add(this.pb_passwordchange_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Margin = new Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(UserPasswordChange);
            this.ShowInTaskbar = false;
            this.Text = "비밀번호 변경 | TimeKeeper";
            this.TopMost = true;
            this.Activated += new EventHandler(this.UserPasswordChange_Activated);
            this.FormClosing += new FormClosingEventHandler(this.UserPasswordChange_FormClosing);
            ((ISupportInitialize)this.pb_passwordchange_approval).EndInit();
            ((ISupportInitialize)this.pb_passwordchange_cancel).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
