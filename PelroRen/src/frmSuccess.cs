/*
 * Shows a borderless, topmost success message centred on the screen, which closes itself. A
 * WinForms timer started on Load fires after 1500 ms, stops and disposes itself, then closes the
 * form, so callers never need to close it.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen
{
    /// <summary>
    /// 成功提示：无边框置顶，显示一条成功信息，约1.5秒后自动关闭
    /// </summary>
    public class frmSuccess : Form
    {
        private Label lbInfo;
        private IContainer components = null;

        public frmSuccess(string successInfo)
        {
            this.InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.lbInfo.Text = successInfo;
        }
        private void Form1_Load(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Timer t1 = new System.Windows.Forms.Timer();
            t1.Interval = 1500;
            t1.Tick += delegate (object s, EventArgs ea)
            {
                // Stopping the timer first means the tick runs only once. A Forms timer ticks on
                // the UI thread, so Close runs there.
                t1.Stop();
                t1.Dispose();
                this.Close();
            };
            t1.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbInfo = new Label();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = Color.White;
            this.lbInfo.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.FromArgb(46, 204, 94);
            this.lbInfo.Location = new Point(3, 3);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(434, 144);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "label1";
            this.lbInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmError
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(46, 204, 94);
            this.ClientSize = new Size(440, 150);
            this.ControlBox = false;
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmSuccess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
