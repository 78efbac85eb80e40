/*
 * Runs an update in a window: a worker thread extracts the zip package over the updater's own
 * directory and records the new version. On success it then clears the saved args entry in
 * UpdateConfig.INI, starts ValteFen.exe and closes the form. Status and progress go through
 * SetInfo, which hands the update to the UI thread, so the worker can report while it extracts. If
 * extraction throws, the error stays on screen and a close button appears; a failed version record
 * is only logged and still counts as success.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;

namespace MyUpdate
{
    /// <summary>
    /// 升级窗口: 解压升级包覆盖安装目录, 记录版本号, 清除 UpdateConfig.INI 中保存的参数, 再启动主程序
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 主程序 (程序集 ValteFen)
        /// </summary>
        private const string MainProgram = "ValteFen.exe";

        private string zipFile = "";
        private string fileVer = "";
        private string fileVerSeq = "";
        /// <summary>
        /// 安装目录: 升级程序所在的目录 (与 ULog 的 #APP_PATH# 相同)
        /// </summary>
        private string installPath = AppDomain.CurrentDomain.BaseDirectory;

        public FrmMain(string zipFile, string fileVer, string fileVerSeq)
        {
            InitializeComponent();
            this.Icon = Program.setIcon;
            this.zipFile = zipFile;
            this.fileVer = fileVer;
            this.fileVerSeq = fileVerSeq;
            this.lbVersion.Text = "升级版本：" + fileVer;
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Extraction runs off the UI thread so the form keeps repainting and can show
            // progress. As a background thread it does not keep the process alive once the form is
            // gone.
            Thread thread = new Thread(new ThreadStart(UpdateThread));
            thread.IsBackground = true;
            thread.Start();
        }

        private void UpdateThread()
        {
            string info = "";
            if (!UpdateSoftware(ref info))
            {
                // 升级失败: 参数仍留在 UpdateConfig.INI 中, 下次启动升级程序时再试
                this.Invoke(new Action(() =>
                {
                    SetInfo(info, 0);
                    btnClose.Visible = true;
                }));
                return;
            }
            // The main program is started before this form closes. A start failure is only logged,
            // so the form closes either way.
            StartMainProgram();
            this.Invoke(new Action(this.Close));
        }

        /// <summary>
        /// 升级: 解压升级包覆盖安装目录并记录版本号; 完成后清除 UpdateConfig.INI 中的参数
        /// </summary>
        public bool UpdateSoftware(ref string info)
        {
            try
            {
                UnZip();
            }
            catch (Exception ex)
            {
                info = "升级失败：" + ex.Message;
                ULog.BugInfo("解压升级包失败 !", ex.ToString(), "");
                return false;
            }
            string versionInfo = "";
            if (!UpdateVersionClass.UpdateVersion(fileVer, fileVerSeq, ref versionInfo))
            {
                // 文件已更新, 只是版本号没有记下
                ULog.BugInfo("记录版本号失败 !", versionInfo, "");
            }
            SetInfo("升级完成", 100);
            // The INI file is looked up next to the updater in installPath. Writing the empty args
            // value is the last step, after the 100% status.
            IniFile myIni = new IniFile(Path.Combine(installPath, "UpdateConfig.INI"));
            myIni.IniWriteValue("Config", "args", "");
            return true;
        }

        /// <summary>
        /// 解压升级包, 覆盖安装目录中的文件
        /// </summary>
        private void UnZip()
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                int count = 0;
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    count++;
                    // Entry names may use either slash; both become the local separator before
                    // being combined with installPath.
                    string name = entry.FullName.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
                    string target = Path.Combine(installPath, name);
                    // Progress counts whole entries with integer division: with 4 entries, the
                    // third shows 3*100/4 = 75 and the last shows 100.
                    SetInfo("正在更新：" + name, count * 100 / archive.Entries.Count);
                    // An entry whose name part is empty ends in a slash and is a directory, so it
                    // is only created, not extracted.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        // 目录
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    // Parent folders are created first because ExtractToFile does not create them.
                    // The true argument overwrites files that already exist.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }

        /// <summary>
        /// 启动主程序
        /// </summary>
        private void StartMainProgram()
        {
            string mainExe = Path.Combine(installPath, MainProgram);
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(mainExe);
                // The exe is started directly rather than through the shell. installPath is its
                // working directory, so the main program resolves relative paths from the install
                // folder.
                startInfo.UseShellExecute = false;
                startInfo.WorkingDirectory = installPath;
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                ULog.BugInfo("启动主程序失败 !", ex.ToString(), "");
            }
        }

        private void SetInfo(string text, int percent)
        {
            // SetInfo is called from the worker thread as well as the UI thread; off the UI thread
            // it re-invokes itself there synchronously. percent must lie within pbUpdate's Minimum
            // to Maximum, or the assignment throws.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, int>(SetInfo), text, percent);
                return;
            }
            lbInfo.Text = text;
            pbUpdate.Value = percent;
        }

        /// <summary>
        /// The button is only made visible after a failed update, so this path ends the updater
        /// without starting the main program.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
