/*
 * Shows coupon details in a read-only text box. If the caller passes usage notes, they are shown
 * as given. Otherwise OnLoad asks the member service for the coupon by mcoId, waits for the reply,
 * and formats the name, the validity period and any non-empty conditions into lines. Errors from
 * the request or from the service are shown in the same box instead of the details.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen
{
    /// <summary>
    /// 优惠券详情/使用须知：按会员优惠券ID向会员服务查询后显示
    /// </summary>
    public class FrmCouponUseNotice : MyFrmBox
    {
        private IContainer components = null;
        private TextBox tbNotice;
        private MyButton btnOK;
        private string mcoId = "";
        /// <summary>
        /// 已有的使用须知，不为空时直接显示，不再查询
        /// </summary>
        private string useNotice = "";

        public FrmCouponUseNotice(string mcoId, string useNotice, string title)
        {
            InitializeComponent();
            // Null arguments become empty strings, so OnLoad's emptiness test and the request body
            // never see null.
            this.mcoId = mcoId ?? "";
            this.useNotice = useNotice ?? "";
            SetTitle(title);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(useNotice))
            {
                tbNotice.Text = useNotice;
                return;
            }
            // The request body carries the chain, restaurant and device ids from BasicClass along
            // with the coupon id.
            string sendData = GetLanvetro8Link.createJsonParams(new
            {
                chainId = BasicClass.Instance().basicInfo.chainId,
                restId = BasicClass.Instance().basicInfo.restId,
                deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                mcoId = mcoId
            });
            string reciveData = "";
            string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.searchCouponDetail;
            // The call is synchronous and runs inside OnLoad, so the dialog waits for the reply
            // (the timeout argument is 30). On failure, reciveData holds whatever text came back,
            // and that text is shown directly.
            if (!SendDataToCloud.SendPostDataToCloud(url, sendData, ref reciveData, true, 30))
            {
                Log.BugInfo("查询优惠券详情失败\r\n", reciveData ?? "");
                tbNotice.Text = reciveData;
                return;
            }
            ApiMember_ReciveCoupon reciveCoupon = JsonConvert.DeserializeObject<ApiMember_ReciveCoupon>(reciveData);
            // Only resultCode "200" with a coupon object counts as found. Otherwise the service's
            // resultDesc is shown, with 查无结果！ as the fallback when it is null.
            if (reciveCoupon == null || reciveCoupon.resultCode != "200" || reciveCoupon.memberCoupon == null)
            {
                tbNotice.Text = reciveCoupon == null ? "查无结果！" : (reciveCoupon.resultDesc ?? "查无结果！");
                return;
            }
            MemberCoupon coupon = reciveCoupon.memberCoupon;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("名称：" + coupon.couponName);
            sb.AppendLine("有效期：" + coupon.validityDateBegin + " 至 " + coupon.validityDateEnd);
            // Each optional condition is added only when it is non-empty, so a coupon with none of
            // them shows just its name and validity.
            if (!string.IsNullOrEmpty(coupon.applyMoney))
            {
                sb.AppendLine("最低消费：" + coupon.applyMoney);
            }
            if (!string.IsNullOrEmpty(coupon.applyDishDesc))
            {
                sb.AppendLine("适用菜品：" + coupon.applyDishDesc);
            }
            if (!string.IsNullOrEmpty(coupon.applyRestDesc))
            {
                sb.AppendLine("适用门店：" + coupon.applyRestDesc);
            }
            if (!string.IsNullOrEmpty(coupon.couponNotes))
            {
                sb.AppendLine("使用须知：" + coupon.couponNotes);
            }
            tbNotice.Text = sb.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.tbNotice = new TextBox();
            this.btnOK = new MyButton();
            this.SuspendLayout();
            // 
            // tbNotice
            // 
            this.tbNotice.BackColor = Color.White;
            this.tbNotice.BorderStyle = BorderStyle.None;
            this.tbNotice.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbNotice.Location = new Point(25, 60);
            this.tbNotice.Multiline = true;
            this.tbNotice.Name = "tbNotice";
            this.tbNotice.ReadOnly = true;
            this.tbNotice.ScrollBars = ScrollBars.Vertical;
            this.tbNotice.Size = new Size(400, 250);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(155, 325);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 44);
            this.btnOK.Text = "关闭";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // FrmCouponUseNotice
            // 
            this.ClientSize = new Size(450, 390);
            this.Controls.Add(this.tbNotice);
            this.Controls.Add(this.btnOK);
            this.Name = "FrmCouponUseNotice";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
