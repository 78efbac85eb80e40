/*
 * Opens a cash drawer through an installed printer by writing a fixed command to a temporary file
 * and submitting it with lp in raw mode to the named queue, then deleting the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using MyCommon;

namespace MyPrint
{
    /// <summary>
    /// 有驱动打印机的钱箱：把开钱箱指令作为原始数据（raw）交给该打印机的打印队列
    /// </summary>
    public class OpenCashDrawer
    {
        static byte[] commandOpenDrawer = new byte[] { 27, 112, 0, 50, 200 };

        /// <summary>
        /// 打开钱箱
        /// </summary>
        /// <param name="sysName">系统打印机名称</param>
        public static void OpenDrawerExec(string sysName)
        {
            string fileName = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(fileName, commandOpenDrawer);
                // Quoting keeps printer names that contain spaces as one argument, and -o raw
                // keeps the spooler from filtering the bytes.
                ProcessStartInfo psi = new ProcessStartInfo("lp", "-d \"" + sysName + "\" -o raw \"" + fileName + "\"");
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                using (Process process = Process.Start(psi))
                {
                    // Waits at most ten seconds; if lp takes longer it is left running and the
                    // method returns.
                    process.WaitForExit(10000);
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("打开钱箱失败：" + sysName, ex.ToString(), "");
            }
            finally
            {
                try
                {
                    File.Delete(fileName);
                }
                catch { }
            }
        }
    }
}
