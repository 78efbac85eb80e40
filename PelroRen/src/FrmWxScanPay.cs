/*
 * A modal dialog takes a payment code from a scanner and settles the amount shown against a cloud
 * payment API. Once the card text box receives text, a worker thread posts a scan-pay request and
 * then polls for the result. It writes its outcome into the public fields tradeNo, mbId,
 * returnDesc, returnCode and AlipayScanPayResult, and updates the UI through Invoke. A 5-second
 * one-shot timer re-enables the buttons after the scan starts. The operator can confirm payment by
 * hand, which sets isAbnormalCheck so both loops stop, or cancel; both cancelling and closing
 * abort the worker.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using MyResources;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PelroRen
{
    //添加一个弹出窗口
    public class FrmWxScanPay : MyFrmBox
    {
        private System.Windows.Forms.Label lbPayMoney;
        public MyControl.MyButton BtnCancle;
        private System.Windows.Forms.Label lbInfo;
        private MyControl.MyPanel myPanel1;
        private MyControl.CardTextBox cardTextBox1;
        private MyControl.WaterTextBox tbScanPayCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// One-shot timer with a 5000 ms interval. It starts when the scan starts and, on its first
        /// tick, enables both buttons so a stuck payment can still be cancelled or marked.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Starts disabled; it becomes usable only after the timer ticks or after polling ends in
        /// failure.
        /// </summary>
        public MyControl.MyButton btnOK;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// tbScanPayCode and cardTextBox1 sit at the same spot inside myPanel1; the constructor
        /// hides the first and shows the second. KeyPreview lets the form's KeyDown see keys before
        /// the focused box does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbPayMoney = new System.Windows.Forms.Label();
            this.BtnCancle = new MyControl.MyButton();
            this.lbInfo = new System.Windows.Forms.Label();
            this.myPanel1 = new MyControl.MyPanel();
            this.cardTextBox1 = new MyControl.CardTextBox();
            this.tbScanPayCode = new MyControl.WaterTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnOK = new MyControl.MyButton();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPayMoney
            // 
            this.lbPayMoney.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPayMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(125)))), ((int)(((byte)(4)))));
            this.lbPayMoney.Location = new System.Drawing.Point(166, 86);
            this.lbPayMoney.Name = "lbPayMoney";
            this.lbPayMoney.Size = new System.Drawing.Size(308, 40);
            this.lbPayMoney.TabIndex = 6;
            this.lbPayMoney.Text = "46.30元";
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = System.Drawing.Color.White;
            this.BtnCancle.Location = new System.Drawing.Point(268, 271);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(200, 56);
            this.BtnCancle.TabIndex = 9;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbInfo.Location = new System.Drawing.Point(30, 221);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(0, 31);
            this.lbInfo.TabIndex = 10;
            // 
            // myPanel1
            // 
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = true;
            this.myPanel1.Controls.Add(this.cardTextBox1);
            this.myPanel1.Controls.Add(this.tbScanPayCode);
            this.myPanel1.Location = new System.Drawing.Point(165, 146);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(318, 46);
            this.myPanel1.TabIndex = 11;
            // 
            // cardTextBox1
            // 
            this.cardTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cardTextBox1.CardNO = "";
            this.cardTextBox1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cardTextBox1.Location = new System.Drawing.Point(4, 12);
            this.cardTextBox1.Name = "cardTextBox1";
            this.cardTextBox1.ShortcutsEnabled = false;
            this.cardTextBox1.Size = new System.Drawing.Size(305, 22);
            this.cardTextBox1.SplitChar = '\0';
            this.cardTextBox1.TabIndex = 15;
            this.cardTextBox1.Visible = false;
            this.cardTextBox1.WaterText = "";
            this.cardTextBox1.TextChanged += new System.EventHandler(this.cardTextBox1_TextChanged);
            // 
            // tbScanPayCode
            // 
            this.tbScanPayCode.BackColor = System.Drawing.Color.White;
            this.tbScanPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbScanPayCode.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbScanPayCode.ForeColor = System.Drawing.Color.Black;
            this.tbScanPayCode.Location = new System.Drawing.Point(4, 12);
            this.tbScanPayCode.Name = "tbScanPayCode";
            this.tbScanPayCode.Size = new System.Drawing.Size(305, 22);
            this.tbScanPayCode.TabIndex = 1;
            this.tbScanPayCode.WaterText = "";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(12, 150);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 31);
            this.label3.TabIndex = 13;
            this.label3.Text = "微信刷卡：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(34, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 31);
            this.label2.TabIndex = 12;
            this.label2.Text = "应付金额：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Enabled = false;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(40, 271);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(200, 56);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "标记异常结账";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmWxScanPay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.lbPayMoney);
            this.Controls.Add(this.label3);
            this.KeyPreview = true;
            this.Name = "FrmWxScanPay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWxScanPay_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmWxScanPay_KeyDown);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lbPayMoney, 0);
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.Controls.SetChildIndex(this.lbInfo, 0);
            this.Controls.SetChildIndex(this.myPanel1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Linear search by goods_id that returns the list's own instance, so the caller's edits
        /// change the entry in place. When nothing matches it returns a fresh object, which the
        /// constructor treats as "not found" through its empty goods_id.
        /// </summary>
        private MyModel.GoodsDetail GetGoodsDetail(string dishCode, List<MyModel.GoodsDetail> listGoodsDetail)
        {
            MyModel.GoodsDetail goods = new MyModel.GoodsDetail();
            foreach (MyModel.GoodsDetail item in listGoodsDetail)
            {
                if (item.goods_id == dishCode)
                {
                    goods = item;
                    break;
                }
            }
            return goods;
        }

        private System.ComponentModel.IContainer components = null;
        //上送的订交易单号
        public string tradeNo = "";
        public string billId = "";
        public decimal payMoney = 0;
        /// <summary>
        /// Holds the last failure text. It is empty when the abnormal-check flag stopped the
        /// worker, and Cancel fills in a default only while it is still empty.
        /// </summary>
        public string returnDesc = "";
        public string returnCode = "";
        private string paymentName = "";
        private string paymentType = "";
        public string mbId = "";
        /// <summary>
        /// Set only by btnOK_Click; each loop in ScanPay checks it at the top of every pass.
        /// </summary>
        public bool isAbnormalCheck = false;
        /// <summary>
        /// Filled with the poll reply on TOS_002 for every payment type, not only the one whose
        /// name it carries.
        /// </summary>
        public MyModel.OnlineScanPayResult AlipayScanPayResult = new MyModel.OnlineScanPayResult();
        /// <summary>
        /// 商品信息
        /// </summary>
        public List<MyModel.GoodsDetail> listGoodsDetail = null;
        /// <summary>
        /// 付款码
        /// </summary>
        public string authCode = "";
        Thread th1 = null;
        /// <summary>
        /// paymentType is compared with each enum member's integer value written as a string. A
        /// type that matches none of the four keeps the designer label text and title.
        /// </summary>
        public FrmWxScanPay(decimal payMoney, string tradeNo, string billId, string paymentName, string paymentType, List<MyModel.NorralinBillDishes> BillDishesList)
        {
            InitializeComponent();
            this.paymentName = paymentName;
            this.paymentType = paymentType;
            if (paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString())
            {
                this.label3.Text = "支付宝条码：";
                SetTitle(paymentName + "支付");
                listGoodsDetail = new List<MyModel.GoodsDetail>();
                //获取商品信息明细，支付宝用
                foreach (MyModel.NorralinBillDishes item in BillDishesList)
                {
                    // A single negative quantity throws away the goods built so far and stops, so
                    // an empty goods list is sent.
                    if (item.unitNum < 0)
                    {
                        listGoodsDetail = new List<MyModel.GoodsDetail>();
                        break;
                    }
                    // Lines with dishSetDiv 3 are left out of the goods list.
                    if (item.dishSetDiv == 3)
                        continue;
                    // Lines with the same dishCode are merged. For cost 10 with quantity 1 plus
                    // cost 20 with quantity 2, price becomes "30" and quantity "3". Until the next
                    // loop, price holds the line total, not the unit price.
                    var goods = GetGoodsDetail(item.dishCode, listGoodsDetail);
                    if (string.IsNullOrEmpty(goods.goods_id))
                    {
                        goods.goods_id = item.dishCode;
                        goods.goods_name = item.dishOriName;
                        goods.price = item.currentTotalCost.ToString("0.##");
                        goods.quantity = item.unitNum.ToString("0.###");
                        listGoodsDetail.Add(goods);
                    }
                    else
                    {
                        goods.price = (Convert.ToDecimal(goods.price) + item.currentTotalCost).ToString("0.##");
                        goods.quantity = (Convert.ToDecimal(goods.quantity) + item.unitNum).ToString("0.###");
                    }
                }
                // Turns each total into a unit price: 30 / 3 gives "10", and 10 / 3 gives "3.33"
                // after the "0.##" format.
                foreach (MyModel.GoodsDetail item in listGoodsDetail)
                {
                    //计算单价
                    item.price = (Convert.ToDecimal(item.price) / Convert.ToDecimal(item.quantity)).ToString("0.##");
                }
            }
            else if (paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString())
            {
                this.label3.Text = "微信刷卡：";
                SetTitle(paymentName + "支付");
            }
            else if (paymentType == ((int)EnumClass.PaymentType.IPAYNOW_BS).ToString())
            {
                this.label3.Text = "刷卡：";
                SetTitle(paymentName);
            }
            else if (paymentType == ((int)EnumClass.PaymentType.FUYOU_BS).ToString())//腾讯乐刷
            {
                this.label3.Text = "刷卡：";
                SetTitle(paymentName);
            }
            // This property is static, so it turns off the cross-thread check for every control in
            // the process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;//线程间控制不合法
            this.cardTextBox1.SplitChar = (char)32;
            // "0.##" drops trailing zeros, so 46.30 is shown as "46.3元".
            this.lbPayMoney.Text = payMoney.ToString("0.##") + "元";
            this.tradeNo = tradeNo;
            this.payMoney = payMoney;
            this.billId = billId;
            // cardTextBox1 is the box whose TextChanged starts the payment thread.
            tbScanPayCode.Visible = false;
            cardTextBox1.Visible = true;
            cardTextBox1.WaterText = " 请使用扫码枪刷卡";
            HideBtnClose();
        }
        /// <summary>
        /// Runs on th1. Phase one posts the scan-pay request; only a reply with resultCode "200"
        /// leads on to phase two, which polls for the result.
        /// </summary>
        private void ScanPay()
        {
            string postdataStr = "";
            string url = "";
            string returnStr = "";
            bool isSuceess = false;
            // This runs on a worker thread: the labels and buttons are changed on the form's own
            // thread, through Invoke.
            this.Invoke(new Action(() => lbInfo.Text = "正在获取顾客支付状态……"));
            MyModel.WX_ScanPay model = new MyModel.WX_ScanPay();
            model.chainId = BasicClass.Instance().basicInfo.chainId;
            model.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            model.restId = BasicClass.Instance().basicInfo.restId;
            model.authCode = cardTextBox1.CardNO;
            // Kept in a field so BtnCancle_Click asks for confirmation once a code has been read.
            authCode = model.authCode;
            model.billId = billId;
            model.userId = BasicClass.Instance().basicInfo.userId;
            model.userName = BasicClass.Instance().basicInfo.name;
            model.mbId = mbId;
            model.totalFee = payMoney.ToString("0.##");
            model.outTradeNo = tradeNo;
            model.paymentType = paymentType;
            model.goods_detail = listGoodsDetail;
            OnlineScanPayResult result = null;

            /*****  1.预支付  *****/
            while (true)
            {
                // Only transport failures are retried, after a 1 s sleep and with no limit. A
                // parse error or a non-200 code ends the loop with returnDesc set.
                if (isAbnormalCheck)//标记异常结账时强制不支付
                {
                    isSuceess = false;
                    returnDesc = "";
                    break;
                }
                postdataStr = GetLanvetro8Link.createJsonParams(model);
                url = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, Lanvetro8Config.scanPay);

                result = new MyModel.OnlineScanPayResult();
                returnStr = "";
                if (SendDataToCloud.SendPostDataToCloud(url, postdataStr, ref returnStr, true, 60))
                {
                    try
                    {
                        result = Newtonsoft.Json.JsonConvert.DeserializeObject<MyModel.OnlineScanPayResult>(returnStr);
                    }
                    catch (Exception ex)
                    {
                        MyCommon.Log.BugInfo(paymentName + "申请失败！解析错误/r/n", ex.ToString() + "\r\n" + returnStr, "");
                        returnDesc = paymentName + "申请失败！";
                        break;
                    }
                    if (result.resultCode != "200")
                    {
                        MyCommon.Log.BugInfo(paymentName + "申请失败！/r/n", returnStr, "");
                        returnDesc = result.resultDesc;
                        break;
                    }
                    // The server's trade number is put into both the field and the model, so the
                    // polls refer to the trade that was created.
                    tradeNo = result.tradeNo;
                    model.outTradeNo = tradeNo;
                    isSuceess = true;
                    break;
                }
                else//申请失败，重试
                {
                    MyCommon.Log.BugInfo(paymentName + "申请失败！/r/n", returnStr, "");
                    returnDesc = paymentName + "申请失败！";
                    Thread.Sleep(1000);
                }
            }
            // A failure only shows the message and leaves the buttons as they are; the timer is
            // what re-enables them.
            if (!isSuceess)
            {
                this.Invoke(new Action(() => lbInfo.Text = returnDesc));
            }
            else
            {
                /*****  2.支付支付  *****/
                isSuceess = false;
                // TOS_001 means keep waiting: sleep 1 s and poll again. TOS_002 is success, and
                // any other code ends the loop with returnDesc and returnCode set. Transport
                // failures retry every second without a limit.
                while (true)
                {
                    if (isAbnormalCheck)//标记异常结账时强制不支付
                    {
                        isSuceess = false;
                        returnDesc = "";
                        break;
                    }
                    postdataStr = GetLanvetro8Link.createJsonParams(model);
                    url = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, Lanvetro8Config.scanPayResult);

                    result = new MyModel.OnlineScanPayResult();
                    returnStr = "";
                    if (SendDataToCloud.SendPostDataToCloud(url, postdataStr, ref returnStr, true, 10))
                    {
                        try
                        {
                            result = Newtonsoft.Json.JsonConvert.DeserializeObject<MyModel.OnlineScanPayResult>(returnStr);
                        }
                        catch (Exception ex)
                        {
                            MyCommon.Log.BugInfo(paymentName + "支付失败--轮询！解析失败/r/n", ex.ToString() + "\r\n" + returnStr, "");
                            returnDesc = paymentName + "获取支付结果失败！";
                            break;
                        }
                        if (result.resultCode == "TOS_002")
                        {
                            //获取会员信息
                            mbId = result.mbId == null ? "" : result.mbId;
                            AlipayScanPayResult = result;
                            isSuceess = true;
                            break;
                        }
                        else if (result.resultCode == "TOS_001")
                        {
                            Thread.Sleep(1000);
                            continue;
                        }
                        else if (result.resultCode == "TOS_003")
                        {
                            MyCommon.Log.BugInfo(paymentName + "支付失败--轮询！/r/n", returnStr, "");
                            returnDesc = result.resultDesc;
                            returnCode = result.resultCode;
                            break;
                        }
                        else
                        {
                            MyCommon.Log.BugInfo(paymentName + "支付失败--轮询！/r/n", returnStr, "");
                            returnDesc = result.resultDesc;
                            returnCode = result.resultCode;
                            break;
                        }

                    }
                    else//申请失败
                    {
                        MyCommon.Log.BugInfo(paymentName + "支付失败--轮询！/r/n", returnStr, "");
                        returnDesc = paymentName + "支付失败！";
                        Thread.Sleep(1000);
                    }
                }
                if (isSuceess)
                {
                    this.Invoke(new Action(() =>
                    {
                        btnOK.Visible = false;
                        BtnCancle.Visible = false;
                        lbInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff8423");
                        lbInfo.Text = "顾客已支付成功";
                    }));
                    // The 1.5 s pause keeps the success message on screen. BeginInvoke then sets
                    // DialogResult without blocking, which closes the modal form.
                    Thread.Sleep(1500);
                    this.BeginInvoke(new Action(() => DialogResult = System.Windows.Forms.DialogResult.OK));
                    return;
                }
                else
                {
                    // After a failed poll, both buttons are enabled so the operator can cancel or
                    // mark the checkout by hand.
                    this.Invoke(new Action(() =>
                    {
                        btnOK.Enabled = true;
                        BtnCancle.Enabled = true;
                        lbInfo.Text = returnDesc;
                    }));
                }
            }
        }
        #region  事件
        /// <summary>
        /// Confirmation is asked only after a code has been read. The worker is aborted before
        /// closing, and returnCode "000" with "取消支付" is filled in only if no failure text already
        /// exists.
        /// </summary>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(authCode))
            {
                FrmIsMsg f1 = new FrmIsMsg("取消后支付成功的金额会原路退回？");
                f1.StartPosition = FormStartPosition.CenterParent;
                if (f1.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            //先终止线程再退出
            try
            {
                if (th1 != null)
                    th1.Abort();
            }
            catch { }
            if (string.IsNullOrEmpty(returnDesc))
            {
                returnDesc = "取消支付";
                returnCode = "000";
            }
            Close();
        }

        /// <summary>
        /// The first non-empty text starts the worker. ReadOnly stops later keystrokes from
        /// changing the code, and Cancel stays disabled until the timer ticks.
        /// </summary>
        private void cardTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (cardTextBox1.Text.Length > 0)
            {
                this.cardTextBox1.ReadOnly = true;//禁止修改
                this.cardTextBox1.BackColor = Color.White;
                th1 = new Thread(new ThreadStart(ScanPay));
                th1.IsBackground = true;
                th1.Start();
                this.BtnCancle.Enabled = false;
                timer1.Start();
            }
        }

        /// <summary>
        /// Alt+F4 and Enter are swallowed, so they can neither close the dialog nor reach the
        /// buttons while a scan is running.
        /// </summary>
        private void FrmWxScanPay_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt) || e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stopping the timer on its first tick makes the re-enable happen only once.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            BtnCancle.Enabled = true;
            btnOK.Enabled = true;
            timer1.Stop();
        }

        /// <summary>
        /// After confirmation the flag stops the worker at its next loop pass. Setting DialogResult
        /// closes the modal form, and FormClosing then aborts the thread.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            FrmIsMsg f1 = new FrmIsMsg("确认用户已支付成功？");
            f1.StartPosition = FormStartPosition.CenterParent;
            if (f1.ShowDialog(this) != DialogResult.OK)
                return;
            isAbnormalCheck = true;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            return;
        }

        /// <summary>
        /// Runs on every close path, including the OK results, so the worker thread never outlives
        /// the dialog.
        /// </summary>
        private void FrmWxScanPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            //先终止线程再退出
            try
            {
                if (th1 != null)
                    th1.Abort();
            }
            catch { }
        }
        #endregion
    }
}
