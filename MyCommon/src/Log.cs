/*
 * Appends timestamped error entries to a log file whose path is rebuilt from placeholders on every
 * write. BugInfo calls ThreadInit, which sets Path to a template under the application directory.
 * Initialize then expands the placeholders into _Path and creates any missing folders, and
 * WriteLog appends to _Path. Because the template holds year, month and day tokens, entries go to
 * a new folder each month and a new file each day. All state is static, so every caller shares one
 * file name prefix.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

/// <summary>
/// log 的摘要说明
/// </summary>
public class Log
{
    //定义设置
    private static string _Path = "";

    /// <summary>
    /// This prefix goes before the day number in the log file name. Set it before the first call to
    /// BugInfo.
    /// </summary>
    public static string FileName = "";
    private static string Path = "";

    //记录异常情况时调用
    public static void BugInfo(string PageName, string MessageInfo, string LineCount = "")
    {
        ThreadInit();
        WriteLog("-----------------------------------------------------------------------------------------------------------------\r\n");
        // Page name, line text and message are joined with no separator, so callers must add their
        // own.
        WriteLog("[" + DateTime.Now.ToString() + "]： " + PageName + LineCount + MessageInfo + "\r\n\r\n");
    }

    //记录调用代码的行数
    public static int GetLineNum()
    {
        // Skipping one frame makes frame 0 the caller of GetLineNum. The line number is 0 when no
        // debug symbols are available.
        System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, true);
        return st.GetFrame(0).GetFileLineNumber();
    }

    /// <summary>
    /// 初始化日志设置
    /// </summary>
    private static void Initialize()
    {
        if (Path == "")
        {
            throw new Exception("未指定日志文件路径");
        }
        // Tokens are replaced in this order. With a prefix of "err", the template becomes the app
        // folder, then a folder named by year and two-digit month, then "err" plus the two-digit
        // day and ".Log".
        _Path = Path;
        _Path = _Path.Replace("#YYYY#", DateTime.Now.Year.ToString());
        _Path = _Path.Replace("#YY#", DateTime.Now.Year.ToString());
        _Path = _Path.Replace("#Y#", DateTime.Now.Year.ToString());
        _Path = _Path.Replace("#M#", DateTime.Now.Month.ToString());
        _Path = _Path.Replace("#MM#", (DateTime.Now.Month < 10 ? "0" : "") + DateTime.Now.Month.ToString());
        _Path = _Path.Replace("#D#", DateTime.Now.Day.ToString());
        _Path = _Path.Replace("#DD#", (DateTime.Now.Day < 10 ? "0" : "") + DateTime.Now.Day.ToString());
        _Path = _Path.Replace("#H#", DateTime.Now.Hour.ToString());
        _Path = _Path.Replace("#HH#", (DateTime.Now.Hour < 10 ? "0" : "") + DateTime.Now.Hour.ToString());
        _Path = _Path.Replace("#APP_PATH#", System.AppDomain.CurrentDomain.BaseDirectory);
        _Path = _Path.Replace("#APP_NAME#", System.AppDomain.CurrentDomain.FriendlyName);
        _Path = _Path.Replace("#MY_APP#", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        string[] pathNode = _Path.Split(System.IO.Path.DirectorySeparatorChar);
        if (!System.IO.Path.IsPathRooted(_Path))
        {
            throw new Exception("无法识别的路径 [0]");
        }
        if (pathNode.Length < 2)
        {
            throw new Exception("无法识别的路径 [1]");
        }
        string strPath = "";
        // Every node except the last is a directory. For C:\a\b\f.Log the loop creates C:\a and
        // then C:\a\b if they are missing.
        if (pathNode.Length > 2)
        {
            //如果不存在则自动创建
            strPath = pathNode[0];
            for (int i = 1; i < pathNode.Length - 1; i++)
            {
                strPath = strPath + System.IO.Path.DirectorySeparatorChar + pathNode[i];
                if (!Directory.Exists(strPath))
                {
                    Directory.CreateDirectory(strPath);
                }
            }
        }
    }

    private static void ThreadInit()
    {
        Log.Path = System.IO.Path.Combine("#APP_PATH#", "#YYYY##MM#", Log.FileName + "#DD#.Log");
        Initialize();
    }

    /// <summary>
    /// 写入日志
    /// </summary>
    /// <param name="msg"></param>
    private static void WriteLog(String msg)
    {
        FileStream fs = null;
        try
        {
            if (!File.Exists(_Path))
            {
                fs = new FileStream(_Path, FileMode.Create);
                fs.Close();
            }
            fs = new FileStream(_Path, FileMode.Append);
            // Text is encoded with Encoding.Default, so the bytes depend on the runtime and system
            // settings. Exceptions here are caught and not rethrown, so a failed write does not
            // reach the caller.
            byte[] info = System.Text.Encoding.Default.GetBytes(msg.ToCharArray());

            fs.Write(info, 0, info.Length);
        }
        catch (Exception e)
        {
            String em = e.Message;
        }
        finally
        {
            if (fs != null)
            {
                fs.Close();
            }
        }
    }
}
