/*
 * Checks the web-page windows that the tray menu opens. Each item click must show a named form
 * whose title comes from the language table and whose Tag names the page it loads. The request
 * items are checked under different wage and exclusion settings. The last test sends JSON commands
 * to the Handler of windows opened by the first.
 */
using System.Windows.Forms;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class WebWindowTests
    {
        static WebWindow Window(string name)
        {
            // Looked up by form name among open forms; null when no such form is open or it is not
            // a WebWindow.
            return Application.OpenForms[name] as WebWindow;
        }

        static void Opens(string item, string name, string id)
        {
            Item(item).PerformClick();
            WebWindow window = Window(name);
            Check(window != null && window.Visible, name + " shown");
            // The title key is the form name with _Text appended.
            Equal(Text(name + "_Text"), window.Text, name + " title");
            Equal(id, window.Tag, name + " page");
        }

        public static void TrayItemsOpenTheirPages()
        {
            Opens("context_DisplayUserForm", "userForm", "AgentUser");
            Opens("context_DisplayAlarmForm", "alarmForm", "AgentAlarm");
            Opens("context_DisplayErrorReportFrom", "errorReport", "AgentErrorReport");
            Opens("context_VideoMeeting", "VideoMeeting", "AgentVideoMeeting");
            Opens("context_DisplayShiftWorkRequest", "shiftWorkRequestForm", "AgentShiftRequest");

            FlexibleWorkCalendar.Display(Context.MainForm);
            Check(Application.OpenForms["FlexibleWorkCalendar"].Visible, "flexible work calendar shown");
        }

        public static void RequestPagesFollowWageAndExclusionSettings()
        {
            Info.comprehensive_wage_YN = "Y";
            Info.comprehensive_wage_over_time_hour_week = 12;
            // 43199 s is one second under the 12 hour weekly cap of 43200 s, so the
            // comprehensive-wage page is expected. At 43200 s the plain page follows.
            Info.week_over_time_sec = 43199;
            Opens("context_DisplayApprovalRequestForm", "approvalRequestForm", "AgentPcUseComprehensiveWage");
            Info.week_over_time_sec = 43200;
            Opens("context_DisplayApprovalRequestForm", "approvalRequestForm", "AgentPcUse");
            Info.comprehensive_wage_YN = "N";
            Info.week_over_time_sec = 0;
            Opens("context_DisplayApprovalRequestForm", "approvalRequestForm", "AgentPcUse");

            Info.exclude_over_time_YN = "Y";
            Info.exclude_over_time_type = "minor";
            // The menu is rebuilt so the exclusion item exists, and rebuilt again after the flags
            // are cleared so later tests see the normal menu.
            Context.MakeMenu();
            Opens("context_DisplayOverTimeExcludeType", "overTimeExcludeTypeForm", "AgentExcludeMinor");
            Info.exclude_over_time_type = "pregnant";
            Opens("context_DisplayOverTimeExcludeType", "overTimeExcludeTypeForm", "AgentExcludePregnant");
            Info.exclude_over_time_YN = "N";
            Info.exclude_over_time_type = "";
            Context.MakeMenu();
        }

        public static void PageScriptCommandsDriveTheWindow()
        {
            WebWindow window = Window("userForm");
            window.Handler("{\"cmd\":\"ChangeFormSize\",\"width\":300,\"height\":200}");
            // 300 by 200 becomes 320 by 240, the page size plus 20 and 40 pixels of frame.
            Equal(new System.Drawing.Size(320, 240), window.Size, "size with the frame added");

            window.Handler("{\"cmd\":\"GoToWindow\",\"window_name\":\"vacationForm\",\"page\":\"AgentVacationRequest\"}");
            Check(Window("vacationForm").Visible, "GoToWindow opens the named window");
            Equal("AgentVacationRequest", Window("vacationForm").Tag, "GoToWindow page");

            window.Handler("{\"cmd\":\"HideForm\"}");
            Check(!window.Visible, "HideForm");
            Window("vacationForm").Handler("{\"cmd\":\"CloseForm\"}");
            // Closing only hides the form, so it stays in OpenForms and can be shown again.
            Check(!Window("vacationForm").Visible && Window("vacationForm") != null, "CloseForm only hides");

            // Reset first, so WaitOne(0) can only see a signal set by the command.
            Info.sleepSignal.Reset();
            Window("alarmForm").Handler("{\"cmd\":\"ResetTimerAndClose\"}");
            Check(Info.sleepSignal.WaitOne(0) && !Window("alarmForm").Visible, "ResetTimerAndClose wakes the worker and hides");
        }
    }
}
