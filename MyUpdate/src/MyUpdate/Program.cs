/*
 * Entry point of the updater. It makes sure it runs elevated and that the framework's network
 * configuration loads, and it lets only one instance continue. It then reads the package path,
 * version and version sequence from its single argument, or from UpdateConfig.INI if there is no
 * single argument. Finally it ends the main program's processes and opens FrmMain with those three
 * values. A failed MachineConfig ends the run before the instance check, and the global exception
 * handlers are attached only after that check passes.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using MyResources;

namespace MyUpdate
{
    static class Program
    {
        public static Icon setIcon = ImageResources.ProjectIco;
        static Mutex mutex;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                WindowsPrincipal principal = new WindowsPrincipal(
                            WindowsIdentity.GetCurrent());

                Application.EnableVisualStyles();
                //检查是否是管理员权限执行的用户
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    ProcessStartInfo processStartInfo = new ProcessStartInfo();
                    processStartInfo.FileName = Application.ExecutablePath;
                    // Each argument is wrapped in double quotes and the arguments are joined by
                    // spaces, so args {a.zip, b c} become "a.zip" "b c" and reach the elevated
                    // copy intact; with no arguments the string is empty.
                    processStartInfo.Arguments = args.Length == 0 ? "" : "\"" + string.Join("\" \"", args) + "\"";
                    // The runas verb asks Windows for elevation, and this non-elevated instance
                    // then ends without waiting for the new one.
                    processStartInfo.Verb = "runas";
                    Process.Start(processStartInfo);
                    //关闭当前非管理员权限的实例
                    Application.Exit();
                    return;
                }
                // Log file prefix used while MachineConfig runs; it is switched to MyUpdate_ once
                // the instance check has passed.
                ULog.FileName = "Store_Update";
                if (!MachineConfig())
                {
                    Application.Exit();
                    return;
                }

                // The creator of the named mutex gets initial ownership and WaitOne(0) re-acquires
                // it at once, bringing the count to two. If another process already owns the name,
                // initial ownership is not granted and WaitOne(0) returns false immediately, so
                // this instance exits.
                mutex = new Mutex(true, "MyUpdate");
                Boolean canPrgOn = mutex.WaitOne(0, false);
                if (canPrgOn == false)
                {
                    Application.Exit();
                    return;
                }
                // One release leaves the count at one, so this process holds the mutex until it
                // ends and later instances still fail the check; the static field keeps the object
                // referenced.
                mutex.ReleaseMutex();

                //当发生UI Exception是如何处理
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                //添加应用程序线程异常的处理事件
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                //处理非UI线程异常  
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                ULog.FileName = "MyUpdate_";
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                string MyPath = Path.Combine(Application.StartupPath, "UpdateConfig.INI");

                // Exactly one argument is used as given and saved later. Any other count falls
                // back to the args value stored in the INI by an earlier run, and that value is
                // not written back.
                bool ISWriteArgs = true;
                if (args.Length != 1)
                {
                    if (File.Exists(MyPath))
                    {
                        IniFile MyIni = new IniFile(MyPath);
                        args = new string[1];
                        args[0] = MyIni.IniReadValue("Config", "args");
                        ISWriteArgs = false;
                    }
                    else
                    {
                        ULog.BugInfo("传入参数错误!", "", "");
                        return;
                    }
                }

                // The argument holds three fields separated by the control character 3: package
                // path, version and version sequence. For example, pkg.zip+(char)3+V1.2+(char)3+7
                // yields those three strings, while any other field count ends the run with a log
                // entry.
                string[] strArray = (args[0] ?? "").Split((char)3);
                if (strArray.Length != 3)
                {
                    ULog.BugInfo("传入参数错误!\r\n" + args[0], "", "");
                    return;
                }

                string zipFile = strArray[0] ?? "";
                if (string.IsNullOrEmpty(zipFile))
                {
                    ULog.BugInfo("传入参数错误,升级文件路径为空!", "", "");
                    return;
                }

                string FileVer = strArray[1] ?? "";
                if (string.IsNullOrEmpty(FileVer))
                {
                    ULog.BugInfo("传入参数错误,升级文件版本号为空!", "", "");
                    return;
                }

                string FileVerSeq = strArray[2] ?? "";
                if (string.IsNullOrEmpty(FileVerSeq))
                {
                    ULog.BugInfo("传入参数错误,升级文件版本顺序号为空!", "", "");
                    return;
                }

                // Only an argument that came from the command line and passed validation is
                // stored, so a later run started without arguments repeats the same update.
                if (ISWriteArgs)
                {
                    IniFile MyIni = new IniFile(MyPath);
                    MyIni.IniWriteValue("Config", "args", zipFile + (char)3 + FileVer + (char)3 + FileVerSeq);
                }

                // Stops every valtefen process (the main program's assembly ValteFen) before the update window opens. The name match
                // ignores case and surrounding spaces; under Mono the process is mono's, and its command line names ValteFen.exe.
                // A process that ends while the list is read is passed over.
                Process[] Allprocess = Process.GetProcesses();
                ArrayList al = new ArrayList();
                foreach (Process p in Allprocess)
                {
                    try
                    {
                        if (p.ProcessName.ToLower().Trim() == "valtefen" || (p.ProcessName.StartsWith("mono") && File.ReadAllText("/proc/" + p.Id + "/cmdline").ToLower().Contains("valtefen.exe")))
                        {
                            p.Kill();
                        }
                    }
                    catch (InvalidOperationException) { }
                    catch (IOException) { }
                }

                // FrmMain performs the update with the three validated fields, and Main blocks
                // here until the form closes.
                Application.Run(new FrmMain(zipFile, FileVer, FileVerSeq));
            }
            catch (Exception ex)
            {
                // Exceptions that reach Main are logged with a timestamp instead of being shown to
                // the user.
                ULog.BugInfo("", "\r\n----------------错误----------------" + DateTime.Now.ToString() + "\r\n全局错误：\r\n" + ex.ToString(), "");
            }
        }
        /// <summary>
        /// Creating a WebRequest makes the framework load its network configuration, so a damaged
        /// machine.config surfaces here as an exception. On failure the method tries to repair the
        /// file and restart, then returns false so Main stops.
        /// </summary>
        static bool MachineConfig()
        {
            bool hvalue = false;
            try
            {
                string zipFile = Path.Combine(Application.StartupPath, "CS.html");;
                if (!File.Exists(zipFile))
                {
                   FileStream fs= new FileStream(zipFile, FileMode.CreateNew);
                   fs.Close();
                }
                WebRequest.Create(zipFile);
                hvalue = true;
            }
            catch (Exception ex)
            {
                ULog.BugInfo("machine.config分析失败!", ex.ToString(), "");
                // nIndex locates the v2.0.50727 machine.config path inside the exception text, and
                // nIndex2 locates the "unrecognised configuration section system.serviceModel"
                // message; both must be present.
                int nIndex = ex.ToString().IndexOf("v2.0.50727\\Config\\machine.config");
                int nIndex2 = ex.ToString().IndexOf("无法识别的配置节 system.serviceModel。 (");
                if (nIndex > 0 && nIndex2 > -1)
                {
                    // 31 is the length of the matched message up to and including its '(', so the
                    // cut keeps the text between '(' and the v2.0.50727 fragment, which is the
                    // framework folder. Text such as "...system.serviceModel。
                    // (X\v2.0.50727\Config\machine.config" gives X\ with \v2.0.50727\Config
                    // appended.
                    string targetFileName = ex.ToString().Substring(0, nIndex).Substring(nIndex2 + 31) + "\\v2.0.50727\\Config";
                    string sourceFileName = Application.StartupPath + "\\machine.config";
                    if (Directory.Exists(targetFileName) && File.Exists(sourceFileName))
                    {
                        // The machine.config shipped beside the executable overwrites the
                        // framework's copy, and Application.Restart starts a new instance that
                        // loads the repaired file.
                        File.Copy(sourceFileName, targetFileName + "\\machine.config", true);
                        Application.Restart();
                    }
                }
                int nIndex3 = ex.ToString().IndexOf("缺少根元素。 (");
                // Same repair for a "missing root element" error, meaning the XML file has no
                // root. 8 is that message's length up to its '(', and nIndex is reused, so the
                // v2.0.50727 path must also appear in the text.
                if (nIndex > 0 && nIndex3 > -1)
                {
                    string targetFileName = ex.ToString().Substring(0, nIndex).Substring(nIndex3 + 8) + "\\v2.0.50727\\Config";
                    string sourceFileName = Application.StartupPath + "\\machine.config";
                    if (Directory.Exists(targetFileName) && File.Exists(sourceFileName))
                    {
                        File.Copy(sourceFileName, targetFileName + "\\machine.config", true);
                        Application.Restart();
                    }
                }
            }
            return hvalue;
        }
        /// <summary>
        /// 应用程序线程异常的处理事件
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ULog.BugInfo("", "\r\n----------------错误----------------" + DateTime.Now.ToString() + "\r\n全局错误：\r\n" + e.Exception.ToString(), "");
            // After logging, every process named myupdate is killed, this one included, so a
            // UI-thread error ends the updater instead of leaving the form running.
            CloseProgam();
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Only logs the exception object's text; no process is closed here.
            ULog.BugInfo("", "\r\n----------------错误----------------" + DateTime.Now.ToString() + "\r\n全局错误：\r\n" + (e.ExceptionObject as Exception).ToString(), "");
        }
        /// <summary>
        /// 关闭进程
        /// </summary>
        public static void CloseProgam()
        {
            Process[] Allprocess = Process.GetProcesses();
            ArrayList al = new ArrayList();
            foreach (Process p in Allprocess)
            {
                // ProcessName carries no .exe, and it is lower-cased and trimmed, so MyUpdate in
                // any casing matches.
                if (p.ProcessName.ToLower().Trim() == "myupdate")
                {
                    p.Kill();
                }
            }
        }
    }
}
