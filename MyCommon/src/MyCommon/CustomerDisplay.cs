// 客显 (顾客显示屏, 串口 LED 单行 8 位数字屏)。
// 设备实物与原厂驱动不在仓库中, 此类是按调用方写的替身: 通过 System.IO.Ports.SerialPort 发送
// 常见客显指令 (ESC @ 初始化, CLR 清屏, ESC s n 点亮 单价/总计/收款/找零 指示灯, ESC Q A 数字 CR 显示数字)。
// 在 Linux 下端口名为 /dev/ttyS*、/dev/ttyUSB* 或 socat 建立的虚拟串口。
using System;
using System.IO.Ports;
using System.Text;

namespace MyCommon
{
    /// <summary>
    /// 客显
    /// </summary>
    public class CustomerDisplay
    {
        /// <summary>
        /// Created on the first call to Instance() and returned by every later call, so all callers
        /// share one serial port and one DispiayType.
        /// </summary>
        private static CustomerDisplay _instance = null;
        /// <summary>
        /// Stays null whenever no port is open: CloseComPort sets it to null, and a failed Init
        /// ends in CloseComPort. Send checks it before writing.
        /// </summary>
        private SerialPort serialPort = null;

        /// <summary>
        /// 显示类型 (清屏/单价/总计/收款/找零)
        /// </summary>
        public CustomerDispiayType DispiayType { get; set; }

        public static CustomerDisplay Instance()
        {
            if (_instance == null)
            {
                _instance = new CustomerDisplay();
            }
            return _instance;
        }

        /// <summary>
        /// 打开客显端口
        /// </summary>
        public void Init(string portName, int baudRate, StopBits stopBits, int dataBits)
        {
            // Closing first means calling Init again replaces the earlier port instead of leaving
            // it open.
            CloseComPort();
            try
            {
                serialPort = new SerialPort(portName, baudRate, Parity.None, dataBits, stopBits);
                // If a write blocks for more than one second, it throws. Send catches that and
                // returns the text in message.
                serialPort.WriteTimeout = 1000;
                serialPort.Open();
                // ESC @ 初始化
                serialPort.Write(new byte[] { 0x1B, 0x40 }, 0, 2);
            }
            catch (Exception ex)
            {
                // After a failure the port is dropped, so later DisplayData calls return false
                // with the port-not-open message.
                Log.BugInfo("打开客显端口失败！", ex.ToString(), "");
                CloseComPort();
            }
        }

        /// <summary>
        /// 关闭客显端口
        /// </summary>
        public void CloseComPort()
        {
            if (serialPort != null)
            {
                try
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                }
                catch (Exception ex)
                {
                    Log.BugInfo("关闭客显端口失败！", ex.ToString(), "");
                }
                // Cleared even when Close threw, so the next Init starts from null.
                serialPort = null;
            }
        }

        /// <summary>
        /// 按当前显示类型显示数据
        /// </summary>
        public bool DisplayData(string data, ref string message)
        {
            // Clear sends only the clear-screen byte; data is ignored.
            if (DispiayType == CustomerDispiayType.Clear)
            {
                // CLR 清屏
                return Send(new byte[] { 0x0C }, ref message);
            }
            // ESC s n 点亮对应的指示灯
            byte[] lamp = new byte[] { 0x1B, 0x73, (byte)('0' + (int)DispiayType) };
            // The lamp byte is the ASCII digit of the enum value, for example 2 gives 0x32. The &&
            // stops after the first failed send, so message holds that first error and the number
            // is not shown.
            return Send(lamp, ref message) && Send(GetNumberCommand(data), ref message);
        }

        /// <summary>
        /// 测试客显: 清屏后显示数据
        /// </summary>
        public bool DisplayDataTest(string data, ref string message)
        {
            // This test path ignores DispiayType and lights no lamp.
            return Send(new byte[] { 0x0C }, ref message) && Send(GetNumberCommand(data), ref message);
        }

        /// <summary>
        /// ESC Q A 数字 CR
        /// </summary>
        private static byte[] GetNumberCommand(string data)
        {
            // Null becomes empty. Encoding.ASCII turns characters outside ASCII into '?'. For
            // example, "12.5" gives 1B 51 41 31 32 2E 35 0D, which is 4 digits plus 4 fixed bytes.
            byte[] digits = Encoding.ASCII.GetBytes(data ?? "");
            byte[] command = new byte[digits.Length + 4];
            command[0] = 0x1B;
            command[1] = 0x51;
            command[2] = 0x41;
            Array.Copy(digits, 0, command, 3, digits.Length);
            command[command.Length - 1] = 0x0D;
            return command;
        }

        /// <summary>
        /// Reports failure through the return value and message instead of throwing. On success,
        /// message is left unchanged.
        /// </summary>
        private bool Send(byte[] command, ref string message)
        {
            if (serialPort == null || !serialPort.IsOpen)
            {
                message = "客显端口未打开";
                return false;
            }
            try
            {
                serialPort.Write(command, 0, command.Length);
                return true;
            }
            catch (Exception ex)
            {
                message = ex.ToString();
                return false;
            }
        }
    }
}
