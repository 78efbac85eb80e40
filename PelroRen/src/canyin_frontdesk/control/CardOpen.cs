/*
 * Lets the cashier open a member card, optionally with a first recharge paid through the embedded
 * payment panel. On save, the input is checked, a trade number is fetched from the member API and
 * kept in a local trade order record, and then the give-card request is posted. The local record
 * is marked with a success or failure status. On success, the balance and points are stored, a
 * recharge receipt is printed when money was paid, and the page is cleared. The trade order object
 * lives across clicks, so a retry after a failed give-card reuses its trade number until Init
 * replaces it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using Newtonsoft.Json;
using PelroRen.canyin_frontdesk.member;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// 会员开卡页：录入会员资料，开卡时可同时充值（支付面板为 RecPayInfo）
    /// </summary>
    public class CardOpen : UserControl
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox tbMobile;
        private TextBox tbName;
        private ComboBox cbCardClass;
        private TextBox tbCardNo;
        private TextBox tbPwd;
        private RecPayInfo recPayInfo;
        public MyButton btnSave;
        /// <summary>
        /// 开卡后的余额（扫码开卡时由支付面板写入）
        /// </summary>
        public decimal currentBalance = 0;
        /// <summary>
        /// 开卡后的积分（扫码开卡时由支付面板写入）
        /// </summary>
        public int currentIntegral = 0;
        /// <summary>
        /// 本次开卡的本地交易记录，失败重试时沿用同一交易号
        /// </summary>
        private CmLocalTradeOrder norralinTradeOrderModel = new CmLocalTradeOrder();

        public CardOpen()
        {
            InitializeComponent();
            // The pay panel is prepared once here: its load handler is called directly with this
            // page as sender, then the store rules are loaded, then the integral flag is set.
            recPayInfo.RecPayInfo_Load(this, null);
            recPayInfo.GetCmStoreRuleInitLoad();
            recPayInfo.isCanIntegralFlag = true;
        }

        /// <summary>
        /// 每次切换到开卡页时清空录入
        /// </summary>
        public void Init()
        {
            // Card types are loaded from the shared table only on the first call. Later calls keep
            // the list and its current selection and only clear the inputs.
            if (cbCardClass.Items.Count == 0)
            {
                foreach (DataRow row in BasicClass.Instance().CardTypeTable.Rows)
                {
                    // Concatenating with "" turns DBNull or null cells into text instead of
                    // failing.
                    cbCardClass.Items.Add(new CardClassItem(row["mcclass_id"] + "", row["name"] + ""));
                }
                if (cbCardClass.Items.Count > 0)
                {
                    cbCardClass.SelectedIndex = 0;
                }
            }
            tbMobile.Text = "";
            tbName.Text = "";
            tbCardNo.Text = "";
            tbPwd.Text = "";
            currentBalance = 0;
            currentIntegral = 0;
            // A new trade order object clears the trade number, so the next save requests a fresh
            // one.
            norralinTradeOrderModel = new CmLocalTradeOrder();
            recPayInfo.InitLoad();
            btnSave.Enabled = true;
            tbMobile.Focus();
        }

        /// <summary>
        /// 开卡前的验证：手机号必填，有充值金额时各支付方式之和必须等于充值金额
        /// </summary>
        public bool LoadVerification(decimal money)
        {
            string mobile = tbMobile.Text.Trim();
            // Requires exactly 11 characters that parse as a long; the parsed value itself is not
            // used.
            if (mobile.Length != 11 || !long.TryParse(mobile, out long mobileNo))
            {
                BasicClass.Instance().ErrorBox("请输入11位手机号！");
                tbMobile.Focus();
                return false;
            }
            // A selection is required only when card types exist. With an empty list the check
            // passes and an empty class id is sent.
            if (cbCardClass.Items.Count > 0 && cbCardClass.SelectedItem == null)
            {
                BasicClass.Instance().ErrorBox("请选择会员卡类型！");
                return false;
            }
            if (money < 0)
            {
                BasicClass.Instance().ErrorBox("充值金额不能小于0！");
                return false;
            }
            // Zero money means opening without a recharge, so the panel's pay total is not
            // compared. Otherwise the pay total must equal the recharge exactly.
            if (money > 0 && recPayInfo.payCardMoeny != money)
            {
                BasicClass.Instance().ErrorBox("支付金额必须等于充值金额！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取开卡交易号上传实体
        /// </summary>
        public void GetApiMemberGetTradeNo(ref ApiMember_GetTradeNo getTradeNoModel)
        {
            // Whatever the caller passes in is replaced by a new object.
            getTradeNoModel = new ApiMember_GetTradeNo();
            getTradeNoModel.restId = BasicClass.Instance().basicInfo.restId;
            getTradeNoModel.chainId = BasicClass.Instance().basicInfo.chainId;
            getTradeNoModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            getTradeNoModel.mobile = tbMobile.Text.Trim();
        }

        /// <summary>
        /// 开卡实体
        /// </summary>
        public void GetApiMemberGiveCard(decimal money, string tradeNo, ref ApiMember_GiveCard giveCardModel)
        {
            giveCardModel = new ApiMember_GiveCard();
            giveCardModel.restId = BasicClass.Instance().basicInfo.restId;
            giveCardModel.chainId = BasicClass.Instance().basicInfo.chainId;
            giveCardModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            giveCardModel.userId = BasicClass.Instance().basicInfo.userId;
            giveCardModel.userName = BasicClass.Instance().basicInfo.name;
            giveCardModel.tradeNo = tradeNo;
            giveCardModel.money = money.ToString("0.##");
            giveCardModel.isInvoice = recPayInfo.picInvoiceFlag ? "1" : "0";
            giveCardModel.mobile = tbMobile.Text.Trim();
            giveCardModel.name = tbName.Text.Trim();
            // 刷卡得到的磁道数据取第一个“=”之前的卡号
            giveCardModel.cardNo = tbCardNo.Text.Trim().Split('=')[0];
            giveCardModel.pwd = tbPwd.Text.Trim();
            giveCardModel.mcclassId = cbCardClass.SelectedItem == null ? "" : ((CardClassItem)cbCardClass.SelectedItem).mcclassId;
            List<ApiMember_Paymet> memberPayment = new List<ApiMember_Paymet>();
            // Each control in the pay panel is read as a payment row. Rows whose text doesn't
            // parse, or is zero or less, are left out, and the kept rows send their trimmed text
            // rather than a reformatted number.
            foreach (MemberPayway Control in recPayInfo.panelPayMethod.Controls)
            {
                decimal payMoney = 0;
                decimal.TryParse(Control.tbValue.Text, out payMoney);
                if (payMoney > 0)
                {
                    ApiMember_Paymet memberPaymet = new ApiMember_Paymet();
                    memberPaymet.cptId = Control.cmPaymentType.cptId;
                    memberPaymet.paymentType = Control.cmPaymentType.paymentType;
                    memberPaymet.money = Control.tbValue.Text.Trim();
                    memberPaymet.payName = Control.payName;
                    memberPayment.Add(memberPaymet);
                }
            }
            giveCardModel.memberPayment = memberPayment;
        }

        /// <summary>
        /// 开卡（现金、银行卡等线下支付方式）
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal money = 0;
            // Unparseable recharge text is treated as 0, which opens the card without a recharge.
            decimal.TryParse(recPayInfo.txtMoneyFlag.Trim(), out money);
            if (!LoadVerification(money))
            {
                return;
            }
            string JsonParams = "";
            string retString = "";
            // A trade number is fetched only when the model has none, that is, on the first
            // attempt and after Init. After a failed give-card, the existing number is reused.
            if (string.IsNullOrEmpty(norralinTradeOrderModel.tradeNo))
            {
                ApiMember_GetTradeNo getTradeNoModel = null;
                GetApiMemberGetTradeNo(ref getTradeNoModel);
                JsonParams = GetLanvetro8Link.createJsonParams(getTradeNoModel);
                if (!SendDataToCloud.SendPostDataToCloud(BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberGetTradeNo, JsonParams, ref retString, true, 60))
                {
                    Log.BugInfo("会员开卡失败\r\n", retString ?? "");
                    BasicClass.Instance().ErrorBox(retString);
                    return;
                }
                ApiMember_ReciveGetTradeNo getTradeModel = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(retString);
                if (getTradeModel.resultCode != "200")
                {
                    Log.BugInfo("会员开卡失败\r\n", retString ?? "");
                    BasicClass.Instance().ErrorBox(getTradeModel.resultDesc ?? "");
                    return;
                }
                //记录交易码本地记录
                norralinTradeOrderModel.ltoId = Lanvetro8Config.GetGuid();
                norralinTradeOrderModel.chainId = BasicClass.Instance().basicInfo.chainId;
                norralinTradeOrderModel.restId = BasicClass.Instance().basicInfo.restId;
                norralinTradeOrderModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                norralinTradeOrderModel.tradeNo = getTradeModel.tradeNo;
                norralinTradeOrderModel.mobile = tbMobile.Text.Trim();
                norralinTradeOrderModel.createTime = BasicClass.Instance().GetCurrentDateTime();
                norralinTradeOrderModel.createBy = BasicClass.Instance().basicInfo.userId;
                norralinTradeOrderModel.updateTime = BasicClass.Instance().GetCurrentDateTime();
                norralinTradeOrderModel.updateBy = BasicClass.Instance().basicInfo.userId;
                norralinTradeOrderModel.onLinePaymentType = EnumClass.OnLinePaymentTypeEnum.OPT_100.ToString();
                norralinTradeOrderModel.tradeOrderType = EnumClass.TradeOrderTypeEnum.TOT_001.ToString();
                norralinTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_001.ToString();
                norralinTradeOrderModel.money = money;
                CmLocalTradeOrder_BLL.Instance().AddLocalTradeOrder(norralinTradeOrderModel);
            }

            ApiMember_GiveCard giveCardModel = null;
            GetApiMemberGiveCard(money, norralinTradeOrderModel.tradeNo, ref giveCardModel);
            JsonParams = GetLanvetro8Link.createJsonParams(giveCardModel);
            retString = "";
            ApiMember_ReciveTradeOrder reciveTradeOrderModel = null;
            // The response is parsed only when the send reports success. Otherwise the model stays
            // null, and the check below treats that the same way as a non-200 code.
            if (SendDataToCloud.SendPostDataToCloud(BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberGiveCard, JsonParams, ref retString, false, 60))
            {
                reciveTradeOrderModel = JsonConvert.DeserializeObject<ApiMember_ReciveTradeOrder>(retString);
            }
            if (reciveTradeOrderModel == null || reciveTradeOrderModel.resultCode != "200")
            {
                // Without a parsed response, the raw returned text becomes the note, which is also
                // shown to the cashier.
                norralinTradeOrderModel.notes = reciveTradeOrderModel == null ? retString : (reciveTradeOrderModel.resultDesc ?? "");
                norralinTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_003.ToString();
                norralinTradeOrderModel.updateTime = BasicClass.Instance().GetCurrentDateTime();
                CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(norralinTradeOrderModel);
                Log.BugInfo("会员开卡失败\r\n", retString ?? "");
                BasicClass.Instance().ErrorBox("开卡失败！" + norralinTradeOrderModel.notes);
                return;
            }
            // The member and card ids returned by the server are kept on the local record.
            norralinTradeOrderModel.mbId = reciveTradeOrderModel.mbId;
            norralinTradeOrderModel.mcId = reciveTradeOrderModel.mcId;
            norralinTradeOrderModel.tradeOrderStatus = EnumClass.TradeOrderStatusEnum.TOS_002.ToString();
            norralinTradeOrderModel.updateTime = BasicClass.Instance().GetCurrentDateTime();
            CmLocalTradeOrder_BLL.Instance().AlterLocalTradeOrder(norralinTradeOrderModel);

            string mobile = giveCardModel.mobile;
            // Only the first 3 and last 4 digits go into the system log, so 13800001111 becomes
            // 138****1111. The 11-character check above keeps these substrings in range.
            string confidentialMobile = string.Format("{0}****{1}", mobile.Substring(0, 3), mobile.Substring(7, 4));
            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("新开卡{0}会员并充值{1}元", confidentialMobile, reciveTradeOrderModel.realRechargeMoney));
            // A value that fails to parse sets the field to 0.
            decimal.TryParse(reciveTradeOrderModel.currentBalance, out currentBalance);
            int.TryParse(reciveTradeOrderModel.currentIntegral, out currentIntegral);
            // 有充值时打印充值小票
            if (money > 0)
            {
                // The receipt uses the server's recharge, balance and points figures together with
                // the payment rows built for the request.
                MemberRechargeOrder memberBillModel = new MemberRechargeOrder();
                memberBillModel.tradeNo = norralinTradeOrderModel.tradeNo;
                memberBillModel.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                memberBillModel.operationName = BasicClass.Instance().basicInfo.name;
                memberBillModel.mobile = mobile;
                memberBillModel.createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                memberBillModel.rechargeMoney = reciveTradeOrderModel.rechargeMoney;
                memberBillModel.realRechargeMoney = reciveTradeOrderModel.realRechargeMoney;
                memberBillModel.currentBalance = reciveTradeOrderModel.currentBalance;
                memberBillModel.currentIntegral = reciveTradeOrderModel.currentIntegral;
                memberBillModel.addIntegral = reciveTradeOrderModel.addIntegral;
                memberBillModel.giveMoney = reciveTradeOrderModel.giveMoney;
                memberBillModel.memberPayment = giveCardModel.memberPayment;
                string printData = "";
                // The phone display setting is copied into basicInfo before printing, with null
                // stored as empty text.
                BasicClass.Instance().basicInfo.isAllDisplayTel = BasicClass.Instance().displayTelSetting.setInformation ?? "";
                PrintRechargeBill.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, memberBillModel, false, ref printData);
            }
            // When the panel's check flag is set, the member list search box is given the new
            // mobile number and its search is run.
            if (recPayInfo.picCheckFlag)
            {
                BasicClass.Instance().myFrmDish.myFrmMember.memberList1.tbCardNo.Text = mobile;
                BasicClass.Instance().myFrmDish.myFrmMember.memberList1.btnFind_Eat_Click(null, null);
            }
            BasicClass.Instance().SuccessBox("开卡成功！");
            // Clearing also drops the trade order object, so the next card gets its own trade
            // number.
            CardOpenSuccess();
        }

        /// <summary>
        /// 开卡成功后清空页面，准备下一张卡
        /// </summary>
        public void CardOpenSuccess()
        {
            Init();
        }

        /// <summary>
        /// 会员卡类型下拉项
        /// </summary>
        private class CardClassItem
        {
            /// <summary>
            /// ToString returns the name so the combo box displays it, while mcclassId is read back
            /// from the selected item.
            /// </summary>
            public string mcclassId;
            public string name;
            public CardClassItem(string mcclassId, string name)
            {
                this.mcclassId = mcclassId;
                this.name = name;
            }
            public override string ToString()
            {
                return name;
            }
        }

        /// <summary>
        /// The five label and input pairs are laid out two per row. Index i sits at x 20 when even
        /// and at x 470 when odd, and y is 20 plus 60 per row, so i=3 lands at (470, 80) and i=4 at
        /// (20, 140). Each input starts 115 pixels to the right of its label.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.tbMobile = new TextBox();
            this.tbName = new TextBox();
            this.cbCardClass = new ComboBox();
            this.tbCardNo = new TextBox();
            this.tbPwd = new TextBox();
            this.recPayInfo = new RecPayInfo();
            this.btnSave = new MyButton();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3, label4, label5 };
            string[] texts = { "手机号：", "姓名：", "卡类型：", "实体卡号：", "密码：" };
            Control[] inputs = { tbMobile, tbName, cbCardClass, tbCardNo, tbPwd };
            string[] names = { "tbMobile", "tbName", "cbCardClass", "tbCardNo", "tbPwd" };
            for (int i = 0; i < labels.Length; i++)
            {
                int x = i % 2 == 0 ? 20 : 470;
                int y = 20 + (i / 2) * 60;
                labels[i].Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
                labels[i].Location = new Point(x, y + 4);
                labels[i].Name = "label" + (i + 1);
                labels[i].Size = new Size(110, 30);
                labels[i].Text = texts[i];
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                inputs[i].Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point);
                inputs[i].Location = new Point(x + 115, y);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(300, 34);
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.tbMobile.MaxLength = 11;
            this.cbCardClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbPwd.PasswordChar = '*';
            this.tbPwd.MaxLength = 6;
            // 
            // recPayInfo
            // 
            //支付面板按默认字体布局（与充值窗体相同），不继承开卡页的22像素字体而放大
            this.recPayInfo.Font = Control.DefaultFont;
            this.recPayInfo.Location = new Point(0, 200);
            this.recPayInfo.Name = "recPayInfo";
            this.recPayInfo.Size = new Size(916, 310);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnSave.Cursor = Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(358, 560);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(200, 56);
            this.btnSave.Text = "开卡";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // CardOpen
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.recPayInfo);
            this.Controls.Add(this.btnSave);
            this.Name = "CardOpen";
            this.Size = new Size(916, 680);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
