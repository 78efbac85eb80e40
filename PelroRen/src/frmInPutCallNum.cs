/*
 * Prompts for a call number and returns it trimmed in callNum with DialogResult OK. Cancelling
 * leaves callNum at its previous value. Typing accepts only digits and backspace, and Enter goes
 * through the same check as the confirm button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 输入牌号：确定返回 callNum
    /// </summary>
    public class frmInPutCallNum : MyFrmBox
    {
        private Label lbInfo;
        private TextBox txtCallNum;
        private Label lbErrorInfo;
        private MyButton BtnYes;
        private MyButton BtnCancle;
        private IContainer components = null;

        /// <summary>
        /// 牌号
        /// </summary>
        public string callNum = "";

        public frmInPutCallNum()
        {
            InitializeComponent();
            this.SetTitle("输入牌号");
        }

        /// <summary>
        /// Only emptiness is checked here, because the key filter limits what can be typed. The
        /// stored value is the text after trimming, so pasted " 12 " becomes "12".
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            if (txtCallNum.Text.Trim() == "")
            {
                lbErrorInfo.Text = "牌号不能为空!";
                txtCallNum.Focus();
                return;
            }
            callNum = txtCallNum.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 13 is Enter and 8 is backspace. Any other non-digit key is swallowed by setting Handled.
        /// </summary>
        private void txtCallNum_KeyPress(object sender, KeyPressEventArgs e)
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

        private void frmInPutCallNum_Shown(object sender, EventArgs e)
        {
            txtCallNum.Focus();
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
            this.lbInfo = UiStyle.Label("lbInfo", "牌号：", 60, 90, 80, 36, 20F, UiStyle.Gray);
            this.txtCallNum = UiStyle.TextBox("txtCallNum", 140, 90, 240, 7);
            this.lbErrorInfo = UiStyle.Label("lbErrorInfo", "", 140, 135, 300, 25, 14F, Color.Red);
            this.BtnYes = UiStyle.Button("BtnYes", "确定", UiStyle.Green, 130, 180, 100, 56);
            this.BtnCancle = UiStyle.Button("BtnCancle", "取消", UiStyle.Gray, 270, 180, 100, 56);
            this.SuspendLayout();
            this.txtCallNum.TabIndex = 0;
            this.txtCallNum.KeyPress += new KeyPressEventHandler(this.txtCallNum_KeyPress);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            this.BtnCancle.TabIndex = 2;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 260);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.txtCallNum);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Name = "frmInPutCallNum";
            this.Shown += new EventHandler(this.frmInPutCallNum_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
