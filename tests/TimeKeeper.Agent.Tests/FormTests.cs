/*
 * Drives the agent's tray items and forms directly: items are clicked with PerformClick, private
 * handlers are invoked by name, and text boxes are filled before the handler runs. Each result is
 * checked in the form and, where a request is involved, in the server's user record written by the
 * matching Handler command. Several methods change shared state (language, work type, menu, the
 * server's agentVersion) and set it back at the end, so later methods start from the Korean,
 * normal-work, online menu. Messages are compared with Text(key) values rather than literal
 * strings.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TimeKeeper.Agent.Language;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class FormTests
    {
        public static void DepartmentListShowsHoursAndReloadsOnClicks()
        {
            UserWorkTimeList form = GlobalParam.GetInstance().UserWorkTimeListForm;
            Item("context_DisplayUserWorkTimeListForm").PerformClick();
            var tree = (TreeView)Get(form, "dept_tree");
            var list = (ListView)Get(form, "lv_list");
            Equal("본사", tree.Nodes[0].Text, "top department");
            Equal("김관리", list.Items[0].SubItems[1].Text, "own department row");
            // The expected week cell is 115200 seconds (32 hours) passed through the agent's own
            // formatter, so the test does not fix the text format. The server sends that total as
            // work_and_over_time_week.
            Equal(GlobalParam.GetInstance().GetTimeFormat_HH_MM(115200), list.Items[0].SubItems[6].Text, "week hours");

            tree.SelectedNode = tree.Nodes[0];
            // The child is found by node key, and the indexer gives null when that key is missing,
            // so the top node must already hold its children at this point.
            tree.SelectedNode = tree.Nodes[0].Nodes["11"];
            Equal(2, list.Items.Count, "rows of the clicked department");
            Equal(8, list.Items[0].SubItems.Count, "hours for a department under the user's own");

            // This steps back to the Monday of the current week. On a Sunday (0), (0+6)%7 = 6 days
            // back; on a Wednesday (3), (3+6)%7 = 2 days back; on a Monday it stays on today.
            DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            Call(form, "calendarControl_DateSelected", null, new DateRangeEventArgs(monday, monday));
            Equal("09:00:00", list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "이사원").SubItems[3].Text, "start on a work day");
            // Monday plus 6 is Sunday. The server builds the flag name sun_work_YN from the first
            // three letters of DayOfWeek and sends holidayYN Y when that flag is N, so an empty
            // start column is expected.
            Call(form, "calendarControl_DateSelected", null, new DateRangeEventArgs(monday.AddDays(6), monday.AddDays(6)));
            Equal("", list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "이사원").SubItems[3].Text, "no start on a holiday");
            form.Hide();
            // Reopening after Hide must show the two rows of the clicked department, not reload
            // the user's own.
            Item("context_DisplayUserWorkTimeListForm").PerformClick();
            Equal(2, list.Items.Count, "showing it again keeps the chosen department");
            form.Hide();
        }

        public static void LanguageChangeRebuildsTheMenuOnlyWhenTheServerAccepts()
        {
            var combo = (ComboBox)Get(Context.languageForm, "dd_language");
            Item("context_DisplayLanguageForm").PerformClick();
            combo.SelectedIndex = 1;
            Call(Context.languageForm, "bt_confirm_Click", null, EventArgs.Empty);
            Equal("en", LanguageManager.language_code, "language");
            // The server's SetUser case copies language_code_agent into the user record only when
            // the field was posted.
            Equal("en", (string)StubUser()["language_code_agent"], "language sent");
            Equal(new Language_en().context_DisplayUserForm, TopMenu()[0], "menu in English");
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\International"))
            {
                Equal("en-US", key.GetValue("LocaleName"), "region setting");
            }

            string user_no = Info.user_no;
            // No user 999 exists on the server, so it answers code 1 and the agent must keep
            // English.
            Info.user_no = "999";
            Context.languageForm.Display();
            combo.SelectedIndex = 0;
            Call(Context.languageForm, "bt_confirm_Click", null, EventArgs.Empty);
            Equal("en", LanguageManager.language_code, "refused change keeps the language");

            Info.user_no = user_no;
            // The server record and the local language are both set back to Korean before the menu
            // is rebuilt.
            Post("/Set", "user_no=7&language_code_agent=ko");
            LanguageManager.language_code = "ko";
            // Back from the refusal's offline mode; the Worker (stopped here) would rebuild the menu.
            Context.SetOnlineMode();
            Context.MakeMenu();
            Context.languageForm.Hide();
        }

        public static void PasswordChangeChecksFieldsThenStoresTheNewPassword()
        {
            UserPasswordChange form = Context.UserPasswordChangeForm;
            Item("context_DisplayUserPasswordChangeForm").PerformClick();
            // Fills the three password boxes, clicks approval, and returns the one message that
            // click must raise.
            Func<string, string, string, string> change = (current, next, again) =>
            {
                Fill(form, "tb_current_password", current);
                Fill(form, "tb_new_password", next);
                Fill(form, "tb_check_password", again);
                return Boxes(() => Call(form, "pb_passwordchange_approval_Click", null, EventArgs.Empty)).Single();
            };
            // A single space counts as a missing old password.
            Equal(Text("userPWChangeForm_Msg_InputOldPW"), change(" ", "new1", "new1"), "old password missing");
            Equal(Text("userPWChangeForm_Msg_InputNewPW"), change("pass1234", "", ""), "new password missing");
            Equal(Text("userPWChangeForm_Msg_InputNewPWCheck"), change("pass1234", "new1", ""), "check missing");
            Equal(Text("userPWChangeForm_Msg_InputNewPWSame"), change("pass1234", "new1", "new2"), "check differs");
            Equal(Text("userPWChangeForm_Msg_SameOldAndNewPW"), change("pass1234", "pass1234", "pass1234"), "same as old");
            // Only this case needs the server: GetUserWithPassword compares the stored password
            // and answers code 1 on a mismatch.
            Equal(Text("userPWChangeForm_Msg_WrongPW"), change("wrong", "new1", "new1"), "wrong old password");

            Equal(Text("userPWChangeForm_Msg_PWChangeComplete"), change("pass1234", "new5678", "new5678"), "changed");
            Equal("new5678", (string)StubUser()["password"], "stored password");
            Check(!form.Visible, "form hidden");
            // After SetUserPassword stored new5678, the old password fails the same server check.
            Equal(Text("userPWChangeForm_Msg_WrongPW"), change("pass1234", "x1", "x1"), "old password no longer valid");
        }

        public static void RemoveProgramRefusesEmptyAndWrongCodes()
        {
            // Only the two refusals are exercised; no valid removal code is entered.
            Item("context_DisplayRemoveProgramForm").PerformClick();
            Fill(Context.RemoveProgramForm, "tb_remove_key", "");
            Equal(Text("removeForm_Msg_InputRemoveCode"), Boxes(() => Call(Context.RemoveProgramForm, "bt_remove_program_Click", null, EventArgs.Empty)).Single(), "empty code");
            Fill(Context.RemoveProgramForm, "tb_remove_key", "zzzz");
            Equal(Text("removeForm_Msg_InputRightCode"), Boxes(() => Call(Context.RemoveProgramForm, "bt_remove_program_Click", null, EventArgs.Empty)).Single(), "wrong code");
            Context.RemoveProgramForm.Hide();
        }

        public static void WorkStartIsSentOnlyInsideTheAvailableWindow()
        {
            Info.work_type = "selective";
            Info.show_selective_start = true;
            // The window opens an hour after current_time, so the click falls outside it.
            Info.selective_available_start_time = Info.current_time.AddHours(1);
            Info.selective_available_end_time = Info.current_time.AddHours(2);
            Context.MakeMenu();
            Equal(Text("screenForm_Msg_CheckSelectiveWorkAvailableTime"), Boxes(() => Item("context_SelectiveWorkStart").PerformClick()).Single(), "outside the window");
            // The server's SelectiveWorkInit case is the only writer of selective_work_init_time,
            // so null means no request was made.
            Check(StubUser()["selective_work_init_time"] == null, "nothing sent");

            Info.selective_available_start_time = Info.current_time.AddHours(-1);
            // Temporary use is switched on with its timer running, so the check below shows that
            // clocking in ends both.
            Info.isTempUseMode = true;
            Context.ScreenLockForm.timer_temp_use.Start();
            Item("context_SelectiveWorkStart").PerformClick();
            Check(StubUser()["selective_work_init_time"] != null, "selective clock-in sent");
            Check(!Info.isTempUseMode && !Context.ScreenLockForm.timer_temp_use.Enabled, "temporary use ended");
            Check(Application.OpenForms["SelectiveSchedule"].Visible, "selective schedule shown");
            Application.OpenForms["SelectiveSchedule"].Hide();

            Info.work_type = "autonomous";
            Info.show_autonomous_work_start = true;
            // A window from an hour before to an hour after current_time puts the click inside it.
            Info.autonomous_work_available_start_time = Info.current_time.AddHours(-1);
            Info.autonomous_work_available_end_time = Info.current_time.AddHours(1);
            Context.MakeMenu();
            Item("context_AutonomousWorkStart").PerformClick();
            Check(StubUser()["autonomous_work_start_time"] != null, "autonomous clock-in sent");

            // Work type normal and a rebuilt menu put back the menu the later methods expect.
            Info.work_type = "normal";
            Context.MakeMenu();
        }

        public static void AgentVersionItemReportsTheLatestVersion()
        {
            Func<MenuItem> item = () => Items(Context.m_trayIcon.ContextMenu).First(i => i.Text.StartsWith(Text("context_AgentVersion")));
            // The item's text is its label followed by the version and a closing parenthesis.
            Equal(Text("context_AgentVersion") + "1.0.0.0)", item().Text, "version in the menu");
            Equal(Text("context_Msg_UpdatedVersion"), Boxes(() => item().PerformClick()).Single(), "same version");
            // /Set stores the number as an int, and CheckAgentVersion returns it, so the server
            // now reports a higher version than the agent's.
            Post("/Set", "agentVersion=1000001");
            Equal(0, Boxes(() => item().PerformClick(), 0).Count, "a newer version shows no message");
            // This puts back the agentVersion the agent itself reports.
            Post("/Set", "agentVersion=1000000");
        }

        public static void UserWebPageFailureAsksToTryLater()
        {
            // Mono here opens no default browser, so this takes the failure path.
            Equal(Text("context_Msg_TryLater"), Boxes(() => Item("context_DisplayWebPage").PerformClick()).Single(), "try-later message");
        }

        public static void UpdaterEndsWhenTheScriptIsMissing()
        {
            // The missing-script line follows the working-set call, so it also shows that the
            // kernel32 stand-in answered.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "TimeKeeper.Agent.log");
            Func<int> missing = () =>
            {
                // FileShare.ReadWrite lets the log be read while the logger still has it open for
                // writing.
                using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    return reader.ReadToEnd().Split('\n').Count(line => line.Contains("Updater 파일이 없습니다."));
                }
            };
            int before = missing();
            Updater.GetInstance().Start(Context);
            // Waits for the thread field to be cleared and for exactly one new missing-script
            // line.
            Until(() => Get(Updater.GetInstance(), "m_updater_thread") == null && missing() == before + 1, "updater loop ended");
        }
    }
}
