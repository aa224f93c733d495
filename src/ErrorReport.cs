namespace TimeKeeper.Agent
{
    /// <summary>
    /// 서비스 장애 신고: the server's error-report page in a web window.
    /// </summary>
    public static class ErrorReport
    {
        public static void Display()
        {
            NLog.LogManager.GetCurrentClassLogger().Trace("ErrorReport Display");
            WebWindow.Display("AgentErrorReport", "errorReport", "AgentErrorReport");
        }
    }
}
