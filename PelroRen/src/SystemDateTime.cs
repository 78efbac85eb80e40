/*
 * Copies a DateTime field by field into a SYSTEMTIME and passes it to the Win32 SetLocalTime call,
 * returning that call's success flag.
 */
using System;
using System.Runtime.InteropServices;

namespace PelroRen
{
    /// <summary>
    /// 设置本机系统时间（与服务器时间同步）
    /// </summary>
    public class SystemDateTime
    {
        /// <summary>
        /// Field order and 16-bit widths follow the Win32 SYSTEMTIME, and sequential layout keeps
        /// that order when the struct is marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);

        /// <summary>
        /// 把本机时间设为指定的本地时间
        /// </summary>
        public static bool SetSysTime(DateTime dateTime)
        {
            SYSTEMTIME st = new SYSTEMTIME();
            st.wYear = (ushort)dateTime.Year;
            st.wMonth = (ushort)dateTime.Month;
            // DayOfWeek counts from Sunday as 0, the same numbering SYSTEMTIME uses.
            st.wDayOfWeek = (ushort)dateTime.DayOfWeek;
            st.wDay = (ushort)dateTime.Day;
            st.wHour = (ushort)dateTime.Hour;
            st.wMinute = (ushort)dateTime.Minute;
            st.wSecond = (ushort)dateTime.Second;
            st.wMilliseconds = (ushort)dateTime.Millisecond;
            // A false result leaves the clock unchanged; SetLastError lets the Win32 error code be
            // read afterwards.
            return SetLocalTime(ref st);
        }
    }
}
