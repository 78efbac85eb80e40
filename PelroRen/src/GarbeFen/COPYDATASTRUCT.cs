/*
 * Sequential layout for a WM_COPYDATA payload: a caller-defined value, a byte count, and a string
 * marshalled as an ANSI pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace GarbeFen
{
    /// <summary>
    /// WM_COPYDATA 消息的数据结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
