/*
 * Keeps one shared WebSocket4Net connection, held by the static shared instance, from this agent
 * to the server, addressed by the company, user and computer numbers in GlobalParam. Callers reach
 * it through the webSocket property, which calls Open when the socket is not open; Open checks the
 * network and user data, builds the ws or wss address and attaches the event handlers. An error
 * drops the socket so the next property access reconnects, and an incoming ShowMessageBox command
 * raises a warning box on a background thread.
 */
using System;
using System.Configuration;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using WebSocket4Net;

namespace TimeKeeper.Agent
{
    public class WebSocketManager
    {
        public static WebSocketManager shared = new WebSocketManager();

        private WebSocket m_webSocket;
        public WebSocket webSocket
        {
            // Calls Open whenever the socket is missing or not Open; Open keeps one that is still
            // connecting, so the returned socket may still be connecting. It is null when Open
            // returned before creating one.
            get
            {
                if( m_webSocket == null || m_webSocket.State != WebSocketState.Open)
                {
                    Open();
                }

                return m_webSocket;
            }
        }

        // 네트워크 연결 유무확인
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        #region Public Method
        public void Open()
        {
            // With no connection reported, Open returns and m_webSocket is left unchanged,
            // possibly null.
            if (!IsInternetAvailable())
            {
                // NLog
                NLog.LogManager.GetCurrentClassLogger().Info("웹소켓 연결 실패 : 물리적 오프라인 상태");
                return;
            }

            try
            {
                // A socket that is still connecting is kept, so no second one is opened beside it.
                if (m_webSocket != null && (m_webSocket.State == WebSocketState.Open || m_webSocket.State == WebSocketState.Connecting))
                {
                    return;
                }

                // NLog
                NLog.LogManager.GetCurrentClassLogger().Info("웹소켓 연결 시작");

                string company_no = Convert.ToString(GlobalParam.GetInstance().userInfo.company_no);
                string user_no = Convert.ToString(GlobalParam.GetInstance().userInfo.user_no);
                string computer_no = Convert.ToString(GlobalParam.GetInstance().userInfo.computer_no);
                // Without all three numbers no socket is made; a null field also ends here, since
                // IsNullOrEmpty covers both null and empty.
                if (String.IsNullOrEmpty(company_no) || String.IsNullOrEmpty(user_no) || String.IsNullOrEmpty(computer_no))
                {
                    return;
                }

                // The configured url is lower-cased so the scheme and host comparisons below
                // match; the target site url replaces it only when both target_site and
                // target_site_url are set, and it is used without lower-casing.
                string url = ConfigurationManager.AppSettings["url"].ToLower();
                string target_site = GlobalParam.GetInstance().userInfo.target_site;
                string target_site_url = GlobalParam.GetInstance().userInfo.target_site_url;
                if (!String.IsNullOrEmpty(target_site) && !String.IsNullOrEmpty(target_site_url))
                {
                    url = target_site_url;
                }

                url = GetReplacePort(url, user_no);

                if (url.StartsWith("https"))
                {
                    url = url.Replace("https", "wss");
                }
                else if (url.StartsWith("http"))
                {
                    url = url.Replace("http", "ws");
                }

                m_webSocket = new WebSocket(url + "/ws?company_no=" + company_no + "&user_no=" + user_no + "&computer_no=" + computer_no);
                // Removing each handler before adding it keeps a single subscription per event on
                // this socket.
                m_webSocket.Opened -= Websocket_Opened;
                m_webSocket.Opened += Websocket_Opened;
                m_webSocket.Error -= Websocket_Error;
                m_webSocket.Error += Websocket_Error;
                m_webSocket.Closed -= Websocket_Closed;
                m_webSocket.Closed += Websocket_Closed;
                m_webSocket.MessageReceived -= Websocket_MessageReceived;
                m_webSocket.MessageReceived += Websocket_MessageReceived;
                m_webSocket.Open();

            }
            catch (Exception ex)
            {
                // Clearing the field lets the next webSocket access try a fresh Open; a user_no
                // that Int32.Parse rejects in GetReplacePort also lands here.
                m_webSocket = null;
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }
        #endregion

        #region Event Handler
        private void Websocket_Opened(object sender, EventArgs e)
        {
            // NLog
            NLog.LogManager.GetCurrentClassLogger().Info("웹소켓 Open");
        }

        private void Websocket_Error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
        {
            NLog.LogManager.GetCurrentClassLogger().Info("Websocket_Error : " + e.Exception.Message);
            try
            {
                // Drops the failed socket so the next webSocket access builds a new one. An error
                // of an earlier, abandoned socket leaves the current one alone.
                // Websocket_Closed only logs and never reconnects.
                if (sender != m_webSocket)
                {
                    return;
                }
                if (m_webSocket != null)
                {
                    m_webSocket.Close();
                }
                m_webSocket = null;
            }
            catch (Exception)
            {
                // Even if Close throws, the field is cleared so a later access can reconnect.
                m_webSocket = null;
            }
        }

        private void Websocket_Closed(object sender, EventArgs e)
        {
            NLog.LogManager.GetCurrentClassLogger().Info(string.Format("Websocket_Closed : {0}", e));
        }

        /// <summary>
        /// Parses each text message as JSON and acts only on cmd ShowMessageBox; other commands are
        /// ignored, and invalid JSON or a missing cmd is logged.
        /// </summary>
        private void Websocket_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            try
            {
                JObject json_result = JObject.Parse(e.Message);
                string cmd = json_result["cmd"].Value<string>();

                if (cmd == "ShowMessageBox")
                {
                    ShowMessageBox(json_result);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.SetErrorMessage(ex.StackTrace, ex.Message);
            }
        }

        #endregion

        #region Local Method

        private void ShowMessageBox(JObject param)
        {
            // The box runs on a new background thread so the receive handler returns at once and
            // the wait for OK does not keep the process alive. A new maximized, topmost Form is
            // passed as owner; any exception, including a missing message field, is swallowed.
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                try
                {
                    string message = param["message"].Value<string>();

                    Form form = new Form { WindowState = FormWindowState.Maximized, TopMost = true };
                    System.Windows.Forms.MessageBox.Show(form, message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception)
                {
                    /* Nothing... */
                }

                return;
            })
            )
            { IsBackground = true }
            .Start();
        }

