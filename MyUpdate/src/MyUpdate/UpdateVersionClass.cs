/*
 * Writes a new version and version sequence number into the product's uninstall entry under HKLM,
 * the entry Windows lists installed programs from. The caller gets true on success, or false with
 * a message in Info.
 */
using Microsoft.Win32;
using System;

namespace MyUpdate
{
    /// <summary>
    /// 更新注册表中记录的版本号
    /// </summary>
    public class UpdateVersionClass
    {
        #region 更新版本号
        /// <summary>
        /// 更新注册表中的版本号和版本顺序号
        /// </summary>
        public static bool UpdateVersion(string versionNum, string versionSeq, ref string Info)
        {
            bool result = false;
            RegistryKey Reg = null;//声明一个项
            string Path = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{PELTERIX-STORE-44A2-9D07-2DD617F2B1BA}";
            string Path1 = "Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{PELTERIX-STORE-44A2-9D07-2DD617F2B1BA}";
            try
            {
                // The native path is tried first and the Wow6432Node path second; if neither
                // opens, the method fails before writing anything.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(Path, true);
                if (key == null)
                {
                    key = Registry.LocalMachine.OpenSubKey(Path1, true);
                    if (key == null)
                    {
                        Info = "注册表项损坏，找不到版本号！！！";
                        return false;
                    }
                    Path = Path1;
                }
                // Appending "" turns a missing value into an empty string, so missing and blank
                // values both count as a damaged entry and nothing is written.
                if (string.IsNullOrEmpty(key.GetValue("DisplayVersion") + ""))
                {
                    Info = "注册表项损坏，找不到版本号！！！";
                    return false;
                }
                if (string.IsNullOrEmpty(key.GetValue("VersionNum") + ""))
                {
                    Info = "注册表项损坏，找不到版本顺序号！！！";
                    return false;
                }
                // Leading V and v are stripped, so V1.2.3 is stored as 1.2.3.
                key.SetValue("DisplayVersion", versionNum.TrimStart('V').TrimStart('v'));
                key.SetValue("VersionNum", versionSeq);
                result = true;
            }
            catch (Exception ex)
            {
                // Registry errors, such as lacking write access, are logged and reported as a
                // failure in Info.
                Info = "更新版本号失败";
                ULog.BugInfo("更新版本号失败 !", ex.ToString(), "");
            }
            finally
            {
                if (Reg != null) Reg.Close();
            }
            return result;
        }
        #endregion
    }
}
