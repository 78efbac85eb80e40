/*
 * Shows one error message in a borderless, top-most window that closes on its own. The constructor
 * builds the controls and sets the label text. On Load, a one-shot 1.5-second timer starts, and
 * its Elapsed handler disposes the timer and closes the form.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen
{
    /// <summary>
    /// Borderless, top-most notice that shows one error message and closes itself about 1.5 seconds
    /// after loading.
    /// </summary>
    public class frmError : Form
    {
        private Label lbInfo;
        private IContainer components = null;

        public frmError(string errorInfo)
        {
            // Must run first, because lbInfo is null until the controls are created.
            this.InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.lbInfo.Text = errorInfo;
        }
        private void Form1_Load(object sender, System.EventArgs e)
        {
            System.Timers.Timer t1 = new System.Timers.Timer(1500);//实例化Timer类
            // Elapsed fires once, so Close is requested a single time.
            t1.AutoReset = false;
            // Raises Elapsed on the form's thread, so Close runs where the form lives.
            t1.SynchronizingObject = this;
            t1.Elapsed += new System.Timers.ElapsedEventHandler(timer2_Elapsed);//到达时间的时候执行事件
            t1.Start();//启动定时器
        }
        private void timer2_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ((System.Timers.Timer)sender).Dispose();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label fills 434x144 at (3,3) inside a 440x150 client area, so 3+434+3 = 440 leaves a
        /// 3-pixel orange frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbInfo = new Label();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = Color.White;
            this.lbInfo.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.Red;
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
            this.BackColor = Color.FromArgb(249, 125, 4);
            this.ClientSize = new Size(440, 150);
            this.ControlBox = false;
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmError";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
