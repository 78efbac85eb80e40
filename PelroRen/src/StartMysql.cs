/*
 * Runs a mysqld child process with hidden window and redirected output, logs every output and
 * error line, and starts it again whenever it exits unless a mysqld from the same executable path
 * is still running. OpenProcess builds and starts a new Process. ROpenProcess only configures a
 * Process supplied by the caller and records its path. Both store the process in myProcess, which
 * the handlers read and the Exited handler restarts. A restart also posts an exception record to
 * the cloud, and IsStartMysql turns true once stderr shows the server's startup banner.
 */
using System;
using System.Diagnostics;
using MyCommon;
using MyModel;

namespace PelroRen
{
    /// <summary>
    /// 启动MYSQL
    /// </summary>
    public class StartMysql
    {
        /// <summary>
        /// Shared instance handed out by Instance(), created on the first call and reused
        /// afterwards.
        /// </summary>
        public static StartMysql myStartMysql = null;

        /// <summary>
        /// 启动MYSQL
        /// </summary>
        /// <returns></returns>
        public static StartMysql Instance()
        {
            if (myStartMysql == null)
            {
                myStartMysql = new StartMysql();
            }
            return myStartMysql;
        }
        /// <summary>
        /// MYSQL进程是否启动
        /// </summary>
        public bool IsStartMysql = false;

