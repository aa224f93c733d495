/*
 * Checks the Worker's heartbeat and the push channel against the running server. The first
 * heartbeat must bring the user's data, the flagged menu items and the cache file. An unreachable
 * server must switch the agent to the offline menu and short interval, and a reachable one back
 * again. A /Push must reach the agent's WebSocket as a message box, and the approval item must
 * follow the exclusion and selective rules.
 */
using System;
using System.IO;
using System.Linq;
using WebSocket4Net;
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class HeartbeatTests
    {
        public static void HeartbeatSyncsTheUserAndBuildsTheMenu()
        {
            // Login started the Worker; its first pass brings the manager's data and menu.
            Until(() => Info.name == "김관리" && Item("context_DisplayUserWorkTimeListForm") != null, "first heartbeat");
            Check(Item("context_DisplayMeetingForm") != null && Item("context_DisplayLanguageForm") != null, "flagged items");
            // The server's AgentStatus case stores the posted fields under last_status, so this is
            // the version the agent sent.
            Equal("1000000", (string)StubUser()["last_status"]["agentVersion"], "agentVersion sent");
            Equal("김관리", (string)Info.ReadFile()["name"], "cache file written");
        }

        public static void NoAnswerSwitchesToTheOfflineMenuAndBack()
        {
            // Nothing listens on loopback port 1, so the next heartbeat gets no answer.
            SetServerUrl("http://127.0.0.1:1");
            Item("context_UpdatePolicy").PerformClick();
            // The offline menu has only the option item, so the joined top-level texts equal that
            // one label.
            Until(() => string.Join("|", TopMenu()) == Text("context_option"), "offline menu");
            Equal(Info.default_short_interval, Info.heartbeat_interval, "offline interval");

            SetServerUrl(Server);
            Item("context_UpdatePolicy").PerformClick();
            Until(() => Item("context_DisplayUserForm") != null, "online menu again");
            Equal(Info.default_interval, Info.heartbeat_interval, "online interval");

            // Switching modes directly, with no heartbeat in between, must also rebuild the online
            // menu.
            Context.SetOfflineMode();
            Context.SetOnlineMode();
            Check(Item("context_DisplayUserForm") != null, "online menu from the switch itself");
        }

        public static void ServerPushShowsAMessageBox()
        {
            Until(() => Get(WebSocketManager.shared, "m_webSocket") is WebSocket socket && socket.State == WebSocketState.Open, "push channel open");
            var closed = (WebSocket)Get(WebSocketManager.shared, "m_webSocket");
            // The socket is closed from the agent's side so that Open has to create a new one.
            closed.Close();
            Until(() => closed.State == WebSocketState.Closed, "push channel closed");
            WebSocketManager.shared.Open();
            object connecting = Get(WebSocketManager.shared, "m_webSocket");
            // A second Open while the new socket is still connecting must leave that same socket
            // in place.
            WebSocketManager.shared.Open();
            Check(Get(WebSocketManager.shared, "m_webSocket") == connecting, "a connecting socket is kept");
            Until(() => ((WebSocket)connecting).State == WebSocketState.Open, "push channel open again");
            // /Push sends a ShowMessageBox frame to every open socket the server registered under
            // user_no 7 at /ws.
            Equal("회의실이 변경되었습니다.", Boxes(() => Post("/Push", "user_no=7&message=회의실이 변경되었습니다.")).Single(), "pushed message");
        }

        public static void ApprovalRequestItemFollowsExclusionAndSelectiveRules()
        {
            Worker.GetInstance().Stop();
            // With the Worker stopped, no heartbeat can rebuild the menu between setting the
            // fields and checking the item.
            Until(() => Get(Worker.GetInstance(), "m_worker_thread") == null, "worker stopped");

            // Sets the exclusion and work-type fields, rebuilds the menu, and reports whether the
            // approval-request item exists.
            Func<string, string, string, string, bool> shown = (exclude, type, work_type, selective) =>
            {
                Info.exclude_over_time_YN = exclude;
                Info.exclude_over_time_type = type;
                Info.work_type = work_type;
                Info.selective_over_time_type = selective;
                Context.MakeMenu();
                return Item("context_DisplayApprovalRequestForm") != null;
            };
            Check(!shown("Y", "pregnant", "normal", ""), "pregnant: no item");
            Check(shown("Y", "birth", "normal", ""), "birth: item");
            Check(!shown("N", "", "selective", "none"), "selective none: no item");
            Check(shown("N", "", "selective", "daily"), "selective daily: item");
            Check(shown("N", "", "normal", ""), "plain flag: item");
            Info.agent_on_off_display_approval_request_form_yn = "N";
            Check(!shown("N", "", "normal", ""), "flag off: no item");
            Info.agent_on_off_display_approval_request_form_yn = "Y";
            // The display flag is back to Y and the menu is rebuilt from the last fields set.
            Context.MakeMenu();
        }
    }
}
