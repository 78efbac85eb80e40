/*
 * Uploads pending change records to the chain's cloud endpoint in batches of 50 and shows progress
 * while it runs. When the form is shown, a background thread runs UpLoadData, then hands back to
 * the UI thread to set DialogResult: OK when everything was sent, Cancel after a failure message.
 * Each batch reads pending rows from the start and refreshes non-delete rows with current table
 * content. The batch is posted as one DataPackage, and its rows are marked uploaded only after a
 * 200 status; that marking is what moves the next read forward. ntable limits the upload to one
 * table, and uploadTime sets the cutoff for which records count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen
{
    /// <summary>
    /// 上传营业数据：把传输表（cm_transaction）中未上传的变更记录分批上传到连锁总部（cloudTransactionUrl），
    /// 上传成功的记录状态置为已上传
    /// </summary>
    public class frmUpLoadData : MyFrmBox
    {
        private Label lbInfo;
        private ProgressBar progressBar1;
        private IContainer components = null;

        /// <summary>
        /// 每批上传条数
        /// </summary>
        private const int pageSize = 50;
        /// <summary>
        /// 只上传该表的数据，空为全部
        /// </summary>
        private string ntable = "";
        /// <summary>
        /// 上传截止时间
        /// </summary>
        private string uploadTime = "";

        public frmUpLoadData(string ntable)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            this.SetTitle("上传营业数据");
            this.HideBtnClose();
            this.ntable = ntable ?? "";
            // The default cutoff is the construction time, so records written after it are left
            // for a later upload. isHasUpLoadData replaces this cutoff.
            this.uploadTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 是否有未上传的数据
        /// </summary>
        /// <param name="uploadTime">截止时间 yyyy-MM-dd HH:mm:ss</param>
        public bool isHasUpLoadData(string uploadTime)
        {
            // The cutoff checked here becomes the one the Shown handler uploads with, which keeps
            // the count and the upload consistent when this is called before the form is shown.
            this.uploadTime = uploadTime;
            return SynDataToService.Instance().GetNoUploadDataCount(ntable, uploadTime) > 0;
        }

        /// <summary>
        /// 上传截止时间前的未上传数据
        /// </summary>
        /// <returns>全部上传成功返回true</returns>
        public bool UpLoadData(string uploadTime)
        {
            try
            {
                // The total is read once. It fixes each package's queue size and the start/last
                // flags, and does not change between batches.
                int totalCount = SynDataToService.Instance().GetNoUploadDataCount(ntable, uploadTime);
                if (totalCount <= 0)
                {
                    return true;
                }
                CmRest cmRest = BasicClass.Instance().cmRest;
                int sentCount = 0;
                while (true)
                {
                    //已上传的记录状态改为1，所以每次都从头取
                    DataTable dt = SynDataToService.Instance().GetNoUploadData(ntable, 0, pageSize, uploadTime);
                    // The loop ends only when no pending rows remain. Any failure returns earlier,
                    // so this call never resends the same rows.
                    if (dt.Rows.Count == 0)
                    {
                        break;
                    }
                    List<Transaction> transactions = new List<Transaction>();
                    List<string> sqlList = new List<string>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        Transaction transaction = new Transaction();
                        transaction.id = Convert.ToInt64(dr["id"]);
                        transaction.chainId = dr["chain_id"] + "";
                        transaction.restId = dr["rest_id"] + "";
                        transaction.deviceNo = cmRest.deviceNo;
                        transaction.nop = dr["nop"] + "";
                        transaction.ntable = dr["ntable"] + "";
                        transaction.nidKey = dr["nid_key"] + "";
                        transaction.nidValue = dr["nid_value"] + "";
                        transaction.ncontent = dr["ncontent"] + "";
                        transaction.status = dr["status"] + "";
                        // Delete records keep their stored ncontent. Other records get the row's
                        // current content, rebuilt by combineXML and written back to the
                        // transaction record so that the record matches what was sent. If no
                        // current row is found, the stored ncontent is sent unchanged.
                        if (transaction.nop != "delete")
                        {
                            //取当前数据内容
                            DataTable dtDetail = SynDataToService.Instance().GetNoUploadDataDetail(transaction.ntable, transaction.nidKey, transaction.nidValue);
                            if (dtDetail.Rows.Count > 0)
                            {
                                transaction.ncontent = SynDataToService.Instance().combineXML(dtDetail);
                                SynDataToService.Instance().AlterTransactionData(transaction.id.ToString(), transaction.ncontent);
                            }
                        }
                        transactions.Add(transaction);
                        // The status updates are only collected here. They run after the server
                        // accepts the whole batch.
                        sqlList.Add("update cm_transaction set status='1' where id='" + transaction.id + "'");
                    }

                    DataPackage dataPackage = new DataPackage();
                    dataPackage.synQueueId = Lanvetro8Config.GetGuid();
                    dataPackage.chainId = cmRest.chainId;
                    dataPackage.restId = cmRest.restId;
                    dataPackage.deviceNo = cmRest.deviceNo;
                    dataPackage.synVersionId = Lanvetro8Config.versionNum;
                    dataPackage.synQueueSize = totalCount;
                    dataPackage.synQueueIndexStart = sentCount;
                    // For example, with totalCount 120 and a third batch of 20 rows at sentCount
                    // 100, the range is 100 to 119, isStartData is "0", and isLastData is "1"
                    // because 120 >= 120.
                    dataPackage.synQueueIndexEnd = sentCount + transactions.Count - 1;
                    dataPackage.transactions = transactions;
                    dataPackage.isStartData = sentCount == 0 ? "1" : "0";
                    dataPackage.isLastData = sentCount + transactions.Count >= totalCount ? "1" : "0";

                    string response = SynDataToService.Instance().HttpPostConnectToServer(BasicClass.Instance().cloudTransactionUrl, dataPackage);
                    TransactionResult result = null;
                    try
                    {
                        // An unparsable reply is logged and leaves result null, which the next
                        // check treats as failure.
                        result = JsonConvert.DeserializeObject<TransactionResult>(response ?? "");
                    }
                    catch (Exception ex)
                    {
                        Log.BugInfo("上传数据返回信息解析失败!\r\n" + response, ex.ToString(), "");
                    }
                    if (result == null || (result.statusCode ?? "") != "200")
                    {
                        Log.BugInfo("上传数据失败!", response ?? "", "");
                        return false;
                    }
                    // If marking fails after the server has accepted the batch, those rows stay
                    // pending and are sent again by a later upload.
                    if (!SynDataToService.Instance().AlterTransactionStatus(sqlList))
                    {
                        return false;
                    }
                    sentCount = sentCount + transactions.Count;
                    SetProgress(sentCount, totalCount);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.BugInfo("上传数据失败!", ex.ToString(), "");
                return false;
            }
        }

        private void SetProgress(int sentCount, int totalCount)
        {
            // BeginInvoke needs a window handle, so progress is skipped until one exists.
            if (!this.IsHandleCreated)
            {
                return;
            }
            this.BeginInvoke((MethodInvoker)delegate
            {
                lbInfo.Text = string.Format("数据上传中，已上传 {0} / {1} 条......", sentCount, totalCount);
                // The percentage uses integer division, so 30 of 120 gives 25. The Min caps the
                // bar at 100 if sentCount ever exceeds totalCount.
                progressBar1.Value = Math.Min(100, totalCount > 0 ? sentCount * 100 / totalCount : 100);
            });
        }

        private void frmUpLoadData_Shown(object sender, EventArgs e)
        {
            // The upload runs off the UI thread so the window keeps painting. As a background
            // thread, it does not keep the process alive at exit.
            Thread thread = new Thread(delegate ()
            {
                bool isSuccess = UpLoadData(uploadTime);
                // The result is handed back to the UI thread. Because the close button is hidden,
                // setting DialogResult here is how the form ends.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    if (!isSuccess)
                    {
                        BasicClass.Instance().MsgBox("上传营业数据失败，请检查网络！");
                    }
                    this.DialogResult = isSuccess ? DialogResult.OK : DialogResult.Cancel;
                });
            });
            thread.IsBackground = true;
            thread.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbInfo = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.FromArgb(70, 70, 69);
            this.lbInfo.Location = new Point(40, 80);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(520, 40);
            this.lbInfo.Text = "数据上传中，请不要关闭软件......";
            this.lbInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(40, 140);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(520, 24);
            // 
            // frmUpLoadData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 200);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.progressBar1);
            this.Name = "frmUpLoadData";
            this.Shown += new EventHandler(this.frmUpLoadData_Shown);
            this.ResumeLayout(false);
        }
    }
}
