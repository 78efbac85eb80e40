using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using System.IO;
using MyResources;
using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;

namespace PelroRen
{
    static class Program
    {
        /// <summary>
        /// 单一实例
        /// </summary>
        private static Mutex mutex;
        public static System.Drawing.Icon setIcon = ImageResources.ProjectIco;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            try
            {
                #region 提权
                WindowsIdentity current = WindowsIdentity.GetCurrent();
                Application.EnableVisualStyles();
                WindowsPrincipal principal = new WindowsPrincipal(current);

                // Without administrator rights the app starts itself again with "runas", passing
                // the same arguments. This copy then returns before it creates the mutex or loads
                // CEF.
                if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    Process.Start(new ProcessStartInfo()
                    {
                        FileName = Application.ExecutablePath,
                        Arguments = string.Join(" ", Args),
                        Verb = "runas"
                    });
                    Application.Exit();
                    return;
                }
                #endregion

                #region 启动配置
                Log.FileName = "ValteFen_";
                //检查machine配置
                if (!MachineConfig())
                {
                    Application.Exit();
                    return;
                }
                //防止启动多次
                if (Args.Length == 0)
                {
                    // The single-instance check runs only when there are no arguments, so a launch
                    // with arguments always gets past it. If the mutex already exists,
                    // initiallyOwned is ignored. WaitOne(0) then fails at once while another
                    // instance holds it.
                    mutex = new Mutex(true, "ValteFen");
                    if (!mutex.WaitOne(0, false))
                    {
                        Application.Exit();
                        return;
                    }
                }
                //异常捕获
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                //更新升级程序
                if (File.Exists(Path.Combine(Application.StartupPath, "MyUpdate_new.exe")))
                {
                    try
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "MyUpdate.exe"));
                        var filein = new FileInfo(Path.Combine(Application.StartupPath, "MyUpdate_new.exe"));
                        filein.MoveTo(Path.Combine(Application.StartupPath, "MyUpdate.exe"));
                    }
                    catch (Exception ex)
                    {
                        Log.BugInfo("删除或修改文件名称失败!", ex.ToString());
                    }
                }
                #endregion

                #region Cef
                //初始化 Cef
                //程序数据文件夹：gpu_cache/ 这个由cef自动启动程序时创建

                CefRuntime.Load();
                //载入行参 没有行参可直接 new string[0]
                var mainArgs = new CefMainArgs(new string[0]);
                //应用实例
                var app = new CefWebApp();
                //执行子进程 如果不为-1 则当前进程为子进程
                var exitCode = CefRuntime.ExecuteProcess(mainArgs, app);
                // CEF starts its sub-processes from this same executable. ExecuteProcess returns
                // -1 only in the browser process. Any other value means this is a sub-process,
                // which must return here and never reach the UI code.
                if (exitCode != -1)
                {
                    // 子进程立即返回
                    return;
                }

                //初始化cef
                var settings = new CefSettings
                {
                    // 多进程模式
                    SingleProcess = false,
                    // 为true时CEF的消息循环在独立线程运行，为false时需由应用程序驱动消息循环
                    MultiThreadedMessageLoop = true,
                    // 不输出日志
                    LogSeverity = CefLogSeverity.Disable,
                    // 语言环境
                    Locale = "zh-CN",
                    // 允许命令行参数
                    CommandLineArgsDisabled = false,
                    ContextSafetyImplementation = 0,
                    // 校验https证书
                    IgnoreCertificateErrors = false,
                    // 从本地取css,js等文件
                    PackLoadingDisabled = false,
#if DEBUG
                    RemoteDebuggingPort = 9000
#else
                    RemoteDebuggingPort = 0
#endif
                };
                // Initialize must come after ExecuteProcess and before any browser form is
                // created.
                CefRuntime.Initialize(mainArgs, settings, app, IntPtr.Zero);
                CefRuntime.AddCrossOriginWhitelistEntry("http://localhost", "http", "", true);

                #endregion

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                //使用CEF循环
                if (!settings.MultiThreadedMessageLoop)
                {
                    Application.Idle += delegate (object sender, EventArgs e)
                    {
                        CefRuntime.DoMessageLoopWork();
                    };
                }

                #region 获取基础资料
                frmStartPage loginForm = new frmStartPage();
                if (loginForm.ShowDialog() == DialogResult.OK)
                {
                    // The main form runs only when the start page closes with OK. Any other result
                    // goes straight to CEF shutdown.
                    Application.Run(BasicClass.Instance().myFrmDish);
                }
                try
                {
                    CefRuntime.Shutdown();
                }
                catch (Exception)
                {
                    throw;
                }
                #endregion

                // CloseProgam kills every process named "valtefen", this one included, so nothing
                // after this call can be relied on to run.
                CloseProgam();
            }
            catch (Exception ex)
            {
                Log.BugInfo("全局错误!", ex.ToString());
                // ReleaseMutex throws if the calling thread does not own the mutex. That exception
                // would escape this catch.
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
                CloseProgam();
            }

        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Log.BugInfo("", "\r\n----------------错误----------------" + DateTime.Now.ToString() + "\r\n全局错误：\r\n" + e.Exception.ToString());
            if (mutex != null)
            {
                mutex.ReleaseMutex();
            }
            CloseProgam();
        }
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.BugInfo("", "\r\n----------------错误----------------" + DateTime.Now.ToString() + "\r\n全局错误：\r\n" + (e.ExceptionObject as Exception).ToString());
            if (mutex != null)
            {
                mutex.ReleaseMutex();
            }
            CloseProgam();
        }
        /// <summary>
        /// 关闭进程
        /// </summary>
        public static void CloseProgam()
        {
            Process[] aProcesses = System.Diagnostics.Process.GetProcesses();
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            foreach (System.Diagnostics.Process p in aProcesses)
            {
                // Processes are matched by lowercased name only. CEF sub-processes run from the
                // same executable, so they are killed as well.
                if (p.ProcessName.ToLower().Trim() == "valtefen")
                {
                    p.Kill();
                }
            }
        }
        /// <summary>
        /// 检查机器配置
        /// </summary>
        /// <returns></returns>
        private static Boolean MachineConfig()
        {
            Boolean ok = false;
            try
            {
                // Creating a WebRequest makes the runtime read its configuration. A broken
                // machine.config throws here, before any real network use.
                string path = Path.Combine(Application.StartupPath, "CS.html");
                if (!File.Exists(path))
                {
                    FileStream fs1 = new FileStream(path, FileMode.CreateNew); fs1.Close();
                }
                System.Net.WebRequest wr = System.Net.WebRequest.Create(path);
                ok = true;
            }
            catch (Exception ex)
            {
                Log.BugInfo("machine.config分析失败!", ex.ToString());
                // The framework folder is cut out of the exception text. 31 is the length of the
                // marker "无法识别的配置节 system.serviceModel。 (", so the cut starts just after it and
                // ends where the v2.0.50727 path begins.
                if (ex.ToString().IndexOf(@"v2.0.50727\Config\machine.config") > 0
                    && ex.ToString().IndexOf("无法识别的配置节 system.serviceModel。 (") > -1)
                {
                    string path = ex.ToString().Substring(0, ex.ToString().IndexOf(@"v2.0.50727\Config\machine.config")).Substring(ex.ToString().IndexOf("无法识别的配置节 system.serviceModel。 (") + 31) + "\\v2.0.50727\\Config";
                    string path2 = Path.Combine(Application.StartupPath, "machine.config");
                    if (Directory.Exists(path) && File.Exists(path2))
                    {
                        File.Copy(path2, path + "\\machine.config", true);
                        // Restart starts a new instance, but ok stays false, so this instance
                        // still exits through the caller.
                        System.Windows.Forms.Application.Restart();
                    }
                }
                if (ex.ToString().IndexOf(@"v2.0.50727\Config\machine.config") > 0
                    && ex.ToString().IndexOf("缺少根元素。 (") > -1)
                {
                    // 8 is the length of the marker "缺少根元素。 (". The path is rebuilt the same way
                    // as above.
                    string path = ex.ToString().Substring(0, ex.ToString().IndexOf(@"v2.0.50727\Config\machine.config")).Substring(ex.ToString().IndexOf("缺少根元素。 (") + 8) + "\\v2.0.50727\\Config";
                    string path2 = Path.Combine(Application.StartupPath, "machine.config");
                    if (Directory.Exists(path) && File.Exists(path2))
                    {
                        File.Copy(path2, path + "\\machine.config", true);
                        System.Windows.Forms.Application.Restart();
                    }
                }
            }
            return ok;
        }
    }
}
