/*
 * Lets an operator spend a member's points on a coupon. On load the dialog asks the member service
 * which coupons the card can exchange and what its current points are. It builds one
 * BtnExchangeCoupon per coupon in a scrolling panel and keeps the chosen button in selCoupon.
 * Confirming checks the points locally, posts the coupon's iescrId to the exchange endpoint, and
 * on a 200 result code refreshes currentIntegral, logs the operation and closes with
 * DialogResult.OK, so the caller can read currentIntegral. A server failure shows an error and
 * leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// 积分兑换优惠券：列出会员可兑换的券，选中一张用积分兑换
    /// </summary>
    public class frmIntegralExchange : MyFrmBox
    {
        private IContainer components = null;
        private Label label1;
        private Label lbIntegral;
        private FlowLayoutPanel flpCoupon;
        private MyButton btnSave;
        private MyButton btnCancel;
        /// <summary>
        /// Member card ID sent with both the query and the exchange request; it is an empty string
        /// when the constructor got null.
        /// </summary>
        private string mcId = "";
        /// <summary>
        /// 兑换后的会员积分
        /// </summary>
        public int currentIntegral = 0;
        /// <summary>
        /// 选中的券
        /// </summary>
        private BtnExchangeCoupon selCoupon = null;

        public frmIntegralExchange(string mcId)
        {
            InitializeComponent();
            this.mcId = mcId ?? "";
            SetTitle("积分兑换");
        }

        /// <summary>
        /// Loading happens here, after base.OnLoad, rather than in the constructor, so the request
        /// runs when the form is being shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadExchangeInfo();
        }

        /// <summary>
        /// 查询可兑换的优惠券和当前积分
        /// </summary>
        private void LoadExchangeInfo()
        {
            // Clearing the panel and the selection first means a reload never leaves an old button
            // selected or listed twice.
            flpCoupon.Controls.Clear();
            selCoupon = null;
            string sendData = GetLanvetro8Link.createJsonParams(new
            {
                chainId = BasicClass.Instance().basicInfo.chainId,
                restId = BasicClass.Instance().basicInfo.restId,
                deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                mcId = mcId
            });
            string resultStr = "";
            string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.canExchangeInfo;
            if (!SendDataToCloud.SendPostDataToCloud(url, sendData, ref resultStr, true, 30))
            {
                Log.BugInfo("查询可兑换优惠券失败\r\n", resultStr ?? "");
                BasicClass.Instance().ErrorBox(resultStr);
                return;
            }
            ApiMember_ReciveMemberInfo result = JsonConvert.DeserializeObject<ApiMember_ReciveMemberInfo>(resultStr);
            if (result.resultCode != "200")
            {
                BasicClass.Instance().ErrorBox(result.resultDesc ?? "");
                return;
            }
            // When the value is missing or not an integer, TryParse sets currentIntegral to 0, so
            // the label shows 0 and any coupon needing a positive number of points fails the local
            // check.
            int.TryParse(result.currentIntegral, out currentIntegral);
            lbIntegral.Text = currentIntegral.ToString();
            List<MemberCoupon> couponList = new List<MemberCoupon>();
            // A non-null exchangeList is used alone; only when it is null are the discount,
            // general and gift lists appended, in that order, skipping any that are null.
            if (result.exchangeList != null)
            {
                couponList.AddRange(result.exchangeList);
            }
            else
            {
                if (result.canBeExchangeDiscountList != null) couponList.AddRange(result.canBeExchangeDiscountList);
                if (result.canBeExchangeGeneralList != null) couponList.AddRange(result.canBeExchangeGeneralList);
                if (result.canBeExchangeGiftList != null) couponList.AddRange(result.canBeExchangeGiftList);
            }
            foreach (MemberCoupon coupon in couponList)
            {
                BtnExchangeCoupon btn = new BtnExchangeCoupon();
                decimal couponMoney = 0;
                // Unparseable money strings leave 0, so a bad couponMoney or applyMoney shows as 0
                // instead of throwing.
                decimal.TryParse(coupon.couponMoney, out couponMoney);
                decimal applyMoney = 0;
                decimal.TryParse(coupon.applyMoney, out applyMoney);
                btn.SetInfo(couponMoney, coupon.couponName, applyMoney, coupon.couponCount, coupon.validityStartDay, coupon.validityDay, coupon.needIntegral,
                    coupon.consumeScene, coupon.couponType, coupon.couponDiscount, coupon.isFixed, coupon.fixedStart, coupon.fixedEnd, coupon.isHasDish, coupon.isHasRest);
                btn.iescrId = coupon.iescrId;
                // The MemberCoupon kept in Tag is what btnSave_Click reads back for needIntegral
                // and couponName.
                btn.Tag = coupon;
                btn.Margin = new Padding(0, 0, 10, 10);
                btn.Click += new EventHandler(btnCoupon_Click);
                flpCoupon.Controls.Add(btn);
            }
            // An empty list only shows a message; the dialog stays open with nothing to pick, so
            // confirming reports that no coupon is selected.
            if (couponList.Count == 0)
            {
                BasicClass.Instance().MsgBox("没有可兑换的优惠券！");
            }
        }

        /// <summary>
        /// Keeps a single selection: the previous button returns to its default look before the
        /// clicked one is marked.
        /// </summary>
        private void btnCoupon_Click(object sender, EventArgs e)
        {
            if (selCoupon != null)
            {
                selCoupon.DefaultStatus();
            }
            selCoupon = (BtnExchangeCoupon)sender;
            selCoupon.SelectedStatus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (selCoupon == null)
            {
                BasicClass.Instance().ErrorBox("请选择要兑换的优惠券！");
                return;
            }
            MemberCoupon coupon = (MemberCoupon)selCoupon.Tag;
            // The points check runs locally before any request: a coupon needing 500 with 300
            // points is refused, while one needing 300 with 300 points passes.
            if (coupon.needIntegral > currentIntegral)
            {
                BasicClass.Instance().ErrorBox("积分不足，不能兑换！");
                return;
            }
            string sendData = GetLanvetro8Link.createJsonParams(new
            {
                chainId = BasicClass.Instance().basicInfo.chainId,
                restId = BasicClass.Instance().basicInfo.restId,
                deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                userId = BasicClass.Instance().basicInfo.userId,
                userName = BasicClass.Instance().basicInfo.name,
                mcId = mcId,
                iescrId = selCoupon.iescrId
            });
            string resultStr = "";
            string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.integralExchange;
            // Only iescrId identifies the coupon to the service; the points cost is not sent.
            if (!SendDataToCloud.SendPostDataToCloud(url, sendData, ref resultStr, true, 30))
            {
                Log.BugInfo("积分兑换失败\r\n", resultStr ?? "");
                BasicClass.Instance().ErrorBox(resultStr);
                return;
            }
            // The exchange reply is read with the same member-info shape as the query, so
            // currentIntegral can be taken from it.
            ApiMember_ReciveMemberInfo result = JsonConvert.DeserializeObject<ApiMember_ReciveMemberInfo>(resultStr);
            if (result.resultCode != "200")
            {
                BasicClass.Instance().ErrorBox(result.resultDesc ?? "");
                return;
            }
            // 服务没有返回积分时按兑换所需积分扣减
            if (!int.TryParse(result.currentIntegral, out currentIntegral))
            {
                currentIntegral = currentIntegral - coupon.needIntegral;
            }
            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("会员用{0}积分兑换{1}", coupon.needIntegral, coupon.couponName));
            BasicClass.Instance().SuccessBox("兑换成功！");
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
            this.label1 = new Label();
            this.lbIntegral = new Label();
            this.flpCoupon = new FlowLayoutPanel();
            this.btnSave = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(20, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 30);
            this.label1.Text = "当前积分：";
            // 
            // lbIntegral
            // 
            this.lbIntegral.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbIntegral.ForeColor = Color.FromArgb(249, 125, 4);
            this.lbIntegral.Location = new Point(130, 60);
            this.lbIntegral.Name = "lbIntegral";
            this.lbIntegral.Size = new Size(200, 30);
            this.lbIntegral.Text = "0";
            // 
            // flpCoupon
            // 
            this.flpCoupon.AutoScroll = true;
            this.flpCoupon.Location = new Point(20, 100);
            this.flpCoupon.Name = "flpCoupon";
            this.flpCoupon.Size = new Size(960, 420);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(510, 535);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(160, 48);
            this.btnSave.Text = "兑换";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.Location = new Point(330, 535);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(160, 48);
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmIntegralExchange
            // 
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbIntegral);
            this.Controls.Add(this.flpCoupon);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmIntegralExchange";
            this.ResumeLayout(false);
        }
    }
}
