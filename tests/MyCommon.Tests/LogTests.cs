using System;
using System.IO;
using Xunit;

namespace MyCommon.Tests
{
    public class LogTests
    {
        /// <summary>
        /// Log.BugInfo writes the day's file in the month folder beside the program, on this system's paths
        /// (it used to throw on every call on a path without a drive letter).
        /// </summary>
        [Fact]
        public void BugInfo_WritesTheDaysFileBesideTheProgram()
        {
            DateTime now = DateTime.Now;
            global::Log.FileName = "LogTest_";
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, now.ToString("yyyyMM"), "LogTest_" + now.ToString("dd") + ".Log");
            File.Delete(file);

            global::Log.BugInfo("页面", "消息");
            MyCommon.Log.BugInfo("FrmWxScanPay", "扫码支付", "379");

            string text = File.ReadAllText(file);
            Assert.Contains("页面消息", text);
            Assert.Contains("FrmWxScanPay379扫码支付", text);
            File.Delete(file);
        }
    }
}
