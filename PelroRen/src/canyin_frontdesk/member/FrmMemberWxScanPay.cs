/*
 * Scan-to-pay dialog for opening or topping up a member card. The constructor picks the card-open
 * or recharge request and the label text, and shows cardTextBox1 for the scanner. The first text
 * that lands in that box starts ScanPay on a background thread, which submits the request with the
 * scanned code and polls while the service reports the customer still paying. On success it fills
 * ReciveGetTradeOrder and closes with OK; otherwise it shows returnDesc and enables rescan. A
 * timer re-enables Cancel five seconds after a scan, and both Cancel and closing the form abort
 * the worker thread.
 */
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace PelroRen.canyin_frontdesk.member
{
    /// <summary>
    /// 会员开卡/充值的扫码支付：扫顾客付款码后向会员服务提交开卡或充值，支付成功并入账后返回 OK
    /// </summary>
    public class FrmMemberWxScanPay : MyFrmBox
    {
        private System.Windows.Forms.Label lbPayMoney;
        public MyControl.MyButton BtnCancle;
        private System.Windows.Forms.Label lbInfo;
        private MyControl.MyPanel myPanel1;
        private MyControl.CardTextBox cardTextBox1;
        private MyControl.WaterTextBox tbScanPayCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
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
        /// Designer layout: timer1 ticks every 5000 ms, and btnOK starts disabled, so rescan is
        /// possible only after ScanPay re-enables it.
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
            this.btnOK.Text = "重新扫码";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmMemberWxScanPay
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
            this.Name = "FrmMemberWxScanPay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberWxScanPay_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMemberWxScanPay_KeyDown);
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

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 开卡请求（开卡时）
        /// </summary>
        private ApiMember_GiveCard giveCard = null;
        /// <summary>
        /// 充值请求（充值时）
        /// </summary>
        private ApiMember_CardRecharge cardRecharge = null;
        /// <summary>
        /// Chooses between giveCard and cardRecharge for the request, trade number, mobile and
        /// endpoint; only the chosen one is read.
        /// </summary>
        private bool isCardOpen = false;
        private string paymentName = "";
        private string paymentType = "";
        private decimal money = 0;
        /// <summary>
        /// 交易单号
        /// </summary>
        public string tradeNo = "";
        /// <summary>
        /// 失败或取消的说明
        /// </summary>
        public string returnDesc = "";
        /// <summary>
        /// 开卡/充值成功后会员服务返回的结果
        /// </summary>
        public ApiMember_ReciveTradeOrder ReciveGetTradeOrder = new ApiMember_ReciveTradeOrder();
        /// <summary>
        /// 付款码
        /// </summary>
        private string authCode = "";
        /// <summary>
        /// Worker thread running ScanPay. btnOK checks IsAlive before allowing a rescan, and Cancel
        /// and FormClosing abort it.
        /// </summary>
        Thread th1 = null;

        public FrmMemberWxScanPay(ApiMember_GiveCard giveCard, ApiMember_CardRecharge cardRecharge, bool isCardOpen, string paymentName, string paymentType, decimal money)
        {
            InitializeComponent();
            this.giveCard = giveCard;
            this.cardRecharge = cardRecharge;
            this.isCardOpen = isCardOpen;
            this.paymentName = paymentName;
            this.paymentType = paymentType;
            this.money = money;
            // Only the request chosen by isCardOpen is dereferenced, so the other may be null.
            this.tradeNo = isCardOpen ? giveCard.tradeNo : cardRecharge.tradeNo;
            // The label follows paymentType, compared against the string form of each enum value;
            // any other type gets the generic label.
            if (paymentType == ((int)EnumClass.PaymentType.ALIPAY_SCANPAY).ToString())
            {
                this.label3.Text = "支付宝条码：";
            }
            else if (paymentType == ((int)EnumClass.PaymentType.WX_SCANPAY).ToString())
            {
                this.label3.Text = "微信刷卡：";
            }
            else
            {
                this.label3.Text = "刷卡：";
            }
            SetTitle(paymentName + (isCardOpen ? "开卡" : "充值"));
            // ScanPay runs on th1 and sets lbInfo and button properties directly, which this
            // switch permits without Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;//线程间控制不合法
            this.cardTextBox1.SplitChar = (char)32;
            // The "0.##" format drops trailing zeros: 46.30 shows as 46.3元 and 50 as 50元.
            this.lbPayMoney.Text = money.ToString("0.##") + "元";
            // The scanner box takes the place of tbScanPayCode in the panel; both sit at (4, 12).
            tbScanPayCode.Visible = false;
            cardTextBox1.Visible = true;
            cardTextBox1.WaterText = " 请使用扫码枪刷卡";
            HideBtnClose();
        }

        /// <summary>
        /// 提交开卡/充值并等待支付结果
        /// </summary>
        private void ScanPay()
        {
            lbInfo.Text = "正在获取顾客支付状态……";
            authCode = cardTextBox1.CardNO;
            // The chosen request is copied into a JObject so that authCode and paymentType can be
            // added without changing its type.
            JObject request = JObject.FromObject(isCardOpen ? (object)giveCard : cardRecharge);
            request["authCode"] = authCode;
            request["paymentType"] = paymentType;
            string url = string.Format("{0}{1}", BasicClass.Instance().memberApiUrl, isCardOpen ? Lanvetro8Config.openMemberCardFinish : Lanvetro8Config.memberCardRechargeFinish);
            string returnStr = "";
            bool isSuccess = false;
            ApiMember_ReciveTradeOrder result = null;
            if (SendDataToCloud.SendPostDataToCloud(url, GetLanvetro8Link.createJsonParams(request), ref returnStr, true, 60))
            {
                result = JsonConvert.DeserializeObject<ApiMember_ReciveTradeOrder>(returnStr);
                // "TOS_001" 表示顾客还在支付，轮询支付结果，直到成功或失败
                while (result != null && result.resultCode == "TOS_001")
                {
                    // The loop ends only on a reply whose code differs from TOS_001, or one that
                    // deserializes to null. A failed poll leaves result unchanged, so the loop
                    // sleeps one second and asks again.
                    Thread.Sleep(1000);
                    string pollData = GetLanvetro8Link.createJsonParams(new
                    {
                        chainId = BasicClass.Instance().basicInfo.chainId,
                        restId = BasicClass.Instance().basicInfo.restId,
                        deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                        tradeNo = tradeNo
                    });
                    returnStr = "";
                    if (SendDataToCloud.SendPostDataToCloud(BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberScanPayResult, pollData, ref returnStr, true, 10))
                    {
                        result = JsonConvert.DeserializeObject<ApiMember_ReciveTradeOrder>(returnStr);
                    }
                }
                // Both 200 and TOS_002 count as paid. Anything else keeps the result's description
                // as returnDesc, or a generic message when there is no result.
                if (result != null && (result.resultCode == "200" || result.resultCode == "TOS_002"))
                {
                    isSuccess = true;
                }
                else
                {
                    Log.BugInfo(paymentName + (isCardOpen ? "开卡" : "充值") + "支付失败\r\n", returnStr ?? "");
                    returnDesc = result == null ? paymentName + "支付失败！" : result.resultDesc;
                }
            }
            else
            {
                Log.BugInfo(paymentName + (isCardOpen ? "开卡" : "充值") + "支付失败\r\n", returnStr ?? "");
                // On transport failure the returned text becomes both the message shown and the
                // returnDesc the caller reads.
                returnDesc = returnStr;
            }
            if (isSuccess)
            {
                ReciveGetTradeOrder = result;
                // The reply's userMobile is filled from the request when the service leaves it
                // empty.
                if (string.IsNullOrEmpty(ReciveGetTradeOrder.userMobile))
                {
                    ReciveGetTradeOrder.userMobile = (isCardOpen ? giveCard.mobile : cardRecharge.mobile) ?? "";
                }
                btnOK.Visible = false;
                BtnCancle.Visible = false;
                lbInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ff8423");
                lbInfo.Text = "顾客已支付成功";
                // The sleep on the worker keeps the success text visible for 1.5 seconds.
                // BeginInvoke then sets DialogResult on the UI thread, which closes the dialog.
                Thread.Sleep(1500);
                this.BeginInvoke(new Action(() => DialogResult = System.Windows.Forms.DialogResult.OK));
            }
            else
            {
                // Failure re-enables rescan and Cancel and shows returnDesc.
                btnOK.Enabled = true;
                BtnCancle.Enabled = true;
                lbInfo.Text = returnDesc;
            }
        }

        #region  事件
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            try
            {
                if (th1 != null)
                    th1.Abort();
            }
            catch { }
            // A returnDesc left by a failed attempt is kept; only an empty one becomes the cancel
            // text.
            if (string.IsNullOrEmpty(returnDesc))
            {
                returnDesc = "取消支付";
            }
            Close();
        }

        private void cardTextBox1_TextChanged(object sender, EventArgs e)
        {
            // ReadOnly doubles as the started flag: once it is set, further text changes start no
            // second thread until btnOK clears it.
            if (cardTextBox1.Text.Length > 0 && !cardTextBox1.ReadOnly)
            {
                this.cardTextBox1.ReadOnly = true;//禁止修改
                this.cardTextBox1.BackColor = Color.White;
                th1 = new Thread(new ThreadStart(ScanPay));
                th1.IsBackground = true;
                th1.Start();
                // Cancel stays disabled while the request is in flight, until timer1 re-enables it
                // after 5000 ms.
                this.BtnCancle.Enabled = false;
                this.btnOK.Enabled = false;
                timer1.Start();
            }
        }

        private void FrmMemberWxScanPay_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before its controls. Alt+F4 and Enter are marked
            // handled here.
            if ((e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt) || e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            BtnCancle.Enabled = true;
            timer1.Stop();
        }

        /// <summary>
        /// 支付失败后重新扫码
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // No rescan is allowed while the worker is still running.
            if (th1 != null && th1.IsAlive)
            {
                return;
            }
            lbInfo.Text = "";
            // ReadOnly is cleared first so the next scan passes the TextChanged guard. Clearing
            // Text then fires TextChanged with length 0, which starts nothing.
            cardTextBox1.ReadOnly = false;
            cardTextBox1.Text = "";
            cardTextBox1.Focus();
        }

        private void FrmMemberWxScanPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Stops a worker that is still polling when the form closes; any exception from
                // Abort is swallowed.
                if (th1 != null)
                    th1.Abort();
            }
            catch { }
        }
        #endregion
    }
}
