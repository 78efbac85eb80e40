/*
 * Closes out a cashier shift on this register. On load it reads when the last shift ended, asks
 * the business layer for each payment method's amount due since then, and shows one editable row
 * per method with the counted amount preset to that due amount. Editing a counted amount refreshes
 * that row's difference and the overall totals. The shift button checks the float, gathers
 * discount and bill statistics plus one detail row per payment method, saves them together as one
 * shift record, logs and prints a ticket, then puts a fresh copy of this page on the main panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;

namespace PelroRen.canyin_main
{
    /// <summary>
    /// 交班（清款并打印）：按支付方式列出本班应收，录入实点金额后保存交班记录并打印交班小票
    /// </summary>
    public class frmShift : Form
    {
        private IContainer components = null;
        private Label labelName;
        private Label lbShiftInfo;
        private Label lbTitle1;
        private Label lbTitle2;
        private Label lbTitle3;
        private Label lbTitle4;
        private FlowLayoutPanel flpShiftTotal;
        private Label label1;
        private TextBox tbSparePrice;
        private Label label2;
        private Label lbTotal;
        private MyButton btnShift;
        /// <summary>
        /// Host form, kept so that after a successful shift this page can be replaced by a new
        /// instance on the main panel.
        /// </summary>
        private frmMain myFrmMain = null;
        /// <summary>
        /// 本班开始时间（上次交班时间）
        /// </summary>
        private string lastShiftTime = "";

        public frmShift(frmMain myFrmMain)
        {
            InitializeComponent();
            this.myFrmMain = myFrmMain;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The start time read here drives every later query and the save, so all of them cover
            // the same period.
            lastShiftTime = NorralinShiftRecord_BLL.Instance().GetLastShiftTime();
            lbShiftInfo.Text = string.Format("交班人：{0}    开始时间：{1}    收银机编号：{2}", BasicClass.Instance().basicInfo.name, lastShiftTime, BasicClass.Instance().basicInfo.deviceNo);
            // The checked-out and returned-order bill statuses, the coupon payment type, the
            // period start, the chain, store and device identity and the settlement-time flag all
            // go to the query; the first table is expected to hold one row per payment method.
            DataSet ds = NorralinBillPayMent_BLL.Instance().GetShiftList((int)EnumClass.BillStatus.checkOut, (int)EnumClass.BillStatus.retrunOrder, (int)EnumClass.PaymentType.COUPON,
                lastShiftTime, BasicClass.Instance().basicInfo.chainId, BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo, GetIsShiftBySettlementTime());
            // Cleared first so that only the rows from this load are shown and summed.
            flpShiftTotal.Controls.Clear();
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    decimal money = 0;
                    // Appending "" turns a database null into an empty string, and a failed parse
                    // leaves money at 0, so a bad or missing amount shows as a zero row instead of
                    // throwing.
                    decimal.TryParse(row["money"] + "", out money);
                    MyShiftTotal shiftTotal = new MyShiftTotal();
                    shiftTotal.cptId = row["cpt_id"] + "";
                    shiftTotal.cptName = row["cpt_name"] + "";
                    shiftTotal.paymentType = row["payment_type"] + "";
                    shiftTotal.payMoney = money;
                    // 实点金额默认等于应收，收银员按实际清点修改
                    shiftTotal.stocktakingMoney = money;
                    shiftTotal.FillData();
                    shiftTotal.tbStocktakingMoney.ReadOnly = false;
                    // Attached after FillData, so any text FillData writes into the box does not
                    // run the handler.
                    shiftTotal.tbStocktakingMoney.TextChanged += new EventHandler(tbStocktakingMoney_TextChanged);
                    shiftTotal.Margin = new Padding(0, 0, 0, 6);
                    flpShiftTotal.Controls.Add(shiftTotal);
                }
            }
            // Run even when the query returned nothing, so the total line then reads 0 for all
            // three amounts.
            ComputeTotal();
        }

        private string GetIsShiftBySettlementTime()
        {
            // Returns "1" when no store record is loaded or its flag is null, and the stored flag
            // otherwise; the list query, the statistics query and the save all use this value.
            return BasicClass.Instance().cmRest == null ? "1" : (BasicClass.Instance().cmRest.isShiftBySettlementTime ?? "1");
        }

        private void tbStocktakingMoney_TextChanged(object sender, EventArgs e)
        {
            MyShiftTotal shiftTotal = (MyShiftTotal)((Control)sender).Parent;
            decimal stocktakingMoney = 0;
            // Text that does not parse, such as an empty box, counts as 0 counted money.
            decimal.TryParse(shiftTotal.tbStocktakingMoney.Text, out stocktakingMoney);
            shiftTotal.stocktakingMoney = stocktakingMoney;
            // Difference is counted minus due; for example due 100 and counted 98 shows -2, and
            // "0.##" drops trailing zeros so 2.50 shows as 2.5.
            shiftTotal.Controls["lbOverflowMoney"].Text = (stocktakingMoney - shiftTotal.payMoney).ToString("0.##");
            ComputeTotal();
        }

        private void ComputeTotal()
        {
            decimal total = 0, stocktaking = 0;
            // Every control in the panel is cast to MyShiftTotal, so only such rows may be added
            // to flpShiftTotal.
            foreach (MyShiftTotal shiftTotal in flpShiftTotal.Controls)
            {
                total += shiftTotal.payMoney;
                stocktaking += shiftTotal.stocktakingMoney;
            }
            // For example rows due 100 and 50 with counted 98 and 50 give 应收 150, 实点 148 and 溢缺
            // -2.
            lbTotal.Text = string.Format("应收 {0}    实点 {1}    溢缺 {2}", total.ToString("0.##"), stocktaking.ToString("0.##"), (stocktaking - total).ToString("0.##"));
        }

        /// <summary>
        /// 清款并打印
        /// </summary>
        private void btnShift_Click(object sender, EventArgs e)
        {
            decimal sparePrice = 0;
            // An empty float box is allowed and saves 0; only a non-empty value that fails to
            // parse stops the shift.
            if (tbSparePrice.Text.Trim() != "" && !decimal.TryParse(tbSparePrice.Text.Trim(), out sparePrice))
            {
                BasicClass.Instance().ErrorBox("请输入正确的备用金!");
                tbSparePrice.Focus();
                return;
            }
            if (!BasicClass.Instance().IsMsgBox("确定交班吗？"))
            {
                return;
            }
            string now = BasicClass.Instance().GetCurrentDateTime();
            NorralinShiftRecord shiftRecord = new NorralinShiftRecord();
            shiftRecord.shiftId = Lanvetro8Config.GetGuid();
            shiftRecord.userId = BasicClass.Instance().basicInfo.userId;
            shiftRecord.loginUserName = BasicClass.Instance().basicInfo.loginUserName;
            shiftRecord.name = BasicClass.Instance().basicInfo.name;
            // An empty start time is stored as null.
            shiftRecord.lastShiftTime = string.IsNullOrEmpty(lastShiftTime) ? null : lastShiftTime;
            shiftRecord.sparePrice = sparePrice;
            shiftRecord.chainId = BasicClass.Instance().basicInfo.chainId;
            shiftRecord.restId = BasicClass.Instance().basicInfo.restId;
            shiftRecord.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            shiftRecord.createBy = BasicClass.Instance().basicInfo.userId;
            shiftRecord.createTime = now;
            shiftRecord.updateBy = BasicClass.Instance().basicInfo.userId;
            shiftRecord.updateTime = now;
            shiftRecord.deleteFlag = 0;
            shiftRecord.isRestBussiness = false;
            // Must run before saving, because it fills the statistics objects on the record.
            GetShiftStatistics(shiftRecord);
            IncomeSummaryRecord incomeSummary = new IncomeSummaryRecord();
            incomeSummary.shiftDetail = new List<IncomeSummaryDetail>();
            List<NorralinShiftIncomeDetail> incomeDetailList = new List<NorralinShiftIncomeDetail>();
            // Each row produces both a summary line for the ticket and a detail entity for
            // storage, both with overflow = counted - due, and the summary totals are accumulated
            // in the same pass.
            foreach (MyShiftTotal shiftTotal in flpShiftTotal.Controls)
            {
                IncomeSummaryDetail summaryDetail = new IncomeSummaryDetail();
                summaryDetail.PayName = shiftTotal.cptName;
                summaryDetail.PayMoney = shiftTotal.payMoney;
                summaryDetail.StocktakingMoney = shiftTotal.stocktakingMoney;
                summaryDetail.OverflowMoney = shiftTotal.stocktakingMoney - shiftTotal.payMoney;
                incomeSummary.shiftDetail.Add(summaryDetail);
                incomeSummary.totalMoney += summaryDetail.PayMoney;
                incomeSummary.stocktakingMoney += summaryDetail.StocktakingMoney;
                incomeSummary.overflowMoney += summaryDetail.OverflowMoney;

                NorralinShiftIncomeDetail incomeDetail = new NorralinShiftIncomeDetail();
                incomeDetail.sidId = Lanvetro8Config.GetGuid();
                incomeDetail.shiftId = shiftRecord.shiftId;
                incomeDetail.cptId = shiftTotal.cptId;
                incomeDetail.paymentType = shiftTotal.paymentType ?? "";
                incomeDetail.cptName = shiftTotal.cptName;
                incomeDetail.carryingMoney = shiftTotal.payMoney;
                incomeDetail.stocktakingMoney = shiftTotal.stocktakingMoney;
                incomeDetail.overflowMoney = shiftTotal.stocktakingMoney - shiftTotal.payMoney;
                incomeDetail.chainId = shiftRecord.chainId;
                incomeDetail.restId = shiftRecord.restId;
                incomeDetail.deviceNo = shiftRecord.deviceNo;
                incomeDetail.createBy = shiftRecord.createBy;
                incomeDetail.createTime = now;
                incomeDetail.updateBy = shiftRecord.updateBy;
                incomeDetail.updateTime = now;
                incomeDetail.deleteFlag = 0;
                incomeDetailList.Add(incomeDetail);
            }
            shiftRecord.incomeSummaryRecordEntity = incomeSummary;
            // Saved with the same status codes, start time and settlement flag used to load the
            // list; on failure nothing is logged or printed and the page stays as it is.
            if (!NorralinShiftRecord_BLL.Instance().SaveShiftRecord(shiftRecord, incomeDetailList, (int)EnumClass.BillStatus.checkOut, (int)EnumClass.BillStatus.retrunOrder, lastShiftTime, GetIsShiftBySettlementTime()))
            {
                BasicClass.Instance().ErrorBox("交班失败!");
                return;
            }
            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.SHIFT).ToString(), BasicClass.Instance().basicInfo.name + "交班");
            string errorInfo = "";
            // The shift is already saved at this point, so a print failure only shows a warning
            // with the printer's error text.
            if (!PrintShiftTicket.Instance().PrintTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, shiftRecord, ref errorInfo))
            {
                BasicClass.Instance().ErrorBox("交班成功，交班小票打印失败！" + errorInfo);
            }
            else
            {
                BasicClass.Instance().SuccessBox("交班成功!");
            }
            // The new instance's OnLoad reads the last shift time again and reloads the totals
            // from scratch.
            myFrmMain.displayFormOnPanel(new frmShift(myFrmMain));
        }

        /// <summary>
        /// 本班账单的优惠统计和单据统计
        /// </summary>
        private void GetShiftStatistics(NorralinShiftRecord shiftRecord)
        {
            PreferentialStatistics preferential = new PreferentialStatistics();
            BillStatistics billStatistics = new BillStatistics();
            DataTable dt = NorralinBill_BLL.Instance().GetShiftStatistics(lastShiftTime, shiftRecord.chainId, shiftRecord.restId, shiftRecord.deviceNo, GetIsShiftBySettlementTime());
            // When the query returns no row, both statistics objects keep their default values;
            // only the first row is read.
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                preferential.voucherCount = Convert.ToInt32(row["voucher_count"]);
                preferential.realVoucherMoney = Convert.ToDecimal(row["real_voucher_money"]);
                preferential.realCouponCount = Convert.ToInt32(row["coupon_count"]);
                preferential.realCouponMoney = Convert.ToDecimal(row["real_coupon_money"]);
                preferential.realCreditsCount = Convert.ToInt32(row["real_credits_count"]);
                preferential.realCreditsMoney = Convert.ToDecimal(row["real_credits_money"]);
                preferential.billFreeCount = Convert.ToInt32(row["bill_free_count"]);
                preferential.billFreePayableCost = Convert.ToDecimal(row["bill_free_payable_cost"]);
                preferential.manualDiscountCount = Convert.ToInt32(row["manual_discount_count"]);
                preferential.manualDiscount = Convert.ToDecimal(row["manual_discount"]);
                preferential.memberPriceDiscountCount = Convert.ToInt32(row["member_price_discount_count"]);
                preferential.memberPriceDiscountMoney = Convert.ToDecimal(row["member_price_discount_money"]);
                preferential.memberDiscountCount = Convert.ToInt32(row["member_discount_count"]);
                preferential.memberDiscountMoney = Convert.ToDecimal(row["member_discount_money"]);
                preferential.singleDiscountCount = Convert.ToInt32(row["single_discount_count"]);
                preferential.singleDiscountMoeny = Convert.ToDecimal(row["single_discount_moeny"]);
                // Only the eight money amounts are added up; the counts are stored but not summed.
                preferential.totalPreferentialMoney = preferential.realVoucherMoney + preferential.realCouponMoney + preferential.realCreditsMoney + preferential.billFreePayableCost
                    + preferential.manualDiscount + preferential.memberPriceDiscountMoney + preferential.memberDiscountMoney + preferential.singleDiscountMoeny;
                billStatistics.normalCount = Convert.ToInt32(row["normal_count"]);
                billStatistics.returnBillCount = Convert.ToInt32(row["return_bill_count"]);
                billStatistics.returnDishCount = Convert.ToInt32(row["return_dish_count"]);
                billStatistics.changeDishCount = Convert.ToInt32(row["change_dish_count"]);
                billStatistics.noCheckDeliveryCount = Convert.ToInt32(row["no_check_delivery_count"]);
                billStatistics.cancelDeliveryCount = Convert.ToInt32(row["cancel_delivery_count"]);
            }
            shiftRecord.preferentialStatistics = preferential;
            shiftRecord.billStatisticsEntity = billStatistics;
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
        /// The five label arrays are matched by index, so a label added or moved needs its entry at
        /// the same position in names, texts, points and sizes; labelName's font is set again after
        /// the loop, making it 16 instead of 15.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.lbShiftInfo = new Label();
            this.lbTitle1 = new Label();
            this.lbTitle2 = new Label();
            this.lbTitle3 = new Label();
            this.lbTitle4 = new Label();
            this.flpShiftTotal = new FlowLayoutPanel();
            this.label1 = new Label();
            this.tbSparePrice = new TextBox();
            this.label2 = new Label();
            this.lbTotal = new Label();
            this.btnShift = new MyButton();
            this.SuspendLayout();
            Label[] labels = { labelName, lbShiftInfo, lbTitle1, lbTitle2, lbTitle3, lbTitle4, label1, label2, lbTotal };
            string[] names = { "labelName", "lbShiftInfo", "lbTitle1", "lbTitle2", "lbTitle3", "lbTitle4", "label1", "label2", "lbTotal" };
            string[] texts = { "首页>门店管理>交班", "", "支付方式", "应收", "实点", "溢缺", "备用金：", "合计：", "" };
            Point[] points = { new Point(20, 15), new Point(20, 55), new Point(40, 100), new Point(190, 100), new Point(262, 100), new Point(336, 100), new Point(500, 110), new Point(500, 170), new Point(580, 170) };
            Size[] sizes = { new Size(400, 28), new Size(980, 30), new Size(150, 26), new Size(70, 26), new Size(70, 26), new Size(70, 26), new Size(80, 30), new Size(80, 30), new Size(420, 30) };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                labels[i].Location = points[i];
                labels[i].Name = names[i];
                labels[i].Size = sizes[i];
                labels[i].Text = texts[i];
                this.Controls.Add(labels[i]);
            }
            this.labelName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            // 
            // flpShiftTotal
            // 
            this.flpShiftTotal.AutoScroll = true;
            this.flpShiftTotal.FlowDirection = FlowDirection.TopDown;
            this.flpShiftTotal.WrapContents = false;
            this.flpShiftTotal.Location = new Point(20, 130);
            this.flpShiftTotal.Name = "flpShiftTotal";
            this.flpShiftTotal.Size = new Size(420, 550);
            // 
            // tbSparePrice
            // 
            this.tbSparePrice.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.tbSparePrice.Location = new Point(580, 106);
            this.tbSparePrice.MaxLength = 9;
            this.tbSparePrice.Name = "tbSparePrice";
            this.tbSparePrice.Size = new Size(160, 30);
            this.Controls.Add(this.tbSparePrice);
            // 
            // btnShift
            // 
            this.btnShift.BackColor = Color.FromArgb(255, 136, 42);
            this.btnShift.Cursor = Cursors.Hand;
            this.btnShift.FlatAppearance.BorderSize = 0;
            this.btnShift.FlatStyle = FlatStyle.Flat;
            this.btnShift.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnShift.ForeColor = Color.White;
            this.btnShift.Location = new Point(580, 240);
            this.btnShift.Name = "btnShift";
            this.btnShift.Size = new Size(200, 56);
            this.btnShift.Text = "清款并打印";
            this.btnShift.UseVisualStyleBackColor = false;
            this.btnShift.Click += new EventHandler(this.btnShift_Click);
            // 
            // frmShift
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 703);
            this.Controls.Add(this.flpShiftTotal);
            this.Controls.Add(this.btnShift);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmShift";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
