/*
 * Restarts the agent for a registered user. The test server's meeting flag is first set to Y, the
 * cached name cleared and the old tray icon hidden. The new context must then reset the flag to N,
 * reload the cached user info and let the worker build the online menu.
 */
using static TimeKeeper.Agent.Tests.T;

namespace TimeKeeper.Agent.Tests
{
    public static class RegisteredStartTests
    {
        public static void RegisteredStartResetsTheMeetingReadsTheCacheAndStartsTheWorker()
        {
            Post("/Set", "user_no=7&meetingYN=Y");
            Info.name = "";
            Context.m_trayIcon.Visible = false;

            Context = new AgentContext(new Main());

            Equal("N", (string)StubUser()["meetingYN"], "meeting reset on the server");
            Equal("김관리", Info.name, "cached user info read");
            Until(() => Item("context_DisplayUserForm") != null, "worker builds the online menu");
            Worker.GetInstance().Stop();
        }
    }
}
