/*
 * Writes one delivery bill's contact, address, delivery time with remark, and paid and invoice
 * status into four stacked labels. FillInfo can be called repeatedly, and each call overwrites all
 * four labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyModel;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// 查单时显示外送账单的外送信息（联系人、电话、地址、送达时间、备注、发票、账单状态）
    /// </summary>
    public class DeliveryInfo : UserControl
    {
        private Label lbContact;
        private Label lbAddress;
        private Label lbTime;
        private Label lbStatus;
        private IContainer components = null;

        public DeliveryInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 填充外送信息
        /// </summary>
        public void FillInfo(NorralinBillDelivery norralinBillDelivery, int isInvoice, EnumClass.BillStatus billStatus)
        {
            // A null record is swapped for an empty one, so every label still gets its prefix and
            // blank values instead of throwing.
            if (norralinBillDelivery == null)
            {
                norralinBillDelivery = new NorralinBillDelivery();
            }
            // The ?? "" guards keep a null field from printing as anything but empty.
            lbContact.Text = (norralinBillDelivery.contactPerson ?? "") + "  " + (norralinBillDelivery.contactTel ?? "");
            lbAddress.Text = "地址：" + (norralinBillDelivery.deliveryAddress ?? "");
            lbTime.Text = "送达：" + (norralinBillDelivery.deliveryTime ?? "") + "  " + (norralinBillDelivery.deliveryRemark ?? "");
            // Any status other than ordered is shown as paid. isInvoice must be exactly 1 for the
            // invoice note to be added.
            lbStatus.Text = (billStatus == EnumClass.BillStatus.ordered ? "未结账" : "已结账") + (isInvoice == 1 ? "    开发票" : "");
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
            this.lbContact = PelroRen.UiStyle.Label("lbContact", "", 5, 3, 300, 28, 18F, PelroRen.UiStyle.Gray);
            this.lbAddress = PelroRen.UiStyle.Label("lbAddress", "", 5, 31, 300, 44, 14F, PelroRen.UiStyle.Gray);
            this.lbTime = PelroRen.UiStyle.Label("lbTime", "", 5, 75, 300, 28, 14F, PelroRen.UiStyle.Gray);
            this.lbStatus = PelroRen.UiStyle.Label("lbStatus", "", 5, 103, 300, 28, 16F, PelroRen.UiStyle.Orange);
            this.SuspendLayout();
            this.lbAddress.TextAlign = ContentAlignment.TopLeft;
            this.BackColor = Color.White;
            this.Controls.Add(this.lbContact);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.lbTime);
            this.Controls.Add(this.lbStatus);
            this.Name = "DeliveryInfo";
            this.Size = new Size(310, 135);
            this.ResumeLayout(false);
        }
    }
}
