/*
 * Static error logger. BugInfo rebuilds the log file path on every call from FileName and the
 * current time, creates any missing folders, then appends a separator line and a timestamped
 * entry. FileName is a shared static, so changing it, as Program does, sends later entries to
 * another file.
 */
using System;
using System.Text;
using System.IO;

/// <summary> 错误记录器 </summary>
public class ULog
{
    public static void BugInfo(string PageName, string MessageInfo, string LineCount)
    {
        ThreadInit();
        WriteLog("-----------------------------------------------------------------------------------------------------------------\r\n");
        // The entry is the bracketed timestamp followed by PageName, LineCount and MessageInfo, in
        // that order.
        WriteLog("[" + System.DateTime.Now.ToString() + "]： " + PageName + LineCount + MessageInfo + "\r\n\r\n");
    }
    /// <summary>
    /// 获取当前代码行数
    /// </summary>
    /// <returns>代码行数</returns>
    public static int GetLineNum()
    {
        // Skipping one frame drops GetLineNum itself, so frame 0 is its caller; the line number is
        // 0 when no debug symbols are available.
        System.Diagnostics.StackTrace CurStackTrace = new System.Diagnostics.StackTrace(1, true);
        return CurStackTrace.GetFrame(0).GetFileLineNumber();
    }
    #region -------------------------------------初始化操作------------------------


    #region 初始化日志路径
    private static void Initialize()
    {
        if (Path == "")
        {
            throw new Exception("未指定日志文件路径");
        }
        _Path = Path;
        // Each #..# token becomes part of the current time. #M#, #D# and #H# stay unpadded while
        // #MM#, #DD# and #HH# pad to two digits (month 3 gives 3 and 03), and all three year
        // tokens give the full year.
        _Path = _Path.Replace("#YYYY#", System.DateTime.Now.Year.ToString());
        _Path = _Path.Replace("#YY#", System.DateTime.Now.Year.ToString());
        _Path = _Path.Replace("#Y#", System.DateTime.Now.Year.ToString());
        _Path = _Path.Replace("#M#", System.DateTime.Now.Month.ToString());
        _Path = _Path.Replace("#MM#", (System.DateTime.Now.Month < 10 ? "0" : "") + System.DateTime.Now.Month.ToString());
        _Path = _Path.Replace("#D#", System.DateTime.Now.Day.ToString());
        _Path = _Path.Replace("#DD#", (System.DateTime.Now.Day < 10 ? "0" : "") + System.DateTime.Now.Day.ToString());
        _Path = _Path.Replace("#H#", System.DateTime.Now.Hour.ToString());
        _Path = _Path.Replace("#HH#", (System.DateTime.Now.Hour < 10 ? "0" : "") + System.DateTime.Now.Hour.ToString());
        // #APP_PATH# becomes the application base directory, which makes the built path rooted as
        // required below.
        _Path = _Path.Replace("#APP_PATH#", AppDomain.CurrentDomain.BaseDirectory);
        _Path = _Path.Replace("#APP_NAME#", AppDomain.CurrentDomain.FriendlyName);
        _Path = _Path.Replace("#MY_APP#", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));//C:\Documents and Settings\Administrator\Application Data
        // Only a rooted path is accepted.
        string[] p = _Path.Split(System.IO.Path.DirectorySeparatorChar);
        if (!System.IO.Path.IsPathRooted(_Path))
        {
            throw new Exception("无法识别的路径 [0]");
        }
        // p[0] is the root, such as a drive, and the last element is the file name, so at least
        // two parts are needed.
        if (p.Length < 2)
        {
            throw new Exception("无法识别的路径 [1]");
        }
        string target = "";
        // Every part between the root and the file name is appended in turn and created if
        // missing, so the folder exists before WriteLog opens the file. For example, p = {C:, app,
        // logs, x.Log} creates C:\app and C:\app\logs.
        if (p.Length > 2)
        {
            int i = 1;
            target = p[0];
            for (i = 1; i < p.Length - 1; i++)
            {
                target += System.IO.Path.DirectorySeparatorChar + p[i];
                if (!System.IO.Directory.Exists(target))
                {
                    System.IO.Directory.CreateDirectory(target);
                }
            }
        }
    }
    /// <summary>
    /// 初始化路径
    /// </summary>
    private static void ThreadInit()
    {
        // Runs on every BugInfo, so the path follows the clock: FileName MyUpdate_ on day 7 maps
        // to <base>\<year><two-digit month>\MyUpdate_07.Log. Exceptions from Initialize are not
        // caught here and reach BugInfo's caller.
        Path = System.IO.Path.Combine("#APP_PATH#", "#YYYY##MM#", FileName + "#DD#.Log");
        Initialize(); //初始化_Path值
    }

    public static string FileName = "";
    private static string _Path = "";
    private static string Path = "";
    #endregion
    #endregion

    #region -------------------------------------记录日志------------------------


    #region 原始写日志
    private static void WriteLog(string msg)
    {
        FileStream fs = null;
        try
        {
            // A missing file is created and closed first, then reopened in Append mode.
            if (!File.Exists(_Path))
            {
                new FileStream(_Path, System.IO.FileMode.Create).Close();
            }
            fs = new FileStream(_Path, FileMode.Append);
            // The text is encoded with Encoding.Default, the platform's default encoding.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(msg.ToCharArray());
            fs.Write(bytes, 0, bytes.Length);
        }
        catch (Exception ex)
        {
            // Write errors are swallowed, so logging never throws from here and a failed entry is
            // simply lost.
            string err = ex.Message;//写日志文件时出错
        }
        finally
        {
            if (fs != null)
            {
                fs.Close();
            }
        }
    }
    #endregion

    #endregion
}
