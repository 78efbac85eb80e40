/*
 * Collects the MAC addresses of the machine's network interfaces into one comma-separated string.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

public class HardInfoClass
{
    /// <summary>
    /// 获取所有网卡的信息
    /// </summary>
    /// <returns></returns>
    private static NetworkInterface[] NetCardInfo()
    {
        return NetworkInterface.GetAllNetworkInterfaces();
    }
    /// <summary>
    /// 获取多个网卡的物理地址
    /// </summary>
    /// <returns></returns>
    public static string GetMacByNetworkInterface()
    {
        StringBuilder macs = new StringBuilder();
        NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

        foreach (NetworkInterface ni in interfaces)
        {
            // ToString gives the address as hex digits with no separators. Interfaces with no
            // address give an empty string and are skipped, and so is one fixed value.
            string mac = ni.GetPhysicalAddress().ToString();
            if (mac != "" && mac != "00000000000000E0")
                macs.Append(mac+",");

        }
        // The trailing comma is removed, so two adapters give two values joined by one comma, and
        // no adapters give an empty string.
        return macs.ToString().TrimEnd(',');
    }
}
