/*
 * Lets the user choose when a delivery order should arrive: immediately, or at a booked time. The
 * constructor places the form at the caller's screen coordinates and parses the incoming
 * billTiming to preselect a mode. Unless isTakeAway is set, it disables the inputs and the confirm
 * button. Confirming rewrites the public billTiming field, which the caller reads after an OK
 * result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 更多功能：设置外送单的送达时间（billTiming，空为立即送达）
    /// </summary>
    public class frmMainFunction : MyFrmBox
    {
        private Label lbTiming;
        private RadioButton rbNow;
        private RadioButton rbTime;
        private DateTimePicker dtpTiming;
        private Label lbInfo;
        private MyButton BtnYes;
        private MyButton BtnCancle;
        private IContainer components = null;

        /// <summary>
        /// 送达时间
        /// </summary>
        public string billTiming = "";

        public frmMainFunction(int x, int y, bool isTakeAway, string billTiming)
        {
            InitializeComponent();
            this.SetTitle("更多");
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(x, y);
            this.billTiming = billTiming ?? "";
            DateTime timing;
            // A value that fails to parse, including the default empty string, falls back to
            // immediate delivery. The picker is then preset 30 minutes ahead, so at 12:10 it shows
            // 12:40.
            if (DateTime.TryParse(this.billTiming, out timing))
            {
                rbTime.Checked = true;
                dtpTiming.Value = timing;
            }
            else
            {
                rbNow.Checked = true;
                dtpTiming.Value = DateTime.Now.AddMinutes(30);
            }
            //只有外送单可以设置送达时间
            rbNow.Enabled = isTakeAway;
            rbTime.Enabled = isTakeAway;
            dtpTiming.Enabled = isTakeAway;
            BtnYes.Enabled = isTakeAway;
            lbInfo.Text = isTakeAway ? "" : "外送单才能设置送达时间";
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            if (rbTime.Checked)
            {
                // A booked time earlier than now leaves billTiming unchanged and keeps the form
                // open.
                if (dtpTiming.Value < DateTime.Now)
                {
                    lbInfo.Text = "送达时间不能早于当前时间!";
                    return;
                }
                // The time is stored in the same minute-precision format the picker displays, so
                // it parses back on the next open.
                billTiming = dtpTiming.Value.ToString("yyyy-MM-dd HH:mm");
            }
            else
            {
                // An empty string means immediate delivery.
                billTiming = "";
            }
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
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

        private void InitializeComponent()
        {
            this.lbTiming = UiStyle.Label("lbTiming", "送达时间：", 30, 75, 110, 36, 18F, UiStyle.Gray);
            this.rbNow = new RadioButton();
            this.rbTime = new RadioButton();
            this.dtpTiming = new DateTimePicker();
            this.lbInfo = UiStyle.Label("lbInfo", "", 30, 170, 400, 25, 14F, Color.Red);
            this.BtnYes = UiStyle.Button("BtnYes", "确定", UiStyle.Green, 110, 210, 100, 56);
            this.BtnCancle = UiStyle.Button("BtnCancle", "关闭", UiStyle.Gray, 250, 210, 100, 56);
            this.SuspendLayout();
            this.rbNow.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbNow.Location = new Point(140, 75);
            this.rbNow.Name = "rbNow";
            this.rbNow.Size = new Size(120, 36);
            this.rbNow.Text = "立即送达";
            this.rbTime.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.rbTime.Location = new Point(140, 120);
            this.rbTime.Name = "rbTime";
            this.rbTime.Size = new Size(80, 36);
            this.rbTime.Text = "预约";
            this.dtpTiming.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpTiming.Format = DateTimePickerFormat.Custom;
            this.dtpTiming.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dtpTiming.Location = new Point(225, 122);
            this.dtpTiming.Name = "dtpTiming";
            this.dtpTiming.ShowUpDown = true;
            this.dtpTiming.Size = new Size(200, 32);
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 290);
            this.Controls.Add(this.lbTiming);
            this.Controls.Add(this.rbNow);
            this.Controls.Add(this.rbTime);
            this.Controls.Add(this.dtpTiming);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Name = "frmMainFunction";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
