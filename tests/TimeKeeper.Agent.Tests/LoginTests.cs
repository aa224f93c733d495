/*
 * Logs in through the login form and checks each outcome: messages for each bad input, no stored
 * identity when the local service is down, and company_no and user_no stored in the registry on
 * success. The server answers the company and credential checks through GetCompanyByCompanID and
 * AgentLogin.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class LoginTests
    {
        static void Login(string company_id, string user_id, string password)
        {
            Fill(Context.LoginForm, "tb_company_id", company_id);
            Fill(Context.LoginForm, "tb_user_id", user_id);
            Fill(Context.LoginForm, "tb_password", password);
            Call(Context.LoginForm, "bt_login_Click", null, EventArgs.Empty);
        }

        public static void LoginRefusesEachBadInputWithItsMessage()
        {
            // Setting TIMEKEEPER_OFFLINE to 1 is expected to make the login report no connection;
            // it is cleared at once so the later cases reach the server.
            Environment.SetEnvironmentVariable("TIMEKEEPER_OFFLINE", "1");
            Equal(Text("loginForm_Msg_ConnectInternet"), Boxes(() => Login("belvivo", "manager", "pass1234")).Single(), "no connection");
            Environment.SetEnvironmentVariable("TIMEKEEPER_OFFLINE", null);

            Equal(Text("loginForm_Msg_InputCompanyID"), Boxes(() => Login("", "manager", "pass1234")).Single(), "empty company ID");
            Equal(Text("loginForm_Msg_CheckCompanyID"), Boxes(() => Login("nobody", "manager", "pass1234")).Single(), "unknown company");
            Equal(Text("loginForm_Msg_InputUserID"), Boxes(() => Login("belvivo", "", "pass1234")).Single(), "empty user ID");
            Equal(Text("loginForm_Msg_InputPW"), Boxes(() => Login("belvivo", "manager", "")).Single(), "empty password");
            // This text comes from the server, which percent-escapes it in Answer, so the agent
            // has to unescape it to show it exactly.
            Equal("아이디 또는 비밀번호가 올바르지 않습니다.", Boxes(() => Login("belvivo", "manager", "wrong")).Single(), "wrong password (server message)");
            Equal("", CommonHelper.GetRegistry("user_no"), "nothing stored");
        }

        public static void LoginStopsWhenTheLocalServiceDoesNotOpen()
        {
            // The service stand-in is stopped for this test and started again with its own command line.
            string pid = Directory.GetDirectories("/proc").Select(Path.GetFileName).First(p =>
                p.All(char.IsDigit) && File.Exists("/proc/" + p + "/cmdline") && File.ReadAllText("/proc/" + p + "/cmdline").Contains("NMService.exe"));
            // cmdline is NUL-separated and ends in a NUL, so trimming then splitting gives the
            // original arguments.
            string[] command = File.ReadAllText("/proc/" + pid + "/cmdline").TrimEnd('\0').Split('\0');
            Process.GetProcessById(int.Parse(pid)).Kill();
            Until(() => !File.Exists("/proc/" + pid + "/cmdline"), "service stand-in stopped");
            try
            {
                Login("belvivo", "manager", "pass1234");
                Equal("", CommonHelper.GetRegistry("user_no"), "user_no without the service");
                Check(Context.LoginForm.Visible, "the login form stays");
            }
            finally
            {
                // exec makes the shell become the service, and its output goes to /dev/null so
                // nothing waits on it.
                Process.Start("/bin/sh", "-c 'exec " + string.Join(" ", command) + " > /dev/null 2>&1 < /dev/null'");
                // Polls until port 5081 accepts a connection again, so later tests find the
                // service running.
                Until(() => { try { using (new TcpClient("127.0.0.1", 5081)) return true; } catch (SocketException) { return false; } }, "service stand-in back");
            }
        }

        public static void LoginStoresTheIdentityAndHides()
        {
            Login("belvivo", "manager", "pass1234");
            // These are the company_no and user_no that the server's AgentLogin returned.
            Equal("1", CommonHelper.GetRegistry("company_no"), "company_no");
            Equal("7", CommonHelper.GetRegistry("user_no"), "user_no");
            Check(!Context.LoginForm.Visible, "the login form is hidden");
        }
    }
}