        /// <summary>
        /// 启动MYSQL进程
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="Arguments"></param>
        /// <returns></returns>
        public bool OpenProcess(string FilePath, string Arguments, ref string resultDesc)
        {
            try
            {
                myProcess = new System.Diagnostics.Process();
                // A missing file returns false without setting resultDesc, though myProcess has
                // already been replaced by the new unstarted Process.
                if (!System.IO.File.Exists(FilePath))
                {
                    return false;
                }
                // Working directory is the executable's folder, so relative paths in Arguments
                // resolve against it.
                myProcess.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(FilePath);
                myProcess.StartInfo.FileName = FilePath;
                myProcess.StartInfo.Arguments = Arguments;

                //设置输出属性
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.RedirectStandardError = true;
                // Redirection only works with UseShellExecute false, which is set below before
                // Start.
                myProcess.StartInfo.RedirectStandardInput = true;
                // Without this the Exited event never fires and the automatic restart never
                // happens.
                myProcess.EnableRaisingEvents = true;

                //设置输出函数
                myProcess.OutputDataReceived += new DataReceivedEventHandler(myProcess_OutputDataReceived);
                myProcess.ErrorDataReceived += new DataReceivedEventHandler(myProcess_ErrorDataReceived);
                myProcess.Exited += new EventHandler(myProcess_Exited);

                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                myProcess.Start();
                // Asynchronous reads may begin only after Start; until then the output handlers
                // receive nothing.
                myProcess.BeginErrorReadLine();
                myProcess.BeginOutputReadLine();
            }
            catch (Exception e)
            {
                Log.BugInfo("开启进程\r\n" + e.ToString(), "", "");
                resultDesc = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置MYSQL进程的启动参数
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="Arguments"></param>
        /// <returns></returns>
        public void ROpenProcess(Process myProcess,string FilePath, string Arguments)
        {
            // Only configures the caller's Process; starting it and beginning the asynchronous
            // reads are left to the caller.
            try
            {
                // The exit handler compares running mysqld paths against this value, and only this
                // method assigns it.
                MysqlPath = FilePath;
                this.myProcess = myProcess;
                myProcess.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(FilePath);
                myProcess.StartInfo.FileName = FilePath;
                myProcess.StartInfo.Arguments = Arguments;

                //设置输出属性
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.RedirectStandardError = true;
                myProcess.StartInfo.RedirectStandardInput = true;
                myProcess.EnableRaisingEvents = true;

                //设置输出函数
                myProcess.OutputDataReceived += new DataReceivedEventHandler(myProcess_OutputDataReceived);
                myProcess.ErrorDataReceived += new DataReceivedEventHandler(myProcess_ErrorDataReceived);
                myProcess.Exited += new EventHandler(myProcess_Exited);

                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            }
            catch (Exception e)
            {
                Log.BugInfo("开启进程\r\n" + e.ToString(), "", "");
            }
        }

        /// <summary>
        /// Process used by the output handlers for its name and restarted by myProcess_Exited.
        /// </summary>
        Process myProcess = null;
        /// <summary>
        /// 进程被关闭后的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void myProcess_Exited(object sender, EventArgs e)
        {
            //如果客户端关闭失败的情况下不是客户端崩掉或者没有关闭
            bool IsExists = false;
            // Scans the "mysqld" processes once for one whose executable path equals MysqlPath.
            Process[] pp;
            Process tp;
            // Other mysqld processes running from a different path do not hold up the restart.
            pp = Process.GetProcessesByName("mysqld");
            foreach (Process var in pp)
            {
                //获得进程对象，以用来操作  
                tp = var;
                // Reading MainModule can throw for processes the client may not access; such
                // processes are skipped.
                try
                {
                    // Path comparison ignores case, so "C:\Db\bin\mysqld.exe" matches
                    // "c:\db\bin\MYSQLD.EXE".
                    if (tp.ProcessName.ToLower().Trim() == "mysqld" && string.Equals(tp.MainModule.FileName, MysqlPath, StringComparison.OrdinalIgnoreCase))
                    {
                        IsExists = true;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
            // Restart reuses the same Process and StartInfo; its handlers stay attached, so each
            // later exit triggers this check again.
            if (!IsExists)
            {
                //或者客户端进程不在重新启动
                myProcess.Start();
                myProcess.BeginErrorReadLine();
                myProcess.BeginOutputReadLine();
                Log.BugInfo("重新启动MYSQL进程！", "", "");
                //崩溃重启时调用专门的接口告诉后台
                ClExceptionRecord paramInfo = new ClExceptionRecord();
                // Chain, restaurant and device identifiers come from the shared BasicClass
                // settings so the record can be traced to this client.
                paramInfo.chainId = BasicClass.Instance().basicInfo.chainId;
                paramInfo.restId = BasicClass.Instance().basicInfo.restId;
                paramInfo.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                paramInfo.clientType = "1";
                paramInfo.exceptionContent = "重新启动MYSQL进程";

                paramInfo.exceptionType = 1.ToString();
                paramInfo.softVersion = "5.0.3";

                // Local time, formatted to seconds, for example "2000-01-31 13:05:09".
                paramInfo.uploadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string sParam = GetLanvetro8Link.createJsonParams(paramInfo);
                string cloudUrl = string.Format("{0}{1}", BasicClass.Instance().cloudUrlPrefix, Lanvetro8Config.recordRestExceptionInfo);
                string returnStr = "";
                // The reply placed in returnStr is not examined, so a failed upload does not
                // affect the restart.
                SendDataToCloud.SendPostDataToCloud(cloudUrl, sParam, ref returnStr, true, 20);
            }
        }

        /// <summary>
        /// 当进程你外有收到数据是的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Null Data marks the end of the redirected stream and is not logged.
            if (e.Data != null)
            {
                Log.BugInfo(myProcess.ProcessName, e.Data.ToString(), "");
            }
        }

        /// <summary>
        /// 当进程内部有收到数据是的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
                if (e.Data != null)
                {
                    Log.BugInfo(myProcess.ProcessName, e.Data.ToString(), "");
                    // A stderr line such as "Version: 'x'  socket: ''  port: 3306  MySQL Community
                    // Server" passes all three checks; IndexOf > 0 also rejects either text at
                    // position 0.
                    if (e.Data.ToString().StartsWith("Version:") && e.Data.ToString().IndexOf("port:") > 0 && e.Data.ToString().IndexOf("MySQL") > 0)
                    {
                        // Nothing shown sets the flag back to false, so it stays true after an
                        // exit and restart.
                        IsStartMysql = true;
                    }
                }
        }

        private string MysqlPath = "";
    }
}
