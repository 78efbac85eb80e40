/*
 * Asks for the remaining sellable quantity of one dish and reports one of three outcomes. Confirm
 * gives OK with amount set; cancel-estimate gives Cancel with isCancleEstimate true; close gives
 * Cancel with the flag false. The quantity box starts at "0", typing is limited to digits and
 * backspace, and Enter submits the same way as the confirm button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 沽清设置：输入菜品的剩余可售数量（确定返回 OK 和 amount），或取消沽清（isCancleEstimate）
    /// </summary>
    public class frmDishEstimate : MyFrmBox
    {
        private Label lbDishName;
        private Label lbAmount;
        private TextBox txtAmount;
        private Label lbErrorInfo;
        private MyButton BtnYes;
        private MyButton BtnCancleEstimate;
        private MyButton BtnCancle;
        private IContainer components = null;

        /// <summary>
        /// 剩余数量
        /// </summary>
        public int amount = 0;
        /// <summary>
        /// 是否取消沽清
        /// </summary>
        public bool isCancleEstimate = false;

        public frmDishEstimate(string dishName)
        {
            InitializeComponent();
            this.SetTitle("沽清");
            this.lbDishName.Text = dishName;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            int value = 0;
            // Rejects text that is not a whole number or that overflows int, including an empty
            // box, as well as any negative value entered by pasting. Example: "12" sets amount to
            // 12, while "" shows the error.
            if (!int.TryParse(txtAmount.Text.Trim(), out value) || value < 0)
            {
                lbErrorInfo.Text = "请输入正确的数量!";
                txtAmount.Focus();
                return;
            }
            amount = value;
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancleEstimate_Click(object sender, EventArgs e)
        {
            // Returns the same Cancel result as the close button, so callers must check this flag
            // to tell the two apart.
            isCancleEstimate = true;
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            isCancleEstimate = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Key 13 is Enter and key 8 is backspace, which is kept so digits can be deleted.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                BtnYes_Click(null, null);
                return;
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        private void frmDishEstimate_Shown(object sender, EventArgs e)
        {
            txtAmount.Focus();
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
            this.lbDishName = UiStyle.Label("lbDishName", "", 40, 70, 420, 36, 22F, UiStyle.Gray);
            this.lbAmount = UiStyle.Label("lbAmount", "剩余数量：", 40, 120, 110, 36, 18F, UiStyle.Gray);
            this.txtAmount = UiStyle.TextBox("txtAmount", 150, 120, 200, 6);
            this.lbErrorInfo = UiStyle.Label("lbErrorInfo", "", 150, 162, 300, 25, 14F, Color.Red);
            this.BtnYes = UiStyle.Button("BtnYes", "确定", UiStyle.Green, 40, 200, 120, 56);
            this.BtnCancleEstimate = UiStyle.Button("BtnCancleEstimate", "取消沽清", UiStyle.Orange, 180, 200, 120, 56);
            this.BtnCancle = UiStyle.Button("BtnCancle", "关闭", UiStyle.Gray, 320, 200, 120, 56);
            this.SuspendLayout();
            this.txtAmount.Text = "0";
            this.txtAmount.TabIndex = 0;
            this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtAmount_KeyPress);
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            this.BtnCancleEstimate.Click += new EventHandler(this.BtnCancleEstimate_Click);
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 280);
            this.Controls.Add(this.lbDishName);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancleEstimate);
            this.Controls.Add(this.BtnCancle);
            this.Name = "frmDishEstimate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.frmDishEstimate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
