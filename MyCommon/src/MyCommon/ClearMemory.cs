/*
 * Forces a full garbage collection and waits for finalizers, then calls psapi's EmptyWorkingSet on
 * every process whose name matches handlName, given without .exe, so Windows trims their working
 * sets; if no process matches, nothing is trimmed.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace MyCommon
{
    public class ClearMemory
    {
        [DllImport("psapi.dll", EntryPoint = "EmptyWorkingSet")]
        private static extern int EmptyWorkingSet(IntPtr hwProc);

        /// <summary>
        /// 清理内存
        /// </summary>
        /// <param name="handlName"></param>
        public static void ClearMemoryMethod(string handlName)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Process[] localProAll = Process.GetProcessesByName(handlName);
            foreach (Process proc in localProAll)
            {
                EmptyWorkingSet(proc.Handle);
            }
        }
    }
}
