/*
 * Shows a borderless start-up screen and, on a background thread, brings the point-of-sale client
 * to a usable state. It finds or starts the local mysqld, loads the stored restaurant record,
 * fetches service URLs (falling back to a cached file), binds the device or seeds trial data, runs
 * database upgrade scripts, and then checks the binding with head office. Each step reports
 * through SetInfo, which also advances the progress bar; a failure start-up can't get past shows a
 * message and calls Program.CloseProgam. Every dialog the worker shows is shown modally on the
 * form's own thread through ShowDialogOnUI, so the worker blocks until that dialog closes. The
 * BasicClass singleton carries the shared results (restaurant record, URLs, login info, transfer
 * status) to later screens, and OpenPageMethod ends a successful run by setting this form's
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MyCommon;
using MyModel;
using MyBLL;
using Newtonsoft.Json;

namespace PelroRen
{
    public class frmStartPage : Form
    {
        /// <summary>
        /// Signature SetInfo uses to call itself again on the form's thread when it is called from
        /// the worker.
        /// </summary>
        private delegate void SetInfoCallBack(string msgInfo);

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbErrorInfo;
        private MyControl.CanyinTopControl canyinTopControl1;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;
    
        /// <summary>
        /// Holds the last error text; it is passed by ref to StartMysql's OpenProcess and shown
        /// when that call fails, and other failing steps write their message here before showing
        /// it.
        /// </summary>
        public string resultDesc = "";
        /// <summary>
        /// Last parsed head-office response: the URL step in InitInfo fills it first,
        /// CheckBindingStatus overwrites it with the binding reply, and a rebind replaces it with
        /// the bind form's copy.
        /// </summary>
        public ApiJson apiJson = new ApiJson();
        public string macAddress = "";

        /// <summary>
        /// Worker thread that runs InitInfo; it is started from the Load handler.
        /// </summary>
        Thread thStartPage = null;

        /// <summary>
        /// Relative to the installation root until InitInfo prefixes it with that root; from then
        /// on it is the absolute mysqld path, used both to match running processes and to start a
        /// new one.
        /// </summary>
        string MysqlPath = Path.Combine("mysql", "bin", "mysqld.exe");//默认路径可变
        /// <summary>
        /// Replaced in InitInfo by the parent of the startup directory, including the trailing
        /// separator.
        /// </summary>
        string ProcessNamePath = @"C:\Program Files\tormetec\";
        /// <summary>
        /// Process started by OpenProcess; its Exited handler calls Start again on this same
        /// object.
        /// </summary>
        Process myProcess = null;
        /// <summary>
        /// Raised by myProcess_ErrorDataReceived; InitInfo polls StartMysql.Instance().IsStartMysql
        /// rather than this field.
        /// </summary>
        bool IsStartMysql = false;

        public frmStartPage()
        {
            InitializeComponent();
            // This is a static switch: it turns off the WinForms cross-thread access check for
            // every control in the process, not only for this form.
            CheckForIllegalCrossThreadCalls = false;
            this.Icon = Program.setIcon;
            this.Text = "连锁门店系统";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            // Keep this in step with the "5.0.3" literals used in the URL query, the upgrade
            // comparison, the update record and the binding check.
            lbVersion.Text = "版本:V5.0.3";
            this.canyinTopControl1.HideBtnClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 1024x768 borderless window. KeyPreview lets the form's KeyDown handler
        /// see keys before child controls, which is what allows Alt+F4 to be swallowed, and Load
        /// starts the start-up worker.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbErrorInfo = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.canyinTopControl1 = new MyControl.CanyinTopControl();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.progressBar1.Location = new System.Drawing.Point(50, 631);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(924, 23);
            this.progressBar1.TabIndex = 31;
            // 
            // lbErrorInfo
            // 
            this.lbErrorInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbErrorInfo.ForeColor = System.Drawing.Color.Red;
            this.lbErrorInfo.Location = new System.Drawing.Point(56, 657);
            this.lbErrorInfo.Name = "lbErrorInfo";
            this.lbErrorInfo.Size = new System.Drawing.Size(910, 25);
            this.lbErrorInfo.TabIndex = 32;
            this.lbErrorInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVersion
            // 
            this.lbVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbVersion.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbVersion.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbVersion.Location = new System.Drawing.Point(886, 739);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(126, 23);
            this.lbVersion.TabIndex = 34;
            this.lbVersion.Text = "版本";
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label1.Location = new System.Drawing.Point(50, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(924, 50);
            this.label1.TabIndex = 35;
            this.label1.Text = "轻餐邦连锁门店系统，";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(249, 125, 4);
            this.label2.Location = new System.Drawing.Point(50, 345);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(924, 50);
            this.label2.TabIndex = 36;
            this.label2.Text = "让点餐更轻松自如！";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // canyinTopControl1
            // 
            this.canyinTopControl1.Location = new System.Drawing.Point(0, 0);
            this.canyinTopControl1.Name = "canyinTopControl1";
            this.canyinTopControl1.Size = new System.Drawing.Size(1024, 90);
            this.canyinTopControl1.TabIndex = 33;
            // 
            // frmStartPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.canyinTopControl1);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmStartPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStartPage_FormClosing);
            this.Load += new System.EventHandler(this.frmStartPage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmStartPage_KeyDown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 在启动页面的界面线程上创建并模态显示窗口（启动流程在后台线程中运行）
        /// </summary>
        private DialogResult ShowDialogOnUI(Func<Form> createForm)
        {
            // Assigned inside the delegate; Invoke waits for the delegate to finish, so the value
            // is set before it is returned.
            DialogResult result = DialogResult.None;
            // Both createForm and ShowDialog run on the form's thread with this form as owner, so
            // forms built inside the lambda are created there, and the calling worker waits until
            // the dialog closes.
            this.Invoke(new MethodInvoker(delegate { result = createForm().ShowDialog(this); }));
            return result;
        }

        public void SetInfo(string msgInfo)
        {
            // Called from the start-up worker: the controls are updated on their own thread.
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the worker resumes only after the label and bar have
                // been updated.
                this.Invoke(new SetInfoCallBack(SetInfo), msgInfo);
                return;
            }
            lbErrorInfo.Text = msgInfo;
            // The bar moves 5 per call and wraps: at 95 the next call gives 100; at 100 the sum
            // 105 exceeds 100, so the value resets to 0 and then becomes 5.
            if (this.progressBar1.Value + 5 > 100)
            {
                this.progressBar1.Value = 0;
            }
            this.progressBar1.Value = this.progressBar1.Value + 5;
        }

        public void InitInfo()
        {
            CmRest cmRest = null;
            SetInfo("1.获取网卡信息......");
            // An empty result is only logged here; together with chainId it later decides between
            // ending start-up, offline login and the online checks.
            string macAddress = HardInfoClass.GetMacByNetworkInterface();
            if (string.IsNullOrEmpty(macAddress))
            {
                Log.BugInfo(string.Format("当前收银机的网卡故障,检测不到网卡!"), "","");
            }
            SetInfo("2.数据库开启中......");
            // The parent of the startup directory. For example, a startup path of C:\App\bin gives
            // C:\App\, and MysqlPath becomes C:\App\mysql\bin\mysqld.exe.
            ProcessNamePath = Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            MysqlPath = ProcessNamePath + MysqlPath;
            bool isHasStart = false;
            // A server counts as already running only if its executable path matches MysqlPath,
            // ignoring case; a mysqld from another location is ignored.
            Process[] allProcessInfo = Process.GetProcessesByName("mysqld");
            foreach (Process myProcessInfo in allProcessInfo)
            {
                string modulePath = "";
                try
                {
                    modulePath = myProcessInfo.MainModule.FileName;
                }
                catch (Exception)
                {
                    // Reading MainModule can throw for processes this one may not inspect; such
                    // processes are skipped rather than ending the scan.
                    continue;
                }
                if (myProcessInfo.ProcessName.ToLower().Trim() == "mysqld" && string.Equals(modulePath, MysqlPath, StringComparison.OrdinalIgnoreCase))
                {
                    // Hands the running process to StartMysql so no second server is launched.
                    StartMysql.Instance().ROpenProcess(myProcessInfo, MysqlPath, "--console");
                    isHasStart = true;
                    break;
                }
            }
            if (!isHasStart)
            {
                // When launching fails, resultDesc holds the reason that is shown before the
                // program closes.
                if (!StartMysql.Instance().OpenProcess(MysqlPath, "--console", ref resultDesc))
                {
                    BasicClass.Instance().MsgBox(resultDesc);
                    Program.CloseProgam();
                    return;
                }

                // Polls once a second for at most 120 seconds, stopping early as soon as
                // StartMysql reports the server is up.
                for (int i = 1; i <= 120; i++)
                {
                    Thread.Sleep(1000);
                    if (StartMysql.Instance().IsStartMysql)
                    {
                        break;
                    }
                }

                // Still not up after the wait: start-up ends, since every later step needs the
                // database.
                if (!StartMysql.Instance().IsStartMysql)
                {
                    BasicClass.Instance().MsgBox("数据库开启失败!，请联系维修人员！");
                    Program.CloseProgam();
                    return;
                }
            }

            SetInfo("3.获取本收银机餐厅信息......");
            try
            {
                // Both an exception and a null record end start-up; only the exception is logged
                // with details.
                cmRest = new CmRest_BLL().GetRestList();
            }
            catch (Exception ex)
            {
                resultDesc = "获取餐厅信息失败:\r\n" + ex.Message;
                Log.BugInfo("获取餐厅信息失败！", ex.ToString(),"");
                BasicClass.Instance().MsgBox(resultDesc);
                Program.CloseProgam();
                return;
            }
            if (null == cmRest)
            {
                BasicClass.Instance().MsgBox("获取餐厅信息失败！");
                Program.CloseProgam();
                return;
            }
            BasicClass.Instance().cmRest = cmRest;
            string chainId = cmRest.chainId;
            string deviceNo = cmRest.deviceNo;
            string restId = cmRest.restId;

            // With no network adapter and no binding, the device can't be identified, so start-up
            // ends.
            if (string.IsNullOrEmpty(macAddress) && string.IsNullOrEmpty(chainId))
            {
                resultDesc = "当前收银机的网卡故障，请联系总部管理员！";
                BasicClass.Instance().MsgBox(resultDesc);
                Program.CloseProgam();
                return;
            }
            // The trial set-up below seeds the restaurant record with this same fixed value, so
            // finding it marks a trial installation.
            if ((cmRest.macAddress ?? "") == "0a2d5271-e614-11e7-bbab-54ee750129e5")
            {
                BasicClass.Instance().isTrialVesrion = true;
            }

            // Offline start: a bound, non-trial device with no readable adapter skips URLs,
            // upgrades and the binding check.
            if (string.IsNullOrEmpty(macAddress) && !string.IsNullOrEmpty(chainId) && !BasicClass.Instance().isTrialVesrion)
            {
                // The stored login-way setting is compared with the enum's numeric value as text.
                if (cmRest.lossConnectionRestLoginWay == ((int)EnumClass.LossConnectionRestLoginWay.HISTORY_LOGIN_ACCOUNT).ToString())
                {
                    FrmLogin frmLogin = null;
                    if (ShowDialogOnUI(() => frmLogin = new FrmLogin(true, cmRest.restName)) != DialogResult.OK)
                    {
                        Program.CloseProgam();
                        return;
                    }
                }
                else
                {
                    frmOffNet myfrmOffNet = null;
                    // frmOffNet must return OK, then frmMaintainAccount must also return OK; the
                    // name, login name and user id are then copied from cmRest into basicInfo.
                    if (ShowDialogOnUI(() => myfrmOffNet = new frmOffNet(cmRest.restName)) == DialogResult.OK)
                    {
                        frmMaintainAccount myfrmMaintainAccount = null;
                        if (ShowDialogOnUI(() => myfrmMaintainAccount = new frmMaintainAccount(cmRest)) != DialogResult.OK)
                        {
                            Program.CloseProgam();
                            return;
                        }
                        Log.BugInfo("数据库不为空、MAC地址为空时 备用账号登录","","");
                        BasicClass.Instance().basicInfo.name = cmRest.name;
                        BasicClass.Instance().basicInfo.loginUserName = cmRest.loginUserName;
                        BasicClass.Instance().basicInfo.userId = cmRest.userId;
                    }
                    else
                    {
                        Program.CloseProgam();
                        return;
                    }
                }
                // Passing true makes OpenPageMethod load the base data itself, since this path
                // skips the online data steps.
                OpenPageMethod(true);
                return;
            }

            SetInfo("4.获取接口URL......");
            InterfaceUrl interfaceUrl = new InterfaceUrl();
            string InterfaceSettingPath = Path.Combine(Application.StartupPath, "InterfaceSetting.dll");
            string urlResultDesc = "";
            string strData = "";
            // Without InterfaceSetting.dll no request is made, interfaceUrl stays empty, and the
            // cached config below is used instead.
            if (File.Exists(InterfaceSettingPath))
            {
                IniFile myIni = new IniFile(InterfaceSettingPath);
                string url = myIni.IniReadValue("InterfaceUrl", "GetInterfaceUrl");
                // For an ini value X the request goes to X + "/1?versionNum=5.0.3".
                url += "/1?versionNum=5.0.3";
                bool result = false;
                result = MyCommon.SendDataToCloud.SendGetDataToUrl(url, ref urlResultDesc, true, 15);

                if (!result)
                {
                    Log.BugInfo("获取总部下发的URL失败！\r\n", urlResultDesc,"");
                }
                else
                {
                    apiJson = new ApiJson();
                    try
                    {
                        apiJson = (ApiJson)JsonConvert.DeserializeObject(urlResultDesc, typeof(ApiJson));
                        // A non-200 code is only logged; parsing still goes on and dataMap is
                        // still read.
                        if ((apiJson.resultCode ?? "") != "200")
                        {
                            Log.BugInfo("获取总部下发的URL失败！! 错误码:" + apiJson.resultCode, apiJson.resultDesc,"");
                        }
                        if (apiJson.dataMap.Contains("interfaceUrl"))
                        {
                            // strData keeps the raw JSON so it can be written to the cache file
                            // below.
                            strData = Convert.ToString(apiJson.dataMap["interfaceUrl"]);
                            interfaceUrl = (InterfaceUrl)JsonConvert.DeserializeObject(strData, typeof(InterfaceUrl));
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.BugInfo("获取总部下发的URL失败！\r\n" + urlResultDesc + "\r\n", ex.ToString(), "");
                    }
                }
            }
            string InterfaceConfigPath = Path.Combine(Application.StartupPath, "InterfaceConfig.dll");
            try
            {
                // If any of these four URLs is empty, the cached InterfaceConfig.dll is read
                // instead; otherwise the fresh JSON overwrites that cache. waimaiApiUrl is not
                // part of this test.
                if (string.IsNullOrEmpty(interfaceUrl.cloudTransactionUrl) || string.IsNullOrEmpty(interfaceUrl.cloudUrlPrefix) || string.IsNullOrEmpty(interfaceUrl.restReportUrl) || string.IsNullOrEmpty(interfaceUrl.memberApiUrl))
                {
                    Log.BugInfo("获取总部下发的URL为空！\r\n", urlResultDesc, "");
                    // A missing cache file throws here; the catch only logs, so the URLs end up as
                    // empty strings below.
                    FileStream fs = new FileStream(InterfaceConfigPath, FileMode.Open);
                    StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                    strData = sr.ReadToEnd();
                    sr.Close();
                    fs.Close();
                    interfaceUrl = (InterfaceUrl)JsonConvert.DeserializeObject(strData, typeof(InterfaceUrl));
                }
                else
                {
                    FileStream fs2 = new FileStream(InterfaceConfigPath, FileMode.Create);
                    StreamWriter sw = new StreamWriter(fs2, Encoding.UTF8);
                    sw.Write(strData);
                    sw.Close();
                    fs2.Close();
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("获取总部下发的URL失败！", ex.ToString(), "");
            }
            // The ?? "" defaults keep every stored URL non-null even when neither source supplied
            // it.
            BasicClass.Instance().cloudTransactionUrl = (interfaceUrl.cloudTransactionUrl ?? "");
            BasicClass.Instance().cloudUrlPrefix = (interfaceUrl.cloudUrlPrefix ?? "");
            BasicClass.Instance().restReportUrl = (interfaceUrl.restReportUrl ?? "");
            BasicClass.Instance().memberApiUrl = (interfaceUrl.memberApiUrl ?? "");
            BasicClass.Instance().waimaiApiUrl = (interfaceUrl.waimaiApiUrl ?? "");
            BasicClass.Instance().SetSysTimeMethod();

            // An unbound device, or a trial one, goes through frmBindRest; cancelling that form
            // ends start-up.
            if (string.IsNullOrEmpty(chainId) || BasicClass.Instance().isTrialVesrion)
            {
                frmBindRest myfrmBindRest = null;
                if (ShowDialogOnUI(() => myfrmBindRest = new frmBindRest(macAddress, cmRest, "")) == DialogResult.OK)
                {
                    if (!BasicClass.Instance().isTrialVesrion)
                    {
                        // The bind form returns the newly bound record, which replaces the ids
                        // used for the upgrade and binding checks below.
                        cmRest = myfrmBindRest.cmRest;
                        BasicClass.Instance().cmRest = cmRest;
                        chainId = cmRest.chainId;
                        restId = cmRest.restId;
                        deviceNo = cmRest.deviceNo;
                    }
                    else
                    {
                        // Trial mode clears every head-office address, even those just loaded.
                        BasicClass.Instance().cloudTransactionUrl = "";//上传连锁总部接口地址
                        BasicClass.Instance().cloudUrlPrefix = "";//连锁总部接口前缀地址，带端口号
                        BasicClass.Instance().memberApiUrl = "";//会员地址
                        BasicClass.Instance().restReportUrl = "";//报表URL地址
                        BasicClass.Instance().waimaiApiUrl = "";//外卖地址
                        // Seeding runs only on the first trial start, while the record still has
                        // no chain; later trial starts skip to the log entry below.
                        if (string.IsNullOrEmpty(cmRest.chainId))
                        {
                            SetInfo("5:初始试用版本数据......");
                            cmRest.chainId = "1";
                            cmRest.restId = "1";
                            cmRest.deviceNo = "1";
                            cmRest.restName = "轻餐邦";
                            cmRest.sqlVersion = "5.0.3";
                            cmRest.macAddress = "0a2d5271-e614-11e7-bbab-54ee750129e5";
                            cmRest.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            cmRest.dataversion = "0";
                            cmRest.calType = "1";
                            cmRest.isShiftBySettlementTime = "1";
                            cmRest.lossConnectionRestLoginWay = "1";
                            //开始初始化门店和本地账号
                            //================================================
                            
                            bool inResult = CmRest_BLL.Instance().IsAddCmRest(cmRest);
                            // The trial record must be saved before the trial data is imported,
                            // otherwise start-up ends.
                            if (!inResult)
                            {
                                BasicClass.Instance().MsgBox("保存试用版餐厅信息失败！");
                                Program.CloseProgam();
                                return;
                            }
                            //================================================
                            //开始导入试用版本基础数据

                            //================================================
                            string ZipFilePath = Application.StartupPath.Substring(0, Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1) + Path.Combine("canyinBackup", "TrialData.zip");
                            // TrialData.zip is looked up under canyinBackup beside the
                            // installation root, the same parent directory used for mysqld.
                            if (!File.Exists(ZipFilePath))
                            {
                                BasicClass.Instance().MsgBox("试用版餐厅基础数据不存在！");
                                Program.CloseProgam();
                                return;
                            }
                            frmCloudData myfrmCloudData = null;
                            // frmCloudData imports the zip; its dialog result is not checked.
                            ShowDialogOnUI(() => myfrmCloudData = new frmCloudData(cmRest, ZipFilePath,0,"0"));

                        }
                        // Trial start always finishes here with OpenPageMethod(true), so the
                        // binding check is never reached.
                        BasicClass.Instance().Add_Sys_log(Convert.ToString(1), "试用账号登录成功！");
                        OpenPageMethod(true);
                        return;
                    }
                }
                else
                {
                    Program.CloseProgam();
                    return;
                }
            }

            string oldVersion = cmRest.sqlVersion;
            // Any stored version that differs from 5.0.3, older or newer, triggers the upgrade
            // pass.
            if ("5.0.3".CompareTo(oldVersion) != 0)
            {
                DataSet ds = new DataSet();
                // Sorting the full paths makes the scripts run in file-name order.
                string[] dirs = Directory.GetFiles(Path.Combine(Application.StartupPath, "DBUpdate"), "*.xml");
                Array.Sort(dirs);
                List<string> sqlList = new List<string>();

                SetInfo("数据库升级中请不要关闭软件...............");
                // Business data is cleared before any script runs, and this happens even when no
                // script turns out to apply.
                CmRest_BLL.Instance().ClearBusinessData();
                bool updateStatus = true;
                int userCount = 0;
                foreach (string dir in dirs)
                {
                    // The version is the file name after its first seven characters; it is
                    // compared as text with the stored version, and only scripts that sort after
                    // it are run.
                    string Version = System.IO.Path.GetFileNameWithoutExtension(dir).Substring(7);
                    if (Version.CompareTo(oldVersion) <= 0)
                    {
                        continue;
                    }
                    ds = new DataSet();
                    ds.ReadXml(dir);
                    // Each script's "line" table holds one SQL statement per row in its first
                    // column; empty rows are skipped.
                    if (ds.Tables.Contains("line"))
                    {
                        int RowIndex = 1;
                        foreach (System.Data.DataRow dr in ds.Tables["line"].Rows)
                        {
                            if (dr[0].ToString() == "")
                            {
                                continue;
                            }
                            userCount++;
                            SetInfo("数据库升级中请不要关闭软件,正在处理第" + userCount + "条数据...............");
                            // A result of -1 stops this file and every later file; statements that
                            // already ran are not undone here.
                            if (CmRest_BLL.Instance().ExecuteSql(dr[0].ToString()) == -1)
                            {
                                updateStatus = false;
                                break;
                            }
                            RowIndex++;
                        }
                    }
                    if (!updateStatus)
                    {
                        break;
                    }
                }
                if (!updateStatus)
                {
                    resultDesc = "数据库升级失败！";
                    BasicClass.Instance().MsgBox(resultDesc);
                    Program.CloseProgam();
                    return;
                }

                else
                {
                    // Read again so cmRest reflects the database after the scripts have run.
                    cmRest = new CmRest_BLL().GetRestList();
                    BasicClass.Instance().cmRest = cmRest;
                    //添加 norralin_update_record 
                    //===========================================================
                    NorralinUpdateRecord norralinUpdateRecord = new NorralinUpdateRecord();
                    // Records the move from the old version to 5.0.3 for this chain, restaurant
                    // and device, created and updated by user "1".
                    norralinUpdateRecord.updateId = Lanvetro8Config.GetGuid();
                    norralinUpdateRecord.chainId = cmRest.chainId;
                    norralinUpdateRecord.restId = cmRest.restId;
                    norralinUpdateRecord.createBy = "1";
                    norralinUpdateRecord.updateBy = "1";
                    norralinUpdateRecord.createTime = BasicClass.Instance().GetCurrentDateTime();
                    norralinUpdateRecord.updateTime = norralinUpdateRecord.createTime;
                    norralinUpdateRecord.version = 0;
                    norralinUpdateRecord.deleteFlag = 0;

                    norralinUpdateRecord.currentVersion = oldVersion;
                    norralinUpdateRecord.latestVersion = "5.0.3";
                    norralinUpdateRecord.deviceNo = cmRest.deviceNo;
                    NorralinUpdateRecord_BLL.Instance().Add(norralinUpdateRecord);
                    //===========================================================

                    BasicClass.Instance().cmRest = cmRest;

                    // manualTransferStatus is 2 while an upload is in progress and is set back to
                    // 1 afterwards; the same bracket is used before the update install and at the
                    // business-day upload.
                    BasicClass.Instance().manualTransferStatus = 2;
                    frmUpLoadData myfrmUpLoadData = new frmUpLoadData("norralin_update_record");
                    string updateLocalDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Only pending data up to now is uploaded, and this happens without showing
                    // the form.
                    if (myfrmUpLoadData.isHasUpLoadData(updateLocalDate))
                    {
                        myfrmUpLoadData.UpLoadData(updateLocalDate);
                    }
                    BasicClass.Instance().manualTransferStatus = 1;
                }
            }


            SetInfo("6.本地收银机与连锁总部信息验证中......");
            // A record with no data version reports "-1" to head office.
            if (string.IsNullOrEmpty(cmRest.dataversion))
            {
                cmRest.dataversion = "-1";
            }
            CheckBindingStatus(chainId, restId, deviceNo, macAddress, cmRest.dataversion, cmRest);
        }

        /// <summary>
        /// 检查收银机与连锁总部的绑定状态
        /// </summary>
        public void CheckBindingStatus(string chainId, string restId, string deviceNo, string macAddress, string dataVersion, CmRest cmRest)
        {
            // The template's slots {0}-{5} receive chain id, restaurant id, device number, MAC
            // address, data version and "5.0.3", in that order.
            string url = BasicClass.Instance().cloudUrlPrefix + Lanvetro8Config.checkbindingstatus;
            url = String.Format(url, chainId, restId, deviceNo, macAddress, dataVersion, "5.0.3");
            bool result = false;
            string resultDesc = "";
            result = MyCommon.SendDataToCloud.SendGetDataToUrl(url, ref resultDesc, true, 30);
            // A reply that can't be parsed is treated like an unreachable server and leads to the
            // offline path.
            try
            {
                if (result)
                {
                    Log.BugInfo("检查绑定时返回消息！", resultDesc, "");
                    apiJson = (ApiJson)JsonConvert.DeserializeObject(resultDesc, typeof(ApiJson));
                }
            }
            catch (Exception ex)
            {
                Log.BugInfo("解析MAC验证返回信息失败！\r\n" + resultDesc, ex.ToString(), "");
                result = false;
            }
            //如果失败 进入断网状态
            if (!result)
            {
                // Same offline login choice as in InitInfo: either the history-account login, or
                // frmOffNet followed by frmMaintainAccount.
                if (cmRest.lossConnectionRestLoginWay == ((int)EnumClass.LossConnectionRestLoginWay.HISTORY_LOGIN_ACCOUNT).ToString())
                {
                    FrmLogin frmLogin = null;
                    if (ShowDialogOnUI(() => frmLogin = new FrmLogin(true, cmRest.restName)) != DialogResult.OK)
                    {
                        Program.CloseProgam();
                        return;
                    }
                }
                else
                {
                    frmOffNet myfrmOffNet = null;
                    if (ShowDialogOnUI(() => myfrmOffNet = new frmOffNet(cmRest.restName)) == DialogResult.OK)
                    {
                        frmMaintainAccount myfrmMaintainAccount = null;
                        if (ShowDialogOnUI(() => myfrmMaintainAccount = new frmMaintainAccount(cmRest)) != DialogResult.OK)
                        {
                            Program.CloseProgam();
                            return;
                        }
                        BasicClass.Instance().basicInfo.name = cmRest.name;
                        BasicClass.Instance().basicInfo.loginUserName = cmRest.loginUserName;
                        BasicClass.Instance().basicInfo.userId = cmRest.userId;
                    }
                    else
                    {
                        Program.CloseProgam();
                        return;
                    }
                }
                OpenPageMethod(true);
                return;
            }
            // Only code 200 continues to updates, data download and login; 450 and any other code
            // are handled in the else branch.
            if ((apiJson.resultCode ?? "") == "200")
            {
                string createTime = cmRest.createTime ?? "";
                if (createTime == "")
                {
                    // An empty creation time is replaced by this sentinel, which also switches off
                    // the business-day check below.
                    createTime = "1970-01-02 00:00:00";
                }


                SetInfo("7.判断是否有升级信息判断是否有升级信息......");
                if (apiJson.dataMap != null)
                {
                    if (apiJson.dataMap.ContainsKey("versionNo") && apiJson.dataMap.ContainsKey("versionSeq"))
                    {
                        string updatePack = Path.Combine(Application.StartupPath, "updatePack");
                        if (!Directory.Exists(updatePack))
                        {
                            Directory.CreateDirectory(updatePack);
                        }
                        VersionInfo versionInfo = new VersionInfo();
                        versionInfo.versionNo = Convert.ToString(apiJson.dataMap["versionNo"]);
                        int versionSeq = 0;
                        int.TryParse(Convert.ToString(apiJson.dataMap["versionSeq"]), out versionSeq);
                        versionInfo.versionSeq = versionSeq;
                        // An update is considered only when a version number is present and the
                        // sequence is above 55.
                        if (!string.IsNullOrEmpty(versionInfo.versionNo) && versionSeq > 0 && versionSeq > 55)
                        {
                            versionInfo.versionUrl = Convert.ToString(apiJson.dataMap["versionUrl"]);
                            versionInfo.versionSize = long.Parse(Convert.ToString(apiJson.dataMap["versionSize"]));
                            // The local file name is the text after the last "/", so a URL ending
                            // in /pack/v.zip is saved as updatePack\v.zip.
                            string FileName = versionInfo.versionUrl.Substring(versionInfo.versionUrl.LastIndexOf("/") + 1);

                            string FilePath = Path.Combine(updatePack, FileName);
                            // Only .zip packages are handled; any other file name is ignored
                            // without downloading.
                            if (FilePath.EndsWith(".zip"))
                            {
                                if (File.Exists(FilePath))
                                {
                                    FileInfo myfileInfo = new FileInfo(FilePath);
                                    // An exact size match is taken as a complete download;
                                    // anything else is fetched again below.
                                    if (myfileInfo.Length == versionInfo.versionSize)
                                    {
                                        if (File.Exists(Path.Combine(Application.StartupPath, "MyUpdate.exe")))
                                        {
                                            bool isUpDateSettlementData = false;
                                            SetInfo("7-1:升级前上传营业数据中......");
                                            BasicClass.Instance().cmRest = cmRest;
                                            BasicClass.Instance().manualTransferStatus = 2;
                                            frmUpLoadData myfrmUpLoadData = new frmUpLoadData("");
                                            string updateLocalDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            if (myfrmUpLoadData.isHasUpLoadData(updateLocalDate))
                                            {
                                                // The upload form was built on the worker and is
                                                // only shown on the form's thread; the install goes
                                                // ahead only if that dialog returns OK.
                                                if (ShowDialogOnUI(() => myfrmUpLoadData) == DialogResult.OK)
                                                {
                                                    isUpDateSettlementData = true;
                                                }
                                            }
                                            else
                                            {
                                                isUpDateSettlementData = true;
                                            }
                                            BasicClass.Instance().manualTransferStatus = 1;
                                            if (isUpDateSettlementData)
                                            {
                                                Process myProcess = new Process();
                                                myProcess.StartInfo.UseShellExecute = true;
                                                // All three values are packed into one quoted
                                                // argument, separated by the character with code 3;
                                                // for path P, number N and sequence 60 it reads
                                                // "P␃N␃60".
                                                myProcess.StartInfo.Arguments = "\"" + FilePath + "" + (char)3 + "" + versionInfo.versionNo + "" + (char)3 + "" + versionInfo.versionSeq + "\"";
                                                myProcess.StartInfo.FileName = Path.Combine(Application.StartupPath, "MyUpdate.exe");
                                                myProcess.Start();
                                                // Returns without login or OpenPageMethod once the
                                                // updater process has been started.
                                                return;
                                            }
                                        }
                                    }
                                }
                                // Reached when the package is missing, has the wrong size,
                                // MyUpdate.exe is missing or the upload was not confirmed; the
                                // download runs in the background and start-up does not wait for
                                // it.
                                Thread thread = new Thread(new ParameterizedThreadStart(DownLondUpdatePack));
                                thread.IsBackground = true;
                                thread.Start(versionInfo);
                            }
                        }
                    }
                }

                // Only a record with a real creation time is checked against the business day.
                if ((createTime != "1970-01-02 00:00:00") && (createTime != ""))
                {
                    //需要判断自己属于哪个营业日
                    BasicClass.Instance().isCrossDay = cmRest.isCrossDay;
                    BasicClass.Instance().settlementTime = cmRest.settlementTime;
                    string lastSettlementDate = "", currentSettlementDate = "", nextSettlementDate = "";
                    BasicClass.Instance().GetSettlement(ref lastSettlementDate, ref currentSettlementDate, ref nextSettlementDate);
                    // Data is uploaded when the creation time falls outside the current business
                    // day, meaning it is before currentSettlementDate or at or after
                    // nextSettlementDate.
                    TimeSpan ts = Convert.ToDateTime(createTime) - Convert.ToDateTime(currentSettlementDate);
                    TimeSpan ts2 = Convert.ToDateTime(createTime) - Convert.ToDateTime(nextSettlementDate);
                    if (!(ts.TotalSeconds >= 0 && ts2.TotalSeconds < 0))
                    {
                        SetInfo("8:上传营业数据中......");
                        BasicClass.Instance().cmRest = cmRest;
                        BasicClass.Instance().manualTransferStatus = 2;
                        frmUpLoadData myfrmUpLoadData = new frmUpLoadData("");
                        string updateLocalDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (myfrmUpLoadData.isHasUpLoadData(updateLocalDate))
                        {
                            // The upload dialog's result is ignored here; start-up continues
                            // either way.
                            ShowDialogOnUI(() => myfrmUpLoadData);
                        }
                        BasicClass.Instance().manualTransferStatus = 1;
                    }
                }

                // dataStatus 200 means new data must be downloaded before the base data is loaded;
                // 201 and 202 only load the base data.
                if (apiJson.dataStatus == "200")
                {
                    SetInfo("9:下载最新营销活动数据......");
                    frmCloudData myfrmCloudData = null;
                    ShowDialogOnUI(() => myfrmCloudData = new frmCloudData(cmRest, apiJson.dataUrl, apiJson.length, apiJson.dataVersion));
                    SetInfo("10:初始基础数据......");
                    BasicClass.Instance().InitInfo();
                }
                else if (apiJson.dataStatus == "201" || apiJson.dataStatus == "202")
                {
                    SetInfo("10:初始基础数据......");
                    BasicClass.Instance().InitInfo();
                }
                else if (apiJson.dataStatus == "410")
                {
                    // Status 410 ends start-up and asks the user to restart later.
                    SetInfo("8:数据正在打包中，请1分钟后重新启软件！.");
                    BasicClass.Instance().MsgBox("数据正在打包中，请1分钟后重新启软件！");
                    Program.CloseProgam();
                    return;
                }
                else
                {
                    BasicClass.Instance().MsgBox(apiJson.dataStatusDesc);
                    Program.CloseProgam();
                    return;
                }

                FrmLogin frmUserLogin = null;
                // Normal online login; passing false differs from the offline login used above.
                if (ShowDialogOnUI(() => frmUserLogin = new FrmLogin(false, BasicClass.Instance().basicInfo.restName)) != DialogResult.OK)
                {
                    Program.CloseProgam();
                    return;
                }
                OpenPageMethod(false);
            }
            else
            {
                // Code 450 shows the closed-shop screen and always ends start-up.
                if ((apiJson.resultCode ?? "") == "450")
                {
                    FrmClosedShop myFrmClosedShop = null;
                    ShowDialogOnUI(() => myFrmClosedShop = new FrmClosedShop(cmRest.restName));
                    Program.CloseProgam();
                    return;
                }
                else
                {
                    Log.BugInfo("检查绑定(" + chainId + "," + restId + "," + deviceNo + "," + macAddress + ")时失败！\r\n", "错误码:" + apiJson.resultCode + "  " + apiJson.resultDesc,"");
                    SetInfo("11:验证未通过重新验证......");
                    frmBindRest myfrmBindRest = null;
                    if (ShowDialogOnUI(() => myfrmBindRest = new frmBindRest(macAddress, cmRest, apiJson.resultDesc)) == DialogResult.OK)
                    {
                        cmRest = myfrmBindRest.cmRest;
                        BasicClass.Instance().cmRest = cmRest;
                        apiJson = myfrmBindRest.apiJson;
                        // After a successful rebind the whole check runs again with the new ids,
                        // repeating until a reply is accepted, refused with 450, or the user
                        // cancels.
                        CheckBindingStatus(cmRest.chainId, cmRest.restId, cmRest.deviceNo, macAddress, cmRest.dataversion, cmRest);
                    }
                    else
                    {
                        Program.CloseProgam();
                        return;
                    }
                }
            }
        }

        public void OpenPageMethod(bool isInitInfo)
        {
            if (isInitInfo)
            {
                // Offline and trial paths pass true, because they skipped the base-data load done
                // after the binding check.
                SetInfo("12:初始基础数据......");
                BasicClass.Instance().InitInfo();
            }
            string nextSettlementDate = "", currentSettlementDate = "", lastSettlementDate = "";
            BasicClass.Instance().GetSettlement(ref lastSettlementDate, ref currentSettlementDate, ref nextSettlementDate);
            // When IsOpenOnline reports true for the current business day, frmOnLine must return
            // OK or the program closes.
            if (NorralinSpareCash_BLL.Instance().IsOpenOnline(currentSettlementDate, nextSettlementDate))
            {
                canyin_frontdesk.frmOnLine myfrmOnLine = null;
                if (ShowDialogOnUI(() => myfrmOnLine = new canyin_frontdesk.frmOnLine()) != DialogResult.OK)
                {
                    Program.CloseProgam();
                    return;
                }
            }

            SetInfo("13:初始点菜页面......");
            // Created on the main thread, which runs it (Application.Run in Program.Main).
            this.Invoke(new MethodInvoker(delegate { BasicClass.Instance().myFrmDish = new frmDish(); }));
            // The waimai prefix is joined to "bill/login" with no separator added, followed by the
            // chain, restaurant, device and user ids from basicInfo.
            BasicClass.Instance().onLineBillUrl = string.Format("{0}bill/login?chainId={1}&restId={2}&deviceNo={3}&userId={4}", BasicClass.Instance().waimaiApiUrl, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo, BasicClass.Instance().basicInfo.userId);
            // The online-bill form is created only when this setting is "1".
            if ((BasicClass.Instance().onLineBillSetting.setInformation ?? "") == "1")
            {
                this.Invoke(new MethodInvoker(delegate { BasicClass.Instance().myFrmOnLineBill = new GarbeFen.FrmOnLineBill(BasicClass.Instance().onLineBillUrl); }));
            }
            // Set on the form's own thread, so its modal loop sees the result (this runs on the start-up worker).
            this.Invoke(new MethodInvoker(delegate { this.DialogResult = DialogResult.OK; }));
        }

        /// <summary>
        /// 版本下载
        /// </summary>
        /// <param name="parmInfo"></param>
        private void DownLondUpdatePack(object parmInfo)
        {
            // Runs on a background thread started by CheckBindingStatus; the parameter must be a
            // VersionInfo carrying versionUrl.
            VersionInfo versionInfo = (VersionInfo)parmInfo;
            MyCommon.DownLoadFile myDownLoadFile = new MyCommon.DownLoadFile();
            // Uses the same file-name rule as the caller, so the file lands where the next start
            // looks for the package.
            string FileName = versionInfo.versionUrl.Substring(versionInfo.versionUrl.LastIndexOf("/") + 1);

            string updatePack = Path.Combine(Application.StartupPath, "updatePack");
            string FilePath = Path.Combine(updatePack, FileName);

            myDownLoadFile.downloadFileMethod(versionInfo.versionUrl, FilePath, true);
        }

        private void OpenProcess(string FilePath, string Arguments)
        {
            try
            {
                myProcess = new Process();
                // A missing executable ends the program; myProcess has already been created but is
                // never started.
                if (!File.Exists(FilePath))
                {
                    resultDesc = "数据库文件未找到,请用安装包进行修复！";
                    BasicClass.Instance().MsgBox(resultDesc);
                    Program.CloseProgam();
                    return;
                }
                myProcess.StartInfo.WorkingDirectory = Path.GetDirectoryName(FilePath);
                myProcess.StartInfo.FileName = FilePath;
                myProcess.StartInfo.Arguments = Arguments;
                // Redirecting the streams requires UseShellExecute to be false, which is set below
                // before Start.
                myProcess.StartInfo.RedirectStandardOutput = true;
                myProcess.StartInfo.RedirectStandardError = true;
                myProcess.StartInfo.RedirectStandardInput = true;

                // Without EnableRaisingEvents the Exited handler would never be called.
                myProcess.EnableRaisingEvents = true;
                myProcess.OutputDataReceived += new DataReceivedEventHandler(myProcess_OutputDataReceived);
                myProcess.ErrorDataReceived += new DataReceivedEventHandler(myProcess_ErrorDataReceived);
                myProcess.Exited += new EventHandler(myProcess_Exited);

                myProcess.StartInfo.UseShellExecute = false;
                myProcess.StartInfo.CreateNoWindow = true;
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myProcess.Start();
                // Asynchronous reading may begin only after Start; each line then arrives in the
                // two DataReceived handlers.
                myProcess.BeginErrorReadLine();
                myProcess.BeginOutputReadLine();
            }
            catch (Exception ex)
            {
                Log.BugInfo(@"开启进程" + (char)13 + "" + (char)10 + "" + ex.ToString(), "","");
            }
        }

        void myProcess_Exited(object sender, EventArgs e)
        {
            // Restarts the exited process with its unchanged StartInfo, so the server is
            // relaunched each time it stops.
            myProcess.Start();
        }

        void myProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            Process myProcess = (Process)sender;
            if (e.Data != null)
            {
                // Each stdout line is logged under the process name; a null Data marks the end of
                // the stream and is skipped.
                Log.BugInfo(myProcess.ProcessName, e.Data.ToString(),"");
            }
        }

        void myProcess_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            Process myProcess = (Process)sender;
            if (e.Data != null)
            {
                Log.BugInfo(myProcess.ProcessName, e.Data.ToString(),"");
                // Ready only when a stderr line starts with "Version:" and also contains "port:"
                // and "MySQL" after its first character.
                Boolean bo = e.Data.StartsWith("Version:") && e.Data.IndexOf("port:") > 0 && e.Data.IndexOf("MySQL") > 0;

                if (bo)
                {
                    IsStartMysql = true;
                }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Closes the form if it becomes visible or hidden before its window handle exists.
            if (!IsHandleCreated)
                Close();
        }

        private void frmStartPage_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmStartPage_Load(object sender, EventArgs e)
        {
            // Running InitInfo off the UI thread keeps the screen responsive; as a background
            // thread it won't keep the process alive once the main thread ends.
            thStartPage = new System.Threading.Thread(new System.Threading.ThreadStart(InitInfo));
            thStartPage.IsBackground = true;
            thStartPage.Start(); 
        }

        private void frmStartPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt)//ALT+F4组合键
            {
                e.Handled = true;//按键被处理，屏蔽关闭
            }
        }
    }
}
