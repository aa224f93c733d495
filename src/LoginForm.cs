/*
 * Signs the agent in against the server in two steps and then starts background work. The login
 * handler checks connectivity, resolves the company ID to a company number, then posts the user ID
 * and password with that number. A failure at any step shows a message or switches to offline mode
 * and stops. On success it stores the company and user numbers in the registry through
 * NMServiceHelper and starts Worker with the shared AgentContext.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Web;
using System.Text;
using System.Collections.Generic;
using NLog;
using TimeKeeper.Agent.Language;
using System.Runtime.InteropServices;
using System.Management;

namespace TimeKeeper.Agent
{
    public partial class Login : Form
    {
        private AgentContext m_agentContext = null;

        public Login(AgentContext agentContext)
        {
            m_agentContext = agentContext;
            InitializeComponent();
        }

        private void Login_FormClosing(object sender, FormClosingEventArgs e)
        {
            // User and task-manager closes only hide the form so it can be shown again; other
            // close reasons proceed.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void bt_login_Click(object sender, EventArgs e)
        {
            try
            {
                NLog.LogManager.GetCurrentClassLogger().Trace("LoginForm bt_login_Click");

                // Checks the local connection state reported by wininet before any request, so no
                // network call is made when it reports false.
                if (IsInternetAvailable() == false)
                {
                    NLog.LogManager.GetCurrentClassLogger().Trace("인터넷 불안정");
                    MessageBox.Show(LanguageManager.GetString("loginForm_Msg_ConnectInternet"), LanguageManager.GetString("loginForm_Msg_Network"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    return;
                }

                // The company lookup runs before the user ID and password are checked, so an empty
                // password is only reported once the company ID resolves.
                if (string.IsNullOrEmpty(tb_company_id.Text))
                {
                    MessageBox.Show(LanguageManager.GetString("loginForm_Msg_InputCompanyID"));
                    return;
                }

                var dict = new Dictionary<string, object>()
                {
                    {"url", ConfigurationManager.AppSettings["url"] + "/Handler" }
                };
                var sb = new StringBuilder();
                sb.Append("cmd=GetCompanyByCompanID");
                sb.Append("&company_id=" + HttpUtility.UrlEncode(tb_company_id.Text));
                dict["postData"] = sb.ToString();

                var response = CommonHelper.RequestWebPage(dict);
                if (string.IsNullOrEmpty(response))
                {
                    m_agentContext.SetOfflineMode();
                    return;
                }
                JObject json = JObject.Parse(response);
                if (json["code"].Value<int>() != 0)
                {
                    MessageBox.Show(LanguageManager.GetString("loginForm_Msg_CheckCompanyID")); //잘못된 회사 체계입니다.
                    return;
                }
                // This company_no is what the AgentLogin request sends; the registry later gets
                // the company_no returned by AgentLogin.
                string company_no = json["company_no"].Value<string>();

                if (string.IsNullOrEmpty(tb_user_id.Text))
                {
                    MessageBox.Show(LanguageManager.GetString("loginForm_Msg_InputUserID")); // 아이디를 입력해주세요.
                    return;
                }

                if (string.IsNullOrEmpty(tb_password.Text))
                {
                    MessageBox.Show(LanguageManager.GetString("loginForm_Msg_InputPW")); // 패스워드를 입력해주세요.
                    return;
                }

                dict = new Dictionary<string, object>()
                {
                    {"url", ConfigurationManager.AppSettings["url"] + "/Handler" }
                };
                sb = new StringBuilder();
                sb.Append("cmd=AgentLogin");
                sb.Append("&company_no=" + company_no);
                sb.Append("&user_id=" + HttpUtility.UrlEncode(tb_user_id.Text));
                sb.Append("&password=" + HttpUtility.UrlEncode(tb_password.Text));
                dict["postData"] = sb.ToString();

                response = CommonHelper.RequestWebPage(dict);
                if (string.IsNullOrEmpty(response))
                {
                    m_agentContext.SetOfflineMode();
                    return;
                }
                json = JObject.Parse(response);
                // The server's message text is URL-decoded before it is shown.
                if (json["code"].Value<int>() != 0)
                {
                    MessageBox.Show(HttpUtility.UrlDecode(json["message"].Value<string>()));
                    return;
                }

                try
                {
                    // If the service cannot be opened the method returns here; finally still
                    // closes the helper, but Worker is not started and the form stays visible.
                    if (!NMServiceHelper.shared.Open(5))
                    {
                        return;
                    }
                    
                    try
                    {
                        // A failed unlock is only traced and an exception from it is ignored, so
                        // the registry writes below are still attempted.
                        if (!NMServiceHelper.shared.service.SetRegistryProtection("unlock"))
                        {
                            NLog.LogManager.GetCurrentClassLogger().Trace("Login_Click - prT 레지스트리 보호 종료 실패");
                        }
                    }
                    catch
                    {
                    }
                    CommonHelper.SetRegistry("company_no", json["company_no"].Value<string>());
                    CommonHelper.SetRegistry("user_no", json["user_no"].Value<string>());
                }
                catch
                {
                }
                finally
                {
                    // Runs on every path out of the block, including the early return, so the
                    // helper is always closed.
                    NMServiceHelper.shared.Close();
                }

                // Reached whenever the service opened; exceptions inside the registry block were
                // swallowed, so work starts even if the numbers were not stored.
                Worker.GetInstance().Start(m_agentContext);

                this.Hide();
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>
        /// Returns only the success flag; the connection description written to Desc is discarded.
        /// </summary>
        public static bool IsInternetAvailable()
        {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }

        private void tb_password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marks the key handled and calls the click handler with null arguments, which it
                // does not read.
                e.Handled = true;
                bt_login_Click(null, null);
            }
        }

        private void tb_user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                bt_login_Click(null, null);
            }
        }
    }
}
