namespace MyCommon
{
    /// <summary>
    /// 日志 (MyCommon.Log.BugInfo 的调用写入全局 Log)
    /// </summary>
    public static class Log
    {
        //记录异常情况时调用
        public static void BugInfo(string PageName, string MessageInfo, string LineCount = "")
        {
            global::Log.BugInfo(PageName, MessageInfo, LineCount);
        }
    }
}