        /// <summary>
        /// VNC설정파일 등록요청의 결과 보고
        /// </summary>
        /// <param name="result_type"></param>
        private void SendResult(string result_type, string wsId)
        {
            // Sends a VerifyVnc JSON text with result_type, the user and computer numbers and wsId
            // from a background thread. Each webSocket access may call Open, and the send happens
            // only if the socket is already Open; otherwise nothing is sent or queued.
            NLog.LogManager.GetCurrentClassLogger().Error("VNC 설정 확인 완료");
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                try
                {
                    // When Open returned before creating a socket the property yields null, and
                    // the resulting exception is only logged.
                    if (webSocket.State == WebSocketState.Open)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("{");
                        sb.Append("\"cmd\": \"VerifyVnc\",");
                        sb.Append("\"type\": \"" + result_type + "\",");
                        sb.Append("\"user_no\": \"" + GlobalParam.GetInstance().userInfo.user_no + "\",");
                        sb.Append("\"computer_no\": \"" + GlobalParam.GetInstance().userInfo.computer_no + "\",");
                        sb.Append("\"wsId\": \"" + wsId + "\"");
                        sb.Append("}");

                        webSocket.Send(sb.ToString());
                    }
                }
                catch (Exception ex)
                {
                    NLog.LogManager.GetCurrentClassLogger().Error("webSocket.Send : " + ex.Message);
                }
                return;
            })
            )
            { IsBackground = true }
            .Start();
        }

        /// <summary>
        /// Asks wininet whether the system has any connection; the returned description flags are
        /// ignored.
        /// </summary>
        private bool IsInternetAvailable()
        {
            int desc;
            return InternetGetConnectedState(out desc, 0);
        }

        /// <summary>
        /// Only two exact hosts get a port. The first splits users by parity: user_no "7" gives 7 %
        /// 2 = 1 and ":8451", "8" gives ":8452". Any other url is returned unchanged.
        /// </summary>
        private string GetReplacePort(string url, string user_no)
        {
            if (url == "https://service.example")
            {
                if ((Int32.Parse(user_no) % 2) == 1)
                {
                    return url + ":8451";
                } 
                else
                {
                    return url + ":8452";
                }
            }
            else if (url == "https://dev.service.example")
            {
                return url + ":8443";
            }

            return url;
        }

        #endregion
    }
}
