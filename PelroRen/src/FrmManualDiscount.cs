/*
 * Collects a manual discount for the whole order. The constructor takes the current payable amount
 * and any discount already applied, and works out the largest allowed discount from them. It shows
 * that limit and pre-fills the existing discount. The OK button, or Enter in the text box, checks
 * the typed amount and stores it, rounded, in the public manualDiscount field before closing with
 * DialogResult.OK. The caller should read manualDiscount only after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 手动优惠（抹零）：输入整单手动优惠金额
    /// </summary>
    public class FrmManualDiscount : MyFrmBox
    {
        private IContainer components = null;
        private Label label1;
        private Label lbPayable;
        private Label label2;
        private TextBox tbManualDiscount;
        private MyButton btnOK;
        private MyButton btnCancel;
        /// <summary>
        /// 手动优惠金额（确定后由调用方读取）
        /// </summary>
        public decimal manualDiscount = 0;
        /// <summary>
        /// 可优惠的最大金额：当前应付加上已有的手动优惠
        /// </summary>
        private decimal maxDiscount = 0;

        public FrmManualDiscount(decimal payableCost, decimal manualDiscount)
        {
            InitializeComponent();
            this.manualDiscount = manualDiscount;
            // Adding the existing discount back gives the amount before any manual discount, so a
            // second visit can raise the discount. For example, payable 80 with 20 already off
            // gives a limit of 100.
            this.maxDiscount = payableCost + manualDiscount;
            lbPayable.Text = maxDiscount.ToString("0.##");
            // A zero discount leaves the box empty rather than showing "0".
            tbManualDiscount.Text = manualDiscount == 0 ? "" : manualDiscount.ToString("0.##");
            SetTitle("手动优惠");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal discount = 0;
            string text = tbManualDiscount.Text.Trim();
            // An empty box counts as a discount of 0, which clears the discount; only non-empty
            // text that fails to parse is rejected.
            if (text != "" && !decimal.TryParse(text, out discount))
            {
                BasicClass.Instance().ErrorBox("请输入正确的优惠金额！");
                return;
            }
            if (discount < 0)
            {
                BasicClass.Instance().ErrorBox("优惠金额不能小于0！");
                return;
            }
            // A discount equal to the limit is allowed, so the payable amount can fall to exactly
            // 0.
            if (discount > maxDiscount)
            {
                BasicClass.Instance().ErrorBox("优惠金额不能大于应付金额！");
                return;
            }
            // Math.Round on decimal rounds a midpoint to even by default, so 12.345 becomes 12.34.
            manualDiscount = Math.Round(discount, 2);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void tbManualDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                btnOK_Click(null, null);
            }
            else if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            tbManualDiscount.Focus();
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
            this.lbPayable = new Label();
            this.label2 = new Label();
            this.tbManualDiscount = new TextBox();
            this.btnOK = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(30, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 30);
            this.label1.Text = "可优惠金额：";
            // 
            // lbPayable
            // 
            this.lbPayable.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbPayable.Location = new Point(150, 65);
            this.lbPayable.Name = "lbPayable";
            this.lbPayable.Size = new Size(200, 30);
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Location = new Point(30, 110);
            this.label2.Name = "label2";
            this.label2.Size = new Size(120, 30);
            this.label2.Text = "优惠金额：";
            // 
            // tbManualDiscount
            // 
            this.tbManualDiscount.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Point);
            this.tbManualDiscount.Location = new Point(150, 106);
            this.tbManualDiscount.MaxLength = 9;
            this.tbManualDiscount.Name = "tbManualDiscount";
            this.tbManualDiscount.Size = new Size(200, 34);
            this.tbManualDiscount.KeyPress += new KeyPressEventHandler(this.tbManualDiscount_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(210, 165);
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
            this.btnCancel.Location = new Point(50, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmManualDiscount
            // 
            this.ClientSize = new Size(400, 230);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPayable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbManualDiscount);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmManualDiscount";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
