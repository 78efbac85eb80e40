// 说明：此文件是打印机厂商 DLL 封装类 BeiYangOPOS 的替身（stand-in），不是厂商代码。
// 只实现 MyPrint 调用到的成员；按 ESC/POS 指令把数据写到串口、网口（IP[:端口]，默认 9100）或设备文件。
// 中文按 GB18030 编码发送。
using System;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MyPrint
{
    /// <summary>
    /// 无驱动打印机端口封装（替身）。一次只打开一个端口，静态方法写到当前打开的端口。
    /// </summary>
    public class BeiYangOPOS
    {
        /// <summary>端口是否正被某个打印任务占用</summary>
        public static bool isStart = false;

        static readonly object portLock = new object();
        static Stream portStream = null;
        static IDisposable portOwner = null;
        static int lastHandle = 0;
        static IntPtr currentHandle = IntPtr.Zero;

        static readonly IntPtr POS_ERROR = new IntPtr(-1);
        static Encoding textEncoding = Encoding.GetEncoding("GB18030");

        public IntPtr POS_SUCCESS = new IntPtr(1);
        public uint POS_FONT_TYPE_STANDARD = 0x00;
        public uint POS_FONT_STYLE_NORMAL = 0x00;
        public uint POS_FONT_STYLE_BOLD = 0x08;

        /// <summary>OpenPort 打开的端口句柄</summary>
        public IntPtr POS_IntPtr = IntPtr.Zero;

        /// <summary>
        /// 打开端口：IP 地址（可带 :端口）走网口；波特率大于 0 走串口；否则按设备文件打开（如 /dev/usb/lp0）。
        /// </summary>
        public bool OpenPort(string portName, int baudRate)
        {
            lock (portLock)
            {
                CloseCurrent();
                if (string.IsNullOrEmpty(portName))
                {
                    return false;
                }
                try
                {
                    string host = portName.Trim();
                    int tcpPort = 9100;
                    int colon = host.LastIndexOf(':');
                    if (colon > 0 && int.TryParse(host.Substring(colon + 1), out int p))
                    {
                        tcpPort = p;
                        host = host.Substring(0, colon);
                    }
                    IPAddress ip;
                    if (IPAddress.TryParse(host, out ip))
                    {
                        TcpClient client = new TcpClient();
                        client.Connect(ip, tcpPort);
                        portOwner = client;
                        portStream = client.GetStream();
                    }
                    else if (baudRate > 0)
                    {
                        SerialPort serial = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
                        serial.Open();
                        portOwner = serial;
                        portStream = serial.BaseStream;
                    }
                    else
                    {
                        portStream = new FileStream(portName, FileMode.Append, FileAccess.Write);
                        portOwner = portStream;
                    }
                }
                catch (Exception)
                {
                    CloseCurrent();
                    return false;
                }
                currentHandle = new IntPtr(++lastHandle);
                POS_IntPtr = currentHandle;
                return true;
            }
        }

        /// <summary>关闭当前端口</summary>
        public void ClosePrinterPort()
        {
            lock (portLock)
            {
                if (POS_IntPtr == currentHandle)
                {
                    CloseCurrent();
                }
                POS_IntPtr = IntPtr.Zero;
            }
        }

        static void CloseCurrent()
        {
            try
            {
                if (portStream != null)
                {
                    portStream.Flush();
                }
            }
            catch (Exception) { }
            try
            {
                if (portOwner != null)
                {
                    portOwner.Dispose();
                }
            }
            catch (Exception) { }
            portStream = null;
            portOwner = null;
            currentHandle = IntPtr.Zero;
        }

        static IntPtr Send(IntPtr handle, byte[] data, int length)
        {
            lock (portLock)
            {
                if (portStream == null || handle != currentHandle)
                {
                    return POS_ERROR;
                }
                try
                {
                    portStream.Write(data, 0, length);
                    portStream.Flush();
                    return new IntPtr(1);
                }
                catch (Exception)
                {
                    return POS_ERROR;
                }
            }
        }

        static IntPtr Send(params byte[] data)
        {
            return Send(currentHandle, data, data.Length);
        }

        /// <summary>写原始数据</summary>
        public static IntPtr POS_WriteFile(IntPtr hPort, byte[] data, uint length)
        {
            return Send(hPort, data, (int)Math.Min(length, (uint)data.Length));
        }

        public IntPtr WriteFile(IntPtr hPort, byte[] data, uint length)
        {
            return POS_WriteFile(hPort, data, length);
        }

        /// <summary>打印模式：0 标准模式（ESC S），1 页模式（ESC L）</summary>
        public static IntPtr POS_SetMode(int printMode)
        {
            return Send(0x1B, printMode == 1 ? (byte)'L' : (byte)'S');
        }

        /// <summary>字符右间距（ESC SP n）</summary>
        public static IntPtr POS_SetRightSpacing(int distance)
        {
            return Send(0x1B, 0x20, (byte)distance);
        }

        /// <summary>清除页模式缓冲（CAN）</summary>
        public static IntPtr POS_PL_Clear()
        {
            return Send(0x18);
        }

        /// <summary>初始化打印机（ESC @）</summary>
        public static IntPtr POS_Reset()
        {
            return Send(0x1B, 0x40);
        }

        /// <summary>打印并走纸 n 行（ESC d n）</summary>
        public static IntPtr POS_FeedLines(uint nLines)
        {
            return Send(0x1B, 0x64, (byte)Math.Min(nLines, 255u));
        }

        /// <summary>走纸 distance 后切纸（GS V m n）：0 全切，其他半切</summary>
        public static IntPtr POS_CutPaper(int cutMode, int distance)
        {
            return Send(0x1D, 0x56, cutMode == 0 ? (byte)65 : (byte)66, (byte)distance);
        }

        /// <summary>钱箱脉冲（ESC p m t1 t2）</summary>
        public static IntPtr POS_KickOutDrawer(ushort drawerId, int onTime, int offTime)
        {
            return Send(0x1B, 0x70, (byte)drawerId, (byte)onTime, (byte)offTime);
        }

        /// <summary>
        /// 在横坐标 nOrgx（点）处按倍宽、倍高、字体与样式输出文本，输出后恢复正常字体。
        /// </summary>
        public static IntPtr POS_S_TextOut(string text, uint nOrgx, uint nWidthTimes, uint nHeightTimes, uint nFontType, uint nFontStyle)
        {
            uint w = Math.Max(1u, Math.Min(nWidthTimes, 8u)) - 1;
            uint h = Math.Max(1u, Math.Min(nHeightTimes, 8u)) - 1;
            MemoryStream ms = new MemoryStream();
            ms.Write(new byte[] { 0x1B, 0x24, (byte)(nOrgx % 256), (byte)(nOrgx / 256) }, 0, 4);
            ms.Write(new byte[] { 0x1D, 0x21, (byte)((w << 4) | h) }, 0, 3);
            ms.Write(new byte[] { 0x1B, 0x4D, (byte)nFontType }, 0, 3);
            ms.Write(new byte[] { 0x1B, 0x45, (byte)((nFontStyle & 0x08) != 0 ? 1 : 0) }, 0, 3);
            byte[] bText = textEncoding.GetBytes(text ?? "");
            ms.Write(bText, 0, bText.Length);
            ms.Write(new byte[] { 0x1D, 0x21, 0x00, 0x1B, 0x45, 0x00 }, 0, 6);
            byte[] data = ms.ToArray();
            return Send(currentHandle, data, data.Length);
        }

        public IntPtr S_TextOut(string text, uint nOrgx, uint nWidthTimes, uint nHeightTimes, uint nFontType, uint nFontStyle)
        {
            return POS_S_TextOut(text, nOrgx, nWidthTimes, nHeightTimes, nFontType, nFontStyle);
        }
    }
}
