/*
 * Tells the Windows shell through SHChangeNotify that file associations changed, passing no item
 * pointers, so the shell refreshes its icons.
 */
using System;
using System.Runtime.InteropServices;

public class DesktopRefurbish
{
    [DllImport("shell32.dll", EntryPoint = "SHChangeNotify")]
    public static extern void SHChangeNotify(HChangeNotifyEventID wEventId, HChangeNotifyFlags uFlags, IntPtr dwItem1, IntPtr dwItem2);
    public static void DeskRef()
    {
        DesktopRefurbish.SHChangeNotify(HChangeNotifyEventID.SHCNE_ASSOCCHANGED, HChangeNotifyFlags.SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
    }
}
