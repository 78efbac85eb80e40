/*
 * Collects the contact, phone, address, delivery time, remark and invoice choice for a takeaway
 * bill, prefilled from an earlier delivery record, a call log or member info. The caller builds
 * the form with the totals, bill and dishes, may set norralinBillDelivery and isInvoice and call
 * FillCallTel, and then shows it. The Shown handler reads those values, so they must be set before
 * the form is displayed. On confirm, the entries become a new delivery object. In order mode
 * (frmFlag 1) the bill is numbered, stamped and sent to checkout with it, and tickets print on a
 * background thread. In other modes the object is only handed back through norralinBillDelivery.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;

namespace PelroRen
{
    /// <summary>
    /// 外送信息：填写联系人、电话、地址、送达时间、备注和是否开发票。
    /// frmFlag=1（下单）时保存外送订单（账单状态为已下单）并打印厨打单和派送单；
    /// frmFlag=2（结账）时只返回外送信息，由结账页面保存
    /// </summary>
    public class frmDelivery : MyFrmBox
    {
        private Label lbContactPerson;
        private TextBox txtContactPerson;
        private Label lbContactTel;
        private TextBox txtContactTel;
        private Label lbAddress;
        private TextBox txtAddress;
        private Label lbDeliveryTime;
        private TextBox txtDeliveryTime;
        private Label lbRemark;
        private TextBox txtRemark;
        private CheckBox cbInvoice;
        private Label lbTotal;
        private Label lbErrorInfo;
        private MyButton BtnYes;
        private MyButton BtnCancle;
        private IContainer components = null;

        /// <summary>
        /// 外送信息
        /// </summary>
        public NorralinBillDelivery norralinBillDelivery = null;
        /// <summary>
        /// 是否开发票
        /// </summary>
        public bool isInvoice = false;
        /// <summary>
        /// 下单的菜品中是否有沽清菜品
        /// </summary>
        public bool isHasEstimateDish = false;

        /// <summary>
        /// A value of 1 means place the order and print here; any other value only returns the
        /// entered delivery info. It chooses the title, the confirm button text and the branch
        /// taken in BtnYes_Click.
        /// </summary>
        private int frmFlag = 1;
        /// <summary>
        /// Amounts passed in by the caller. In order mode they are copied onto the bill, and
        /// realTotalCost also becomes its payable cost.
        /// </summary>
        private decimal realTotalCost = 0;
        private decimal oriTotalCost = 0;
        private NorralinBill norralinBill = null;
        private List<NorralinBillDishes> norralinBillDishesList = null;
        /// <summary>
        /// Set only through FillCallTel and used as lower-priority sources for prefilling the
        /// contact fields.
        /// </summary>
        private ApiMember_ReciveMemberInfo memberInfo = null;
        private NorralinCallLog callLog = null;

        /// <summary>
        /// x and y place the form's top-left corner on screen, which applies because StartPosition
        /// is set to Manual. The total label shows at most two decimals, so 88.50 shows as 88.5 and
        /// 90.00 as 90.
        /// </summary>
        public frmDelivery(int x, int y, int frmFlag, decimal realTotalCost, decimal oriTotalCost, NorralinBill norralinBill, List<NorralinBillDishes> norralinBillDishesList)
        {
            InitializeComponent();
            this.SetTitle(frmFlag == 1 ? "外送下单" : "外送信息");
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(x, y);
            this.frmFlag = frmFlag;
            this.realTotalCost = realTotalCost;
            this.oriTotalCost = oriTotalCost;
            this.norralinBill = norralinBill;
            this.norralinBillDishesList = norralinBillDishesList;
            this.BtnYes.Text = frmFlag == 1 ? "下单" : "确定";
            this.lbTotal.Text = "应收：￥" + realTotalCost.ToString("0.##");
        }

        /// <summary>
        /// 来电或会员信息带入外送信息
        /// </summary>
        public void FillCallTel(ApiMember_ReciveMemberInfo reciveMemberInfo, NorralinCallLog norralinCallLog)
        {
            // Only stores the references. Nothing reaches the text boxes until the Shown handler
            // runs.
            this.memberInfo = reciveMemberInfo;
            this.callLog = norralinCallLog;
        }

        /// <summary>
        /// Prefills from exactly one source, in priority order: an existing delivery that has a
        /// phone number, then a call log with a phone number, then member info. The call log also
        /// supplies its last address, while member info gives only name and mobile. The delivery
        /// time falls back afterwards to the bill's timing or the immediate-delivery text, only
        /// when the chosen source left it empty. This reads norralinBill.timing, so a bill must
        /// have been passed in.
        /// </summary>
        private void frmDelivery_Shown(object sender, EventArgs e)
        {
            cbInvoice.Checked = isInvoice;
            if (norralinBillDelivery != null && !string.IsNullOrEmpty(norralinBillDelivery.contactTel))
            {
                txtContactPerson.Text = norralinBillDelivery.contactPerson;
                txtContactTel.Text = norralinBillDelivery.contactTel;
                txtAddress.Text = norralinBillDelivery.deliveryAddress;
                txtDeliveryTime.Text = norralinBillDelivery.deliveryTime;
                txtRemark.Text = norralinBillDelivery.deliveryRemark;
            }
            else if (callLog != null && !string.IsNullOrEmpty(callLog.contactTel))
            {
                txtContactPerson.Text = callLog.contactPerson;
                txtContactTel.Text = callLog.contactTel;
                txtAddress.Text = callLog.lastAddress;
            }
            else if (memberInfo != null)
            {
                txtContactPerson.Text = memberInfo.name;
                txtContactTel.Text = memberInfo.mobile;
            }
            if (string.IsNullOrEmpty(txtDeliveryTime.Text))
            {
                txtDeliveryTime.Text = string.IsNullOrEmpty(norralinBill.timing) ? "立即送达" : norralinBill.timing;
            }
            txtContactPerson.Focus();
        }

        /// <summary>
        /// Phone and address are required and are checked after trimming. A whitespace-only value
        /// is rejected with a message and focus moves to that field. Name, time and remark may be
        /// empty.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            lbErrorInfo.Text = "";
            if (txtContactTel.Text.Trim() == "")
            {
                lbErrorInfo.Text = "联系电话不能为空!";
                txtContactTel.Focus();
                return;
            }
            if (txtAddress.Text.Trim() == "")
            {
                lbErrorInfo.Text = "送餐地址不能为空!";
                txtAddress.Focus();
                return;
            }
            BasicInfo basicInfo = BasicClass.Instance().basicInfo;
            string currentTime = BasicClass.Instance().GetCurrentDateTime();
            NorralinBillDelivery delivery = new NorralinBillDelivery();
            // Reusing an existing deliveryId keeps the same id when the form is reopened to edit a
            // delivery. A fresh GUID is generated only when there is none.
            delivery.deliveryId = (norralinBillDelivery != null && !string.IsNullOrEmpty(norralinBillDelivery.deliveryId)) ? norralinBillDelivery.deliveryId : Lanvetro8Config.GetGuid();
            delivery.billId = norralinBill.billId;
            delivery.billNo = norralinBill.billNo;
            delivery.chainId = basicInfo.chainId;
            delivery.restId = basicInfo.restId;
            delivery.deviceNo = basicInfo.deviceNo;
            delivery.contactPerson = txtContactPerson.Text.Trim();
            delivery.contactTel = txtContactTel.Text.Trim();
            delivery.deliveryAddress = txtAddress.Text.Trim();
            delivery.deliveryTime = txtDeliveryTime.Text.Trim();
            delivery.deliveryRemark = txtRemark.Text.Trim();
            delivery.mealWay = (int)EnumClass.MealWay.send;
            delivery.createTime = currentTime;
            delivery.createBy = basicInfo.userId;
            delivery.updateTime = currentTime;
            delivery.updateBy = basicInfo.userId;
            // Written back to the public field so the caller can read the invoice choice in either
            // mode.
            isInvoice = cbInvoice.Checked;

            if (frmFlag == 1)
            {
                string callNo = "";
                int currentCallNo = 0;
                // Fetches the next bill number and fills callNo and currentCallNo by reference. An
                // empty result shows a message and returns, leaving the form open with nothing
                // saved.
                string billNo = BasicClass.Instance().GetMaxBillNo(ref callNo, ref currentCallNo);
                if (string.IsNullOrEmpty(billNo))
                {
                    BasicClass.Instance().MsgBox("获取账单号失败！");
                    return;
                }
                norralinBill.billNo = billNo;
                norralinBill.callNo = callNo;
                norralinBill.createTime = currentTime;
                norralinBill.realTotalCost = realTotalCost;
                norralinBill.oriTotalCost = oriTotalCost;
                norralinBill.payableCost = realTotalCost;
                norralinBill.isInvoice = isInvoice ? 1 : 0;
                norralinBill.timing = delivery.deliveryTime;
                string businessDate = "", startTime = "", endTime = "";
                BasicClass.Instance().GetSettlement(ref businessDate, ref startTime, ref endTime);
                // The business day comes from the settlement period, while the bill day comes from
                // the current time. The two are stored separately.
                norralinBill.businessBelongDay = Convert.ToDateTime(businessDate).ToString("yyyy-MM-dd");
                norralinBill.billBelongDay = Convert.ToDateTime(currentTime).ToString("yyyy-MM-dd");
                // A setting value of "1" turns estimate amount handling on; a missing value counts
                // as off.
                bool isSetEstimateAmount = (BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1";
                // Passes the delivery object and the currentCallNo from the bill number step.
                // isHasEstimateDish is filled by reference so the caller can check it afterwards.
                // On failure a message is shown and the form stays open.
                if (!CheckOut_Bll.Instance().IsCheckOutSuccess(norralinBill, norralinBillDishesList, null, delivery, false, currentCallNo,
                    BasicClass.Instance().cloudUrlPrefix, isSetEstimateAmount, ref isHasEstimateDish))
                {
                    BasicClass.Instance().MsgBox("下单失败!");
                    return;
                }
                // Must be assigned before the print thread starts, because PrintTicketMethod reads
                // the delivery from this field.
                norralinBillDelivery = delivery;
                //打印厨打单和派送单
                Thread printTicket = new Thread(new ThreadStart(PrintTicketMethod));
                // As a background thread it does not keep the process alive on exit. The success
                // message and dialog result do not wait for printing.
                printTicket.IsBackground = true;
                printTicket.Start();
                BasicClass.Instance().SuccessBox("下单成功!");
            }
            else
            {
                norralinBillDelivery = delivery;
            }
            // Setting DialogResult closes a modally shown form. After any early return above, the
            // form stays open for correction.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs on the worker thread and reads the bill, dish list and delivery fields plus shared
        /// settings. Each ticket has its own try block, so a failed kitchen ticket is logged and
        /// the delivery ticket is still attempted.
        /// </summary>
        private void PrintTicketMethod()
        {
            string info = "";
            try
            {
                PrintKichen.Instance().PrintKichenTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().printingProductionLineList,
                    norralinBill, norralinBillDishesList, norralinBillDelivery, BasicClass.Instance().kichenPrintDishNameSetting.setInformation ?? "",
                    BasicClass.Instance().kichenTicketSeqSetting.setInformation ?? "", ref info);
                // A half-second pause after a successful kitchen ticket, before the front-desk job
                // starts.
                Thread.Sleep(500);
            }
            catch (Exception ee)
            {
                Log.BugInfo("厨打小票失败 ！", ee.ToString(), "");
            }
            try
            {
                // Writes the phone display setting onto the shared basicInfo, which is then passed
                // to the front-desk ticket call. A missing setting becomes an empty string.
                BasicClass.Instance().basicInfo.isAllDisplayTel = BasicClass.Instance().displayTelSetting.setInformation ?? "";
                // Prints the front-desk ticket with an empty payment list.
                PrintCheckOut.Instance().PrintFrontDeskTicket(BasicClass.Instance().basicInfo, BasicClass.Instance().frontDeskPrintList, norralinBill, norralinBillDishesList,
                    new List<NorralinBillPayment>(), norralinBillDelivery, false, false, ref info);
            }
            catch (Exception ee)
            {
                Log.BugInfo("派送单打印失败 ！", ee.ToString(), "");
            }
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            // Returns Cancel without touching norralinBillDelivery or isInvoice, so the caller
            // keeps its previous values.
            this.DialogResult = DialogResult.Cancel;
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

        /// <summary>
        /// Tab order runs through the five text boxes, then the invoice check box, then confirm and
        /// cancel. The Shown handler is attached here, which is what makes the prefill run.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbContactPerson = UiStyle.Label("lbContactPerson", "联系人：", 30, 75, 110, 36, 18F, UiStyle.Gray);
            this.txtContactPerson = UiStyle.TextBox("txtContactPerson", 140, 75, 380, 32);
            this.lbContactTel = UiStyle.Label("lbContactTel", "联系电话：", 30, 120, 110, 36, 18F, UiStyle.Gray);
            this.txtContactTel = UiStyle.TextBox("txtContactTel", 140, 120, 380, 20);
            this.lbAddress = UiStyle.Label("lbAddress", "送餐地址：", 30, 165, 110, 36, 18F, UiStyle.Gray);
            this.txtAddress = UiStyle.TextBox("txtAddress", 140, 165, 380, 200);
            this.lbDeliveryTime = UiStyle.Label("lbDeliveryTime", "送达时间：", 30, 210, 110, 36, 18F, UiStyle.Gray);
            this.txtDeliveryTime = UiStyle.TextBox("txtDeliveryTime", 140, 210, 380, 32);
            this.lbRemark = UiStyle.Label("lbRemark", "备注：", 30, 255, 110, 36, 18F, UiStyle.Gray);
            this.txtRemark = UiStyle.TextBox("txtRemark", 140, 255, 380, 200);
            this.cbInvoice = new CheckBox();
            this.lbTotal = UiStyle.Label("lbTotal", "", 300, 300, 220, 36, 20F, UiStyle.Orange);
            this.lbErrorInfo = UiStyle.Label("lbErrorInfo", "", 140, 340, 380, 25, 14F, Color.Red);
            this.BtnYes = UiStyle.Button("BtnYes", "下单", UiStyle.Green, 150, 375, 110, 56);
            this.BtnCancle = UiStyle.Button("BtnCancle", "取消", UiStyle.Gray, 300, 375, 110, 56);
            this.SuspendLayout();
            this.txtContactPerson.TabIndex = 0;
            this.txtContactTel.TabIndex = 1;
            this.txtAddress.TabIndex = 2;
            this.txtDeliveryTime.TabIndex = 3;
            this.txtRemark.TabIndex = 4;
            this.cbInvoice.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbInvoice.Location = new Point(140, 300);
            this.cbInvoice.Name = "cbInvoice";
            this.cbInvoice.Size = new Size(140, 36);
            this.cbInvoice.TabIndex = 5;
            this.cbInvoice.Text = "开发票";
            this.lbTotal.TextAlign = ContentAlignment.MiddleRight;
            this.BtnYes.TabIndex = 6;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            this.BtnCancle.TabIndex = 7;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 450);
            this.Controls.Add(this.lbContactPerson);
            this.Controls.Add(this.txtContactPerson);
            this.Controls.Add(this.lbContactTel);
            this.Controls.Add(this.txtContactTel);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lbDeliveryTime);
            this.Controls.Add(this.txtDeliveryTime);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.cbInvoice);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Name = "frmDelivery";
            this.Shown += new EventHandler(this.frmDelivery_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
