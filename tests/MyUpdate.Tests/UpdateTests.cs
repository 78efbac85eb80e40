/*
 * Runs FrmMain.UpdateSoftware on a real zip against the test host's own folder, with the version
 * kept in the installer's uninstall key. The constructor resets that key, writes an old target
 * file and saved ini args. Each test then installs a version, runs the update and checks the file,
 * the registry values and the ini. Dispose removes all of it.
 */
using System;
using System.IO;
using System.IO.Compression;
using Microsoft.Win32;
using MyUpdate;
using Xunit;

namespace MyUpdate.Tests
{
    /// <summary>
    /// The update job of FrmMain: the install folder is the updater's own folder (its base directory),
    /// the version lives in the installer's registry key (file-backed under Mono).
    /// </summary>
    public class UpdateTests : IDisposable
    {
        const string KeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{PELTERIX-STORE-44A2-9D07-2DD617F2B1BA}";
        /// <summary>
        /// Files written here are the ones the update replaces.
        /// </summary>
        readonly string installPath = AppDomain.CurrentDomain.BaseDirectory;
        readonly string tempDir = Path.Combine(Path.GetTempPath(), "myupdate-test-" + Guid.NewGuid().ToString("N"));
        readonly string iniPath;
        readonly string targetFile;

        public UpdateTests()
        {
            Directory.CreateDirectory(tempDir);
            // false: no error when the key is absent, so each test starts without it.
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
            iniPath = Path.Combine(installPath, "UpdateConfig.INI");
            targetFile = Path.Combine(installPath, "UpdateTarget.txt");
            File.WriteAllText(targetFile, "old");
            // Saved args that a successful update must clear and a failed one must keep.
            new IniFile(iniPath).IniWriteValue("Config", "args", "saved args");
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(KeyPath, false);
            File.Delete(targetFile);
            File.Delete(iniPath);
            Directory.Delete(tempDir, true);
        }

        /// <summary>what the installer leaves in the registry</summary>
        static void Install(string version, string seq)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KeyPath))
            {
                key.SetValue("DisplayVersion", version);
                key.SetValue("VersionNum", seq);
            }
        }

        string MakeZip(string content)
        {
            string zip = Path.Combine(tempDir, "update.zip");
            // One entry whose name matches the target file, so extraction overwrites it.
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry("UpdateTarget.txt").Open()))
            {
                writer.Write(content);
            }
            return zip;
        }

        static string RegistryValue(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyPath))
            {
                // Concatenating with an empty string turns a missing value into "".
                return key.GetValue(name) + "";
            }
        }

        [Fact]
        public void Update_ReplacesChangedFile_RecordsVersion_ClearsIni()
        {
            Install("5.0.3", "99");
            string info = "";
            // The "V" prefix on the new version is dropped when stored: 5.0.4 goes in
            // DisplayVersion and 100 in VersionNum.
            bool ok = new FrmMain(MakeZip("new"), "V5.0.4", "100").UpdateSoftware(ref info);

            Assert.True(ok, info);
            Assert.Equal("new", File.ReadAllText(targetFile));
            Assert.Equal("5.0.4", RegistryValue("DisplayVersion"));
            Assert.Equal("100", RegistryValue("VersionNum"));
            Assert.Equal("", new IniFile(iniPath).IniReadValue("Config", "args"));
        }

        [Fact]
        public void BrokenPackage_Fails_AndKeepsIniArgsForRetry()
        {
            Install("5.0.3", "99");
            string zip = Path.Combine(tempDir, "broken.zip");
            // Plain text under a .zip name, so opening the archive fails.
            File.WriteAllText(zip, "not a zip");
            string info = "";

            Assert.False(new FrmMain(zip, "5.0.4", "100").UpdateSoftware(ref info));
            Assert.StartsWith("升级失败", info);
            Assert.Equal("old", File.ReadAllText(targetFile));
            Assert.Equal("saved args", new IniFile(iniPath).IniReadValue("Config", "args"));
            // The version sequence stays 99, so nothing was recorded for the failed update.
            Assert.Equal("99", RegistryValue("VersionNum"));
        }

        [Fact]
        public void UpdateVersion_WithoutInstallerKey_FailsAndSaysWhy()
        {
            // No Install call here, and the constructor removed the key.
            string info = "";
            Assert.False(UpdateVersionClass.UpdateVersion("5.0.4", "100", ref info));
            Assert.Equal("注册表项损坏，找不到版本号！！！", info);
        }
    }
}
