/*
 * Builds a list of voucher payments. Each voucher type of the current restaurant gets a button,
 * each click on a button adds a payment entry, and each click on the selected list removes one.
 * Edits go to a private working list that is seeded from listBillPayment when the form loads. Only
 * confirm publishes that list back together with the summed svolumeTotalCost, so Cancel leaves
 * both public fields as they were. The caller must set listBillPayment before showing the form for
 * earlier choices to reappear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyControl;
using MyModel;

namespace PelroRen
{
    /// <summary>
    /// 代金券：选择门店代金券，每张代金券记一条支付记录
    /// </summary>
    public class frmKimsvolume : MyFrmBox
    {
        private IContainer components = null;
        private FlowLayoutPanel flpVoucherType;
        private Label label1;
        private ListBox lbxSelected;
        private Label label2;
        private Label lbTotal;
        private MyButton btnOK;
        private MyButton btnCancel;
        /// <summary>
        /// 已选代金券（进入时回显，确定后由调用方读取）
        /// </summary>
        public List<NorralinBillPayment> listBillPayment = new List<NorralinBillPayment>();
        /// <summary>
        /// 已选代金券总金额
        /// </summary>
        public decimal svolumeTotalCost = 0;
        /// <summary>
        /// 本窗口编辑用的列表，确定时才交给 listBillPayment
        /// </summary>
        private List<NorralinBillPayment> selList = new List<NorralinBillPayment>();

        public frmKimsvolume()
        {
            InitializeComponent();
            SetTitle("代金券");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (listBillPayment != null)
            {
                // Copies the entries, not the list, so adding or removing here does not change the
                // caller's list before confirm. The payment objects themselves are shared
                // references.
                selList.AddRange(listBillPayment);
            }
            foreach (CmVoucherType voucherType in CmVoucherType_BLL.Instance().GetCmVoucherType(BasicClass.Instance().basicInfo.restId))
            {
                MyButton btn = new MyButton();
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackColor = ColorTranslator.FromHtml("#fafafa");
                btn.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.Size = new Size(150, 60);
                btn.Margin = new Padding(0, 0, 8, 8);
                // Puts the name and amount on two lines; a type worth 50.00 shows as its name
                // above "50元". The voucher type is stored in Tag for the click handler.
                btn.Text = voucherType.name + "\r\n" + voucherType.money.ToString("0.##") + "元";
                btn.Tag = voucherType;
                btn.Cursor = Cursors.Hand;
                btn.Click += new EventHandler(btnVoucherType_Click);
                flpVoucherType.Controls.Add(btn);
            }
            DisplaySelected();
        }

        /// <summary>
        /// 点一次代金券加一张
        /// </summary>
        private void btnVoucherType_Click(object sender, EventArgs e)
        {
            CmVoucherType voucherType = (CmVoucherType)((Control)sender).Tag;
            NorralinBillPayment payment = new NorralinBillPayment();
            // Each click creates a separate payment, so picking the same type three times records
            // three payments. Each payment's time is the time of its click.
            payment.cptId = voucherType.vtId;
            payment.cptName = voucherType.name;
            payment.money = voucherType.money;
            payment.payTime = BasicClass.Instance().GetCurrentDateTime();
            selList.Add(payment);
            DisplaySelected();
        }

        /// <summary>
        /// 点已选的代金券去掉一张
        /// </summary>
        private void lbxSelected_Click(object sender, EventArgs e)
        {
            // The list box is rebuilt from selList in the same order, so its selected index
            // matches the selList index. The range check ignores clicks when no item is selected
            // (index -1).
            if (lbxSelected.SelectedIndex >= 0 && lbxSelected.SelectedIndex < selList.Count)
            {
                selList.RemoveAt(lbxSelected.SelectedIndex);
                DisplaySelected();
            }
        }

        /// <summary>
        /// Rebuilds the visible list and total from selList. For two 50 vouchers and one 20, the
        /// total reads 120, and 12.50 would show as 12.5.
        /// </summary>
        private void DisplaySelected()
        {
            decimal total = 0;
            lbxSelected.Items.Clear();
            foreach (NorralinBillPayment payment in selList)
            {
                lbxSelected.Items.Add(payment.cptName + "    " + payment.money.ToString("0.##"));
                total += payment.money;
            }
            lbTotal.Text = total.ToString("0.##");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The working list itself becomes the public list, and the total is summed again from
            // it: 50 + 50 + 20 gives svolumeTotalCost 120.
            listBillPayment = selList;
            svolumeTotalCost = 0;
            foreach (NorralinBillPayment payment in selList)
            {
                svolumeTotalCost += payment.money;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves listBillPayment and svolumeTotalCost untouched.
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
            this.flpVoucherType = new FlowLayoutPanel();
            this.label1 = new Label();
            this.lbxSelected = new ListBox();
            this.label2 = new Label();
            this.lbTotal = new Label();
            this.btnOK = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            // 
            // flpVoucherType
            // 
            this.flpVoucherType.AutoScroll = true;
            this.flpVoucherType.Location = new Point(20, 60);
            this.flpVoucherType.Name = "flpVoucherType";
            this.flpVoucherType.Size = new Size(330, 330);
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(370, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(210, 24);
            this.label1.Text = "已选代金券（点击去掉）";
            // 
            // lbxSelected
            // 
            this.lbxSelected.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbxSelected.ItemHeight = 28;
            this.lbxSelected.Location = new Point(370, 88);
            this.lbxSelected.Name = "lbxSelected";
            this.lbxSelected.Size = new Size(210, 262);
            this.lbxSelected.Click += new EventHandler(this.lbxSelected_Click);
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Location = new Point(370, 358);
            this.label2.Name = "label2";
            this.label2.Size = new Size(70, 30);
            this.label2.Text = "合计：";
            // 
            // lbTotal
            // 
            this.lbTotal.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbTotal.ForeColor = Color.FromArgb(249, 125, 4);
            this.lbTotal.Location = new Point(440, 358);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new Size(140, 30);
            this.lbTotal.Text = "0";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(440, 405);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 44);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.Location = new Point(280, 405);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmKimsvolume
            // 
            this.ClientSize = new Size(600, 470);
            this.Controls.Add(this.flpVoucherType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbxSelected);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmKimsvolume";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
