/*
 * Downloads a zipped data package from a cloud URL, or in trial mode takes the given path
 * directly, then unpacks it with UnZip.exe and rebuilds local tables from the XML files it
 * contains. The constructor picks the mode and starts a worker thread once the form is shown. For
 * a download, the helper's state text box raises downLoadState_TextChanged, which hands the
 * finished file to explainData on the UI thread. explainData turns each XML file into SQL through
 * GetSqlList, runs the whole list with one ExecuteSqlTran call, reports the new version to the
 * cloud, and then clears the canyinBackup folder, which every failure path also clears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyModel;

namespace PelroRen
{
    public partial class frmCloudData : Form
    {
        /// <summary>
        /// Maps a table name (the XML file name without ".xml") to the text shown in rtbProcessInfo
        /// during import. When a transaction fails, it is also used to find a table name in the
        /// error text. Hashtable.Add throws on a repeated key, so each name may be added only once.
        /// </summary>
        Hashtable hsTableDesc = new Hashtable();
        CmRest cmRest = null;
        private string downDataUrl = "";
        /// <summary>
        /// Expected package size in bytes. It is passed to the download helper together with the
        /// progress bar and the schedule label.
        /// </summary>
        private long fileLength = 0;      
        /// <summary>
        /// Written into cm_rest.data_version in the same SQL list as the table data, and sent in
        /// the success URL after that list succeeds.
        /// </summary>
        private string dataVersion = "";
        /// <summary>
        /// Runs DownDataFromCloud or WriteDataToDataBase. It is a background thread, so it does not
        /// keep the process alive, and frmCloudData_FormClosing aborts it.
        /// </summary>
        Thread th1 = null;
        private string downDataFailInfo = "";
        /// <summary>
        /// Set by DownDataFromCloud before the download starts, and read later by
        /// downLoadState_TextChanged when it calls explainData.
        /// </summary>
        private string downfilePath = "";
        DownLoadFile downLoadFile = new DownLoadFile();
        /// <summary>
        /// Passed by ref to downloadFileMethod so the form can close whatever stream the helper
        /// leaves in it when the window closes.
        /// </summary>
        FileStream FStream = null; 

        /// <summary>
        /// cmRest supplies the restaurant name shown on screen and the chain, restaurant and device
        /// ids used to filter rows and build the success URL.
        /// </summary>
        public frmCloudData(CmRest cmRest, string downDataUrl, long fileLength, string dataVersion)
        {
            InitializeComponent();
            this.Icon = Program.setIcon;
            this.Text = "连锁门店系统";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            // Turns off the cross-thread check for every form, so a worker thread that touches a
            // control does not throw InvalidOperationException.
            Form.CheckForIllegalCrossThreadCalls = false;
            this.canyinTopControl1.HideBtnClose();
            this.fileLength = fileLength;
            this.downDataUrl = downDataUrl;
            this.dataVersion = dataVersion;
            this.hsTableDesc.Add("cm_rest", "本店信息");
            this.hsTableDesc.Add("cm_activity_dish_new", "营销活动-产品");
            this.hsTableDesc.Add("cm_marketing_activity_new", "营销活动");
            this.hsTableDesc.Add("cm_cash_discount", "折扣信息");
            this.hsTableDesc.Add("cm_dish_assist", "键位信息-辅助单位");
            this.hsTableDesc.Add("cm_dish_key", "键位信息");
            this.hsTableDesc.Add("cm_dish_remark", "产品备注信息");
            this.hsTableDesc.Add("cm_dish_category","键位信息-产品分组");
            this.hsTableDesc.Add("cm_payment_type", "收银方式");
            this.hsTableDesc.Add("cm_rest_dish_group", "产品分类");
            this.hsTableDesc.Add("cm_spe_op_reason", "特殊操作");
            this.hsTableDesc.Add("cm_voucher_type", "代金券");
            this.hsTableDesc.Add("cm_integral_rule", "积分规则");
            this.hsTableDesc.Add("cm_member_card_class", "会员卡类型");
            this.hsTableDesc.Add("cm_set_replace_dish", "套餐替换菜品");
            this.hsTableDesc.Add("cm_store_rule", "积分规则");
            this.hsTableDesc.Add("cm_set_dish", "套餐信息");
            this.hsTableDesc.Add("cm_rest_second_screen_pic", "门店第二屏图片");
            this.hsTableDesc.Add("norralin_printer_setting", "打印配置");
            this.hsTableDesc.Add("norralin_scale_setting", "电子称配置");
            this.hsTableDesc.Add("norralin_call_no_setting", "叫号规则设置");
            this.hsTableDesc.Add("cm_sr_coupon_relation", "储值规则关联优惠券");
            this.hsTableDesc.Add("norralin_print_template", "打印模板");
            this.hsTableDesc.Add("norralin_print_template_setting", "打印模板设置");
            this.hsTableDesc.Add("cm_individual_dish_remark", "单独菜品备注");
            this.hsTableDesc.Add("norralin_printing_production_line", "打印生产线");
            this.hsTableDesc.Add("cm_dish_remark_class", "菜品备注分类");
           
            this.cmRest = cmRest;
            // In trial mode nothing is downloaded: downDataUrl is treated as a local package path
            // and goes straight to import through WriteDataToDataBase.
            if (BasicClass.Instance().isTrialVesrion)
            {
                this.progressBar1.Visible = false;
                this.lbSchedule.Visible = false;
                this.lbState.Visible = false;
                this.lbInfo1.Text = "正在更新数据.....";
                this.lbInfo2.Text = cmRest.restName;
                this.lbInfo3.Text = "更新如下数据到本地";
                this.rtbProcessInfo.Visible = true;
                // The thread receives downDataUrl as its start argument, which WriteDataToDataBase
                // then uses as the zip file path.
                th1 = new Thread(new ParameterizedThreadStart(WriteDataToDataBase));
                th1.IsBackground = true;
                // Started once the dialog is shown: a fast import would otherwise set DialogResult
                // before ShowDialog, which then waits forever.
                this.Shown += delegate { th1.Start(downDataUrl); };
            }
            else
            {
                // Download mode shows the progress bar and labels first. downLoadState_TextChanged
                // hides them when the import view replaces them.
                this.lbInfo1.Text = "下载(" + cmRest.restName + ")数据包";
                this.lbInfo2.Text = "正在下载总部数据包，请等候.......";
                this.lbInfo3.Text = "下载产品键位息，各种营销活动等信息";
                this.lbState.Text = "正在下载，请稍后.....";
                this.progressBar1.Value = 0;
                th1 = new Thread(new ThreadStart(DownDataFromCloud));
                th1.IsBackground = true;
                this.Shown += delegate { th1.Start(); };
            }
        }

        /// <summary>
        /// Invoke blocks this worker thread until explainData has finished on the UI thread.
        /// `filePath + ""` turns the object argument into a string, and a null argument becomes an
        /// empty string.
        /// </summary>
        private void WriteDataToDataBase(Object filePath)
        {
            // The import fills the dialog's controls, so it runs on the dialog's thread.
            this.Invoke(new MethodInvoker(delegate { explainData(filePath + ""); }));
        }

        /// <summary>
        /// The event handler is attached before downloadFileMethod starts, so no state change
        /// raised by the helper is missed. Any exception in this setup or download is logged, the
        /// backup folder is cleared, an error dialog is shown and the form is closed.
        /// </summary>
        private void DownDataFromCloud()
        {
            try
            {
                // Keeps the text after the last '/', so a URL ending in /pkg.zip gives the file
                // name "pkg.zip".
                string filename = downDataUrl.Substring(downDataUrl.LastIndexOf("/") + 1);
                // Goes up one level from the startup folder: a startup path of D:\pos\bin gives
                // D:\pos\canyinBackup. The same expression is used everywhere DelPath is called.
                string p = (Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1))) + "canyinBackup";
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                    GC.Collect();
                }
                downfilePath = Path.Combine(p, filename);
                downLoadFile.downLoadState.TextChanged += new EventHandler(downLoadState_TextChanged);
                // Arguments are the source URL, the target file, the label and progress bar for
                // feedback, and the expected length. FStream is passed by ref so this form can
                // close the stream later.
                downLoadFile.downloadFileMethod(downDataUrl, downfilePath, this.lbSchedule, this.progressBar1, fileLength, false, true, ref FStream);                
            }
            catch (Exception ex)
            {
                Log.BugInfo("数据下载或数据解析失败！", ex.ToString(), "");
                DelPath(Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + "canyinBackup");
                new FrmAlterDataError("更新数据失败！").ShowDialog();
                this.Close();
            }
        }

        /// <summary>
        /// The first call usually comes from the download thread. Invoke is synchronous, so that
        /// thread waits here until the whole import, which runs on the UI thread, is done.
        /// </summary>
        private void downLoadState_TextChanged(object sender, EventArgs e)
        {
            // Raised on the download thread; the dialog's controls are used on their own thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(downLoadState_TextChanged), sender, e);
                return;
            }
            // The sender must be a TextBox. Its trimmed text is the download state code.
            TextBox t1 = (TextBox)sender;
            string state = t1.Text.Trim();
            switch (state)
            {
                // "-1", "2" and any code not listed change nothing.
                case "-1":
                    break;
                // Code "0" shows a message and calls Program.CloseProgam, so no import takes
                // place.
                case "0":
                    downDataFailInfo = "下载数据失败！";
                    BasicClass.Instance().MsgBox(downDataFailInfo);
                    Program.CloseProgam();
                    break;
                // Codes "1" and "10" do the same thing: they swap the download view for the import
                // view and import downfilePath.
                case "1":
                    this.progressBar1.Visible = false;
                    this.lbSchedule.Visible = false;
                    this.lbState.Visible = false;
                    this.lbInfo1.Text = "正在更新数据.....";
                    this.lbInfo2.Text = cmRest.restName;
                    this.lbInfo3.Text = "更新如下数据到本地";
                    this.rtbProcessInfo.Visible = true;
                    explainData(downfilePath);
                    break;
                case "2":
                    break;
                case "10":
                    this.progressBar1.Visible = false;
                    this.lbSchedule.Visible = false;
                    this.lbState.Visible = false;
                    this.lbInfo1.Text = "正在更新数据.....";
                    this.lbInfo2.Text = cmRest.restName;
                    this.lbInfo3.Text = "更新如下数据到本地";
                    this.rtbProcessInfo.Visible = true;
                    explainData(downfilePath);
                     break;
                default:
                    break;
            }
        }




        #region 解压文件
        /// <summary>
        /// Every failure before the SQL runs follows the same steps: clear canyinBackup, show a
        /// modal error, close the form and return. As a result, either no SQL is executed at all or
        /// the whole list is passed on.
        /// </summary>
        public void explainData(string zipFilePath1)
        {
            // UnZip.exe must be in the startup folder itself, not in the parent folder that holds
            // canyinBackup.
            if (!System.IO.File.Exists(Path.Combine(Application.StartupPath, "UnZip.exe")))
            {
                DelPath(Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + "canyinBackup");
                new FrmAlterDataError("解压缩文件UnZip.exe不存在，请修复！").ShowDialog();
                this.Close();
                return;
            }
            GC.Collect();
            int exitCode = 0;
            // Limits UnZip.exe to at most two runs. The loop stops early as soon as a run returns
            // a nonzero exit code.
            int i = 2;
            Process pro = null;            
            while (i > 0)
            {
                // The zip path is put in quotes so a path with spaces stays a single argument.
                // WaitForExit makes each run finish before its exit code is read.
                pro = Process.Start(Path.Combine(Application.StartupPath, "UnZip.exe"), "1 \"" + zipFilePath1 + "\"");
                pro.WaitForExit();
                exitCode = pro.ExitCode;
                if (exitCode != 0)
                {
                    break;
                }
                i--;
                GC.Collect();
                System.Threading.Thread.Sleep(100);
            }

            // Assumes the package name ends in a four-character extension and was extracted beside
            // it: "D:\x\pkg.zip" gives the folder "D:\x\pkg".
            string basePath = zipFilePath1.Substring(0, (zipFilePath1.Length - 4));
            // The import only goes on when UnZip.exe gave a nonzero exit code and the extracted
            // folder exists. Two runs in a row that return 0 count as a failure.
            if (exitCode == 0 || !Directory.Exists(basePath))
            {
                DelPath(Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + "canyinBackup");
                new FrmAlterDataError("解压缩文件失败!").ShowDialog();
                this.Close();
                return;
            }

            // tableColumns is filled with one entry per local table, holding an ArrayList of its
            // column names. GetSqlList uses it to drop unknown tables and columns.
            Hashtable tableColumns = new Hashtable();
            if (!CmRest_BLL.Instance().GetAllTableColumn(ref tableColumns))
            {  
                DelPath(Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + "canyinBackup");
                new FrmAlterDataError("更新数据失败!").ShowDialog();
                this.Close();
                return;
            }

            // Only files directly in the folder are read, not those in subfolders. The files are
            // processed in the order GetFiles returns them.
            string[] filesPath = System.IO.Directory.GetFiles(basePath);
            List<string> sqlList = new List<string>();
            int j = 0;
            foreach (string fileName in filesPath)
            {
                j++;
                // "…\cm_dish_key.xml" gives "cm_dish_key". Any ".xml" text inside the name is
                // removed as well.
                string tableName = fileName.Substring((fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1)).Replace(".xml", "");
                string tableDesc = tableName;
                if (this.hsTableDesc.ContainsKey(tableName))
                {
                    tableDesc = this.hsTableDesc[tableName] + "";
                } 
                // The count starts at 1. Refresh and DoEvents let the list repaint while this loop
                // holds the UI thread.
                rtbProcessInfo.AppendText(j+": "+tableDesc + "\r\n");               
                rtbProcessInfo.Refresh();
                System.Windows.Forms.Application.DoEvents();              
                
                try
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(fileName);
                    DataTable dtxml = new DataTable();

                    // When the XML holds no table, dtxml stays an empty table with no columns. For
                    // an ordinary table, GetSqlList then adds only its delete statement, which
                    // empties the local table.
                    if (ds.Tables.Count > 0)
                    {
                        dtxml = ds.Tables[0];
                    }                    
                    // Renamed to the file name, because GetSqlList chooses all of its handling by
                    // TableName.
                    dtxml.TableName = tableName;
                    GetSqlList(dtxml, tableColumns, ref sqlList);
                }
                catch (Exception ex)
                {
                    // A read error in any single file stops the whole import before any SQL runs.
                    // Errors while building SQL are caught inside GetSqlList and do not stop it.
                    Log.BugInfo("解析表 " + tableName + " 失败!", ex.ToString(), "");
                    DelPath(Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + "canyinBackup");
                    new FrmAlterDataError("更新数据失败").ShowDialog();
                    this.Close();
                    return;
                }
            }
            // Added last, so the new version is stored by the same call that writes all the
            // tables.
            sqlList.Add("update cm_rest set data_version='" + SqlValue(this.dataVersion) + "' ,create_time='" + BasicClass.Instance().GetCurrentDateTime() + "'");

            string errInfo = "";

            if (CmRest_BLL.Instance().ExecuteSqlTran(sqlList, ref errInfo))
            {
                // The format string takes, in order, chainId, restId, dataVersion and deviceNo.
                // The call's error text is collected in tempErrInfo but not checked, so a failed
                // report does not change the result.
                string updateDataVersionUrl = string.Format(BasicClass.Instance().cloudUrlPrefix + Lanvetro8Config.downloadsuccess, this.cmRest.chainId, this.cmRest.restId, this.dataVersion, this.cmRest.deviceNo);
                string tempErrInfo = "";
                SendDataToCloud.SendGetDataToUrl(updateDataVersionUrl, ref tempErrInfo, true, 30);
                GC.Collect();
                DelPath(Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + "canyinBackup");
            }
            else
            {
                // errInfo comes from ExecuteSqlTran and is appended to the message shown to the
                // user.
                string resInfo = "更新数据失败! \r\n" + errInfo;
                string descTable = "";
                // Checks the error text for each table name in the Hashtable's enumeration order,
                // which is not the order the names were added, and keeps the first match.
                foreach (DictionaryEntry de in hsTableDesc)
                {
                    if (errInfo.IndexOf(de.Key + "") > -1)
                    {
                        descTable = de.Value + " 更新失败!";
                        break;
                    }
                }
                if (descTable == "")
                {
                    descTable = "更新数据失败!";
                }

                DelPath(Application.StartupPath.Substring(0, (Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar) + 1)) + "canyinBackup");

                new FrmAlterDataError(resInfo).ShowDialog();
            }
            // Set on the dialog's own thread, so its modal loop sees the result (it runs off this worker thread).
            this.Invoke(new MethodInvoker(delegate { DialogResult = DialogResult.OK; }));
        }

        #endregion

        #region 删除文件  

       /// <summary>
       /// Deletes every file except .exe files, recurses into subfolders, and removes a folder only
       /// when its name does not end in "canyinBackup". Directory.Delete is not recursive, so a
       /// folder that still holds an .exe stays. All errors are ignored.
       /// </summary>
       public  void DelPath(string delPath)
        {
            if (Directory.Exists(delPath))
            {
                string[] dir = Directory.GetDirectories(delPath);//文件夹列表    
                string[] files = Directory.GetFiles(delPath);//文件列表              
                foreach (string file in files)
                {
                    try
                    {
                        // The check ignores case, so "SETUP.EXE" is kept as well.
                        if (file.ToLower().EndsWith(".exe"))
                            continue;
                        else
                            File.Delete(file);
                    }
                    catch { }
                }

                foreach (string d in dir)
                {
                    DelPath(d);
                }
                try
                {
                    if (!delPath.EndsWith("canyinBackup"))
                    {
                        Directory.Delete(delPath);
                    }
                }
                catch { }
            }

        }       

        #endregion

        #region 根据条件获取列表

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// 'O''Neil'. Null becomes an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends SQL for one XML table to sqlList without running it. A table is skipped when its
        /// lowercase name is not a key in tableColumns. Exceptions are logged and leave the
        /// statements already added for that table in the list.
        /// </summary>
        public void GetSqlList(DataTable dtXml, Hashtable tableColumns, ref List<string> sqlList)
        {

            string tableName = dtXml.TableName;
            if (!tableColumns.ContainsKey(tableName.ToLower()))
            {
                return;
            }            
            try
            {     
                StringBuilder sb = new StringBuilder();
                //cm_rest 表专属单独处理 
                if (tableName == "cm_rest")
                {
                    // cm_rest is never deleted or inserted. One UPDATE without a WHERE clause
                    // copies the first XML row into every local row. With no rows, Rows[0] throws
                    // and the catch logs it.
                    sb.Append("update " + tableName + " set ");
                    foreach (DataColumn dc in dtXml.Columns)
                    {
                        // Only columns that exist locally are copied, so extra XML columns are
                        // dropped without notice.
                        if (!((ArrayList)tableColumns[tableName]).Contains((object)dc.ColumnName))
                        {
                            continue;
                        }
                        string c = dtXml.Rows[0][dc].ToString();
                        // CANYIN_NULL becomes SQL NULL and CANYIN_EMPTY becomes ''. Any other
                        // value is quoted through SqlValue. The same markers apply to inserts
                        // below.
                        switch (c)
                        {
                            case "CANYIN_NULL":
                                sb.Append(string.Format("{0}=NULL,", dc.ColumnName));
                                break;
                            case "CANYIN_EMPTY":
                                sb.Append(string.Format("{0}='',", dc.ColumnName));
                                break;
                            default:
                                sb.Append(string.Format("{0}='{1}',", dc.ColumnName, SqlValue(c)));
                                break;

                        }
                    }
                    // Removes the trailing comma: "set a='1',b=NULL," becomes "set a='1',b=NULL
                    // ;".
                    sqlList.Add(sb.ToString().TrimEnd(new char[] { ',' }) + " ;");
                    return;
                }

                // Every table except the six device settings tables is emptied and then refilled
                // with all XML rows. The settings tables are only added to.
                if (tableName != "norralin_printer_setting" && tableName != "norralin_scale_setting" && tableName != "norralin_call_no_setting" &&
                   tableName != "norralin_print_template" && tableName != "norralin_print_template_setting" && tableName != "norralin_printing_production_line")
                {                  
                    sqlList.Add( "delete from " + tableName + " ;");
                }               

                // For a settings table, nid and nvalue hold its key column and the row's key. They
                // are empty for other tables.
                foreach (DataRow dr in dtXml.Rows)
                {
                    string nid = "";
                    string nvalue = "";

                    //处理特殊设置
                    if (tableName == "norralin_printer_setting" || tableName == "norralin_scale_setting" || tableName == "norralin_call_no_setting" ||
                   tableName == "norralin_print_template" || tableName == "norralin_print_template_setting" || tableName == "norralin_printing_production_line")
                    {
                        // A settings row is used only when its device_no, chain_id and rest_id all
                        // equal this device's values from cmRest.
                        if (dr["device_no"] + "" != this.cmRest.deviceNo || dr["chain_id"] + "" != this.cmRest.chainId || 
                            dr["rest_id"] + "" != this.cmRest.restId)
                        {
                            continue;
                        }

                        // Each settings table has its own key column, which is used both for the
                        // existence check and for the cm_transaction cleanup.
                        switch (tableName)
                        {
                            case "norralin_printer_setting":
                                nid = "printer_id";
                                nvalue = dr["printer_id"] + "";
                                break;
                            case "norralin_scale_setting":
                                nid = "scale_id";
                                nvalue = dr["scale_id"] + "";
                                break;
                            case "norralin_call_no_setting":
                                nid = "cns_id";
                                nvalue = dr["cns_id"] + "";
                                break;
                            case "norralin_print_template":
                                nid = "pt_id";
                                nvalue = dr["pt_id"] + "";
                                break;
                            case "norralin_print_template_setting":
                                nid = "pts_id";
                                nvalue = dr["pts_id"] + "";
                                break;
                            case "norralin_printing_production_line":
                                nid = "ppl_id";
                                nvalue = dr["ppl_id"] + "";
                                break;
                            default:
                                break;
                        }
                        // A row whose key already exists locally is skipped, so local settings are
                        // never overwritten by the package.
                        if (!isInsertData(tableName, nid, nvalue))
                            continue;
                    }

                    sb = new StringBuilder();
                    sb.Append(string.Format("insert into {0} (", tableName));
                    StringBuilder sb2 = new StringBuilder();
                    sb2.Append(" values (");
                    // The column list and the value list are built together, so both hold the same
                    // filtered columns in the same order.
                    foreach (DataColumn dc in dtXml.Columns)
                    {
                        if (!((ArrayList)tableColumns[tableName]).Contains((object)dc.ColumnName))
                        {
                            continue;
                        }
                        string columnValue = dr[dc] + "";
                        sb.Append(dc.ColumnName + ",");
                        switch (columnValue)
                        {
                            case "CANYIN_NULL":
                                sb2.Append("NULL,");
                                break;
                            case "CANYIN_EMPTY":
                                sb2.Append("'',");
                                break;
                            default:
                                sb2.Append("'" + SqlValue(columnValue) + "',");
                                break;
                        }
                    }
                    // Example: "insert into t (a,b) values ('1',NULL) ;".
                    sqlList.Add(sb.ToString().TrimEnd(new char[] { ',' }) + ") " + sb2.ToString().TrimEnd(new char[] { ',' }) + ") ;");

                    //处理特殊设置
                    if (tableName == "norralin_printer_setting" || tableName == "norralin_scale_setting" || tableName == "norralin_call_no_setting" )
                    {
                        // Only printer, scale and call number settings do this. For each row
                        // inserted, it removes the matching cm_transaction entries with
                        // nop='insert'.
                        sqlList.Add(string.Format("delete from cm_transaction where ntable='{0}' and nid_key='{1}' and nid_value='{2}' and nop='insert' ;",
                                tableName, nid, SqlValue(nvalue)));
                        //是删除,插入just的号
                        if(tableName == "norralin_call_no_setting")
                        {
                            // Replaces the current call number with call_no_begin from this
                            // device's set_type='1' settings rows. It is added again for every
                            // call number row inserted.
                            sqlList.Add("delete from cm_current_call_no ;");
                            sqlList.Add("insert into cm_current_call_no (current_call_no,create_time) select call_no_begin,NOW() from norralin_call_no_setting " +
                                        "where set_type='1' and chain_id='" + SqlValue(this.cmRest.chainId) + "' and rest_id='" + SqlValue(this.cmRest.restId) + "'" +
                                        " and device_no='" + SqlValue(this.cmRest.deviceNo) + "' ;");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // 不需中断，跳到下个表继续
                Log.BugInfo("表" + tableName + ",拼接SQL失败!", ex.ToString(), "");
            }  
        }

        /// <summary>
        /// For printer, scale and call number settings, it queries the local table for each XML
        /// row's key and adds a keyed delete when that row exists. Other table names add nothing.
        /// </summary>
        private void SpecialOperationTable(string tableName, DataTable dtXml, ref List<string> sqlList)
        {
            switch (tableName)
            {
                case "norralin_printer_setting":
                    foreach (DataRow dr in dtXml.Rows)
                    {
                        string printer_id = dr["printer_id"] + "";
                        string sqlStr = "select printer_id from norralin_printer_setting where printer_id='" + SqlValue(printer_id) + "'";
                        if (CmRest_BLL.Instance().GetData(sqlStr).Rows.Count > 0)
                        {
                            sqlList.Add("delete from norralin_printer_setting where printer_id='" + SqlValue(printer_id) + "'");
                        }                        
                    }
                    return;
                case "norralin_scale_setting":
                    foreach (DataRow dr in dtXml.Rows)
                    {
                        string scale_id = dr["scale_id"] + "";
                        string sqlStr = "select scale_id from norralin_scale_setting where scale_id='" + SqlValue(scale_id) + "'";
                        if (CmRest_BLL.Instance().GetData(sqlStr).Rows.Count > 0)
                        {
                            sqlList.Add("delete from norralin_scale_setting where scale_id='" + SqlValue(scale_id) + "'");
                        }
                    }
                    return;
                case "norralin_call_no_setting":
                    foreach (DataRow dr in dtXml.Rows)
                    {
                        string cns_id = dr["cns_id"] + "";
                        string sqlStr = "select scale_id from norralin_call_no_setting where cns_id='" + SqlValue(cns_id) + "'";
                        if (CmRest_BLL.Instance().GetData(sqlStr).Rows.Count > 0)
                        {
                            sqlList.Add("delete from norralin_call_no_setting where cns_id='" + SqlValue(cns_id) + "'");
                        }
                    }
                    return;
                default:
                    return;
            }
        }

        //true表示插入该条数据,否则跳过
        private bool isInsertData(string tableName,string nid,string nvalue)
        {
            // Builds, for example, "select scale_id from norralin_scale_setting where scale_id='5'".
            // Returns true only when no local row has that key.
            string sqlStr="select "+nid +" from "+tableName +" where "+nid+"='"+SqlValue(nvalue) +"'";
            if( CmRest_BLL.Instance().GetData(sqlStr).Rows.Count>0)
                return false;
            return true;
        }
        #endregion

        #region 按键事件

        /// <summary>
        /// KeyPreview is set on the form, so it gets keys before its child controls. Marking Alt+F4
        /// as handled keeps the shortcut from taking effect.
        /// </summary>
        private void frmCloudData_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F4) && e.Modifiers == Keys.Alt)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region 窗体事件
        /// <summary>
        /// Closes any stream left by the download helper. Close errors are ignored.
        /// </summary>
        private void frmCloudData_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (FStream != null)
            {
                try
                {
                    FStream.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Releases the download stream and then stops the worker thread. Each step has its own
        /// empty catch, so a failure in one does not stop the form from closing.
        /// </summary>
        private void frmCloudData_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (FStream != null)
                {
                    FStream.Close();                  
                }
            }
            catch { }
            try
            {
                // th1 is set in both constructor branches. Abort throws ThreadAbortException in
                // the worker thread, so an unfinished download or import ends when the form
                // closes.
                th1.Abort(); 
            }
            catch { }            
        }
        #endregion
    }
}
