/*
 * Shows the payable, received and change amounts after checkout. All three arrive as
 * ready-formatted strings and are shown exactly as given. OK, Enter and Escape all close the
 * window with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 结账成功后显示应付、实收和找零金额
    /// </summary>
    public class FrmOddChange : MyFrmBox
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lbPayableCost;
        private Label lbRealCost;
        private Label lbOddChange;
        private MyButton btnOK;

        public FrmOddChange(string payableCost, string realCost, string oddChange)
        {
            InitializeComponent();
            lbPayableCost.Text = payableCost;
            lbRealCost.Text = realCost;
            lbOddChange.Text = oddChange;
            SetTitle("结账成功");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before the focused control handles the key. Returning true stops
            // Enter from also reaching the button.
            if (keyData == Keys.Enter || keyData == Keys.Escape)
            {
                btnOK_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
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
        /// A loop lays out the caption and value labels as three rows 50 pixels apart, at y 65, 115
        /// and 165. After the loop, the change label is given a larger orange font that replaces
        /// the one set in the loop.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lbPayableCost = new Label();
            this.lbRealCost = new Label();
            this.lbOddChange = new Label();
            this.btnOK = new MyButton();
            this.SuspendLayout();
            Label[] captions = { label1, label2, label3 };
            Label[] values = { lbPayableCost, lbRealCost, lbOddChange };
            string[] texts = { "应付：", "实收：", "找零：" };
            for (int i = 0; i < 3; i++)
            {
                captions[i].Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
                captions[i].Location = new Point(60, 65 + i * 50);
                captions[i].Name = "label" + (i + 1);
                captions[i].Size = new Size(100, 40);
                captions[i].Text = texts[i];
                captions[i].TextAlign = ContentAlignment.MiddleRight;
                values[i].Font = new Font("微软雅黑", 24F, FontStyle.Bold, GraphicsUnit.Pixel);
                values[i].Location = new Point(160, 65 + i * 50);
                values[i].Size = new Size(200, 40);
                values[i].TextAlign = ContentAlignment.MiddleLeft;
                this.Controls.Add(captions[i]);
                this.Controls.Add(values[i]);
            }
            this.lbPayableCost.Name = "lbPayableCost";
            this.lbRealCost.Name = "lbRealCost";
            this.lbOddChange.Name = "lbOddChange";
            this.lbOddChange.ForeColor = Color.FromArgb(249, 125, 4);
            this.lbOddChange.Font = new Font("微软雅黑", 32F, FontStyle.Bold, GraphicsUnit.Pixel);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(130, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(160, 48);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // FrmOddChange
            // 
            this.ClientSize = new Size(420, 295);
            this.Controls.Add(this.btnOK);
            this.Name = "FrmOddChange";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
