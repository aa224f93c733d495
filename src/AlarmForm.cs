namespace TimeKeeper.Agent
{
    /// <summary>
    /// 알림 화면: the server's alarm page in a web window.
    /// </summary>
    public static class AlarmForm
    {
        public static void Display()
        {
            NLog.LogManager.GetCurrentClassLogger().Trace("AlarmForm Display");
            WebWindow.Display("AgentAlarm", "alarmForm", "AgentAlarm");
        }
    }
}
