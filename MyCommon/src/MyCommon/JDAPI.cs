/*
 * Declares the entry points of a native caller-ID telephone DLL and wraps them in TelClass, whose
 * one shared instance comes from Instance. SetTelMachine sets the port, ReciveTelNO opens the
 * device and registers the number callback, and CloseTelMachine closes the device. The callback
 * delegate is kept in a field because native code holds only a function pointer, and a delegate
 * with no managed reference could be garbage collected while still registered. TeleRead has an
 * empty body, so a received number produces no effect.
 */
using System.Runtime.InteropServices;
namespace MyCommon
{
    //金点数字电话机开发接口
    public class JDAPI
    {
        public delegate void TelReadNo(string telno, string time, string DevID);

        public delegate void TelKeyPress(string Key, string DevID);

        [DllImport("JD2000DLL.Dll")]
        public static extern bool SetPort();

        [DllImport("JD2000DLL.Dll")]
        public static extern int OpenDevice();

        [DllImport("JD2000DLL.Dll")]
        public static extern int SetReadNo(TelReadNo Addressf);

        [DllImport("JD2000DLL.Dll")]
        public static extern int SetKeyPress(TelKeyPress Addressf);

        [DllImport("JD2000DLL.Dll")]
        public static extern int Closedev();
    }


    /// <summary>
    /// 接收来电类
    /// </summary>
    public class TelClass
    {
        public static TelClass MyTelClass = null;

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards; because
        /// MyTelClass is public, assigning it changes what Instance returns.
        /// </summary>
        public static TelClass Instance()
        {
            if (MyTelClass == null)
            {
                MyTelClass = new TelClass();
            }

            return MyTelClass;
        }


        /// <summary>
        /// 读取号码委托
        /// </summary>
        private JDAPI.TelReadNo CallTelReadNo;


        /// <summary>
        /// 按键委托
        /// </summary>
        private JDAPI.TelKeyPress CallTelKeyPress;


        /// <summary>
        /// 设置端口
        /// </summary>
        public bool SetTelMachine()
        {
            return JDAPI.SetPort();
        }


        /// <summary>
        /// 关闭来电机
        /// </summary>
        public void CloseTelMachine()
        {
            JDAPI.Closedev();
        }


        /// <summary>
        /// 读取号码事件
        /// </summary>
        /// <param name="telno">电话号码</param>
        /// <param name="time">时间</param>
        /// <param name="DevID">设备ID</param>
        private void TeleRead(string telno, string time, string DevID)
        {
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="Key">按键值</param>
        /// <param name="DevID">设备ID</param>
        private void KeyPress(string Key, string DevID)
        {
        }

        public void ReciveTelNO()
        {
            // The callback is registered only when OpenDevice returns 0; any other code leaves
            // nothing registered, and the method returns without reporting it.
            if (JDAPI.OpenDevice() == 0)
            {
                CallTelReadNo = new JDAPI.TelReadNo(TeleRead);
                JDAPI.SetReadNo(CallTelReadNo);
            }
        }
    }
}
