/*
 * Shows one bill's amounts and its payment lines as text in two stacked labels. FillPayInfo writes
 * the bill summary into the upper label and one line per payment into the lower one, and each call
 * replaces both texts. The panel has a fixed size of 310 by 168 pixels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MyModel;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// 查单时显示账单的金额和支付方式
    /// </summary>
    public class BillPayInfo : UserControl
    {
        private Label lbBillInfo;
        private Label lbPayInfo;
        private IContainer components = null;

        public BillPayInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 填充账单支付信息
        /// </summary>
        /// <param name="norralinBill">账单</param>
        /// <param name="norralinBillPayments">支付方式</param>
        /// <param name="isShowAllInfo">true显示全部金额明细，false（外送信息占位时）只显示应收实收</param>
        public void FillPayInfo(NorralinBill norralinBill, List<NorralinBillPayment> norralinBillPayments, bool isShowAllInfo)
        {
            StringBuilder sbBill = new StringBuilder();
            sbBill.AppendLine("单号：" + norralinBill.billNo + "    牌号：" + norralinBill.number);
            // When false, the time and cashier line and the original price, discount and rounding
            // line are skipped. Only the bill number line and the receivable, received and change
            // line remain.
            if (isShowAllInfo)
            {
                sbBill.AppendLine("时间：" + norralinBill.payTime + "    收银员：" + norralinBill.name);
                sbBill.AppendLine("原价：￥" + norralinBill.oriTotalCost.ToString("0.##") + "    优惠：￥" + norralinBill.discountCost.ToString("0.##") + "    抹零：￥" + norralinBill.molingModeCost.ToString("0.##"));
            }
            // The format "0.##" drops trailing zeros and keeps at most two decimals, so 12.50
            // shows as 12.5 and 30.00 shows as 30.
            sbBill.AppendLine("应收：￥" + norralinBill.payableCost.ToString("0.##") + "    实收：￥" + norralinBill.realCost.ToString("0.##") + "    找零：￥" + norralinBill.oddChange.ToString("0.##"));
            lbBillInfo.Text = sbBill.ToString();

            StringBuilder sbPay = new StringBuilder();
            // A null list leaves the payment label empty. A payment with a null name shows only
            // the colon and the amount.
            if (norralinBillPayments != null)
            {
                foreach (NorralinBillPayment payment in norralinBillPayments)
                {
                    sbPay.AppendLine((payment.cptName ?? "") + "：￥" + payment.money.ToString("0.##"));
                }
            }
            lbPayInfo.Text = sbPay.ToString();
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
            this.lbBillInfo = PelroRen.UiStyle.Label("lbBillInfo", "", 0, 0, 310, 90, 14F, PelroRen.UiStyle.Gray);
            this.lbPayInfo = PelroRen.UiStyle.Label("lbPayInfo", "", 0, 90, 310, 80, 14F, PelroRen.UiStyle.Orange);
            this.SuspendLayout();
            this.lbBillInfo.Dock = DockStyle.Top;
            this.lbBillInfo.Padding = new Padding(5, 5, 5, 0);
            this.lbBillInfo.TextAlign = ContentAlignment.TopLeft;
            this.lbPayInfo.Dock = DockStyle.Fill;
            this.lbPayInfo.Padding = new Padding(5, 0, 5, 0);
            this.lbPayInfo.TextAlign = ContentAlignment.TopLeft;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbPayInfo);
            this.Controls.Add(this.lbBillInfo);
            this.Name = "BillPayInfo";
            this.Size = new Size(310, 168);
            this.ResumeLayout(false);
        }
    }
}
