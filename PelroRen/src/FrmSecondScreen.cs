/*
 * Builds a borderless customer display that fills one given screen. The left side shows the first
 * configured second-screen picture. The right panel stacks the restaurant name, an image of the
 * bill, the order remark and a payment summary. The form keeps no bill data of its own. The caller
 * pushes each update through InitBillDishes, InitBillRemark and InitPayInfo, and every call
 * replaces what was shown before.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen
{
    /// <summary>
    /// 副屏（顾客显示屏）：在第二个显示器上全屏显示当前账单、整单备注和支付信息，左侧显示门店的副屏图片
    /// </summary>
    public class FrmSecondScreen : Form
    {
        private PictureBox picAd;
        private Panel pnlRight;
        private Label lbRestName;
        private PictureBox picBill;
        private Label lbRemark;
        private Label lbPayInfo;
        private IContainer components = null;

        public FrmSecondScreen(Screen screen)
        {
            InitializeComponent();
            // Setting a manual start position keeps Windows from moving the form, so the location
            // and size below place it exactly over the target screen's bounds.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = screen.Bounds.Location;
            this.Size = screen.Bounds.Size;
            this.lbRestName.Text = BasicClass.Instance().basicInfo.restName;
            // Only the first picture in the list is used, and ImageLocation loads it from its
            // address.
            if (BasicClass.Instance().secondScreenPicList != null && BasicClass.Instance().secondScreenPicList.Count > 0)
            {
                this.picAd.ImageLocation = BasicClass.Instance().secondScreenPicList[0].picUrl;
            }
        }

        /// <summary>
        /// 显示账单菜品（与点菜页面的账单区域一致）
        /// </summary>
        public void InitBillDishes(Panel pnlBill)
        {
            // A Bitmap cannot have zero width or height, so a hidden or collapsed panel leaves the
            // current image unchanged.
            if (pnlBill.Width <= 0 || pnlBill.Height <= 0)
            {
                return;
            }
            // Mono 的 DrawToBitmap 不画面板里的控件（菜品行是空白的），这里按位置画出各行（表头、菜品行、分隔线）的背景和其中标签的文字
            Bitmap bmp = new Bitmap(pnlBill.Width, pnlBill.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(pnlBill.BackColor);
                // Each direct child of the panel is treated as a row. Every child of a row must be
                // a Label, because the inner foreach casts each one to Label.
                foreach (Control row in pnlBill.Controls)
                {
                    using (SolidBrush brush = new SolidBrush(row.BackColor))
                    {
                        // A row's Bounds are in panel coordinates, which match the bitmap's. Label
                        // positions are relative to their row, so row.Left and row.Top are added
                        // to them.
                        g.FillRectangle(brush, row.Bounds);
                    }
                    foreach (Label lb in row.Controls)
                    {
                        // Only MiddleCenter and MiddleRight are mapped; any other alignment is
                        // drawn left-aligned. Text is always centred vertically.
                        TextFormatFlags align = lb.TextAlign == ContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : lb.TextAlign == ContentAlignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.Left;
                        TextRenderer.DrawText(g, lb.Text, lb.Font, new Rectangle(row.Left + lb.Left, row.Top + lb.Top, lb.Width, lb.Height), lb.ForeColor, align | TextFormatFlags.VerticalCenter);
                    }
                }
            }
            // The new bitmap is assigned before the old one is disposed, so the picture box never
            // holds a disposed image, and the bitmap from each earlier call is released.
            Image old = picBill.Image;
            picBill.Image = bmp;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// 显示整单备注
        /// </summary>
        public void InitBillRemark(string billRemark)
        {
            // A null or empty remark clears the label.
            lbRemark.Text = string.IsNullOrEmpty(billRemark) ? "" : "备注：" + billRemark;
        }

        /// <summary>
        /// 显示支付信息
        /// </summary>
        public void InitPayInfo(string payableCost, string realCost, string oddChange, string totalNum)
        {
            // The four values go into two lines exactly as passed, with no formatting of their
            // own.
            lbPayInfo.Text = string.Format("数量：{0}    应收：￥{1}\r\n实收：￥{2}    找零：￥{3}", totalNum, payableCost, realCost, oddChange);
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
            this.picAd = new PictureBox();
            this.pnlRight = new Panel();
            this.lbRestName = UiStyle.Label("lbRestName", "", 0, 0, 320, 50, 24F, Color.White);
            this.picBill = new PictureBox();
            this.lbRemark = UiStyle.Label("lbRemark", "", 0, 0, 320, 50, 18F, UiStyle.Gray);
            this.lbPayInfo = UiStyle.Label("lbPayInfo", "", 0, 0, 320, 80, 20F, UiStyle.Orange);
            this.SuspendLayout();
            this.picAd.BackColor = Color.White;
            this.picAd.Dock = DockStyle.Fill;
            this.picAd.Name = "picAd";
            this.picAd.SizeMode = PictureBoxSizeMode.Zoom;
            this.lbRestName.BackColor = Color.FromArgb(74, 74, 74);
            this.lbRestName.Dock = DockStyle.Top;
            this.lbRestName.TextAlign = ContentAlignment.MiddleCenter;
            this.picBill.Dock = DockStyle.Fill;
            this.picBill.Name = "picBill";
            this.picBill.SizeMode = PictureBoxSizeMode.Zoom;
            this.lbRemark.Dock = DockStyle.Bottom;
            this.lbPayInfo.Dock = DockStyle.Bottom;
            this.pnlRight.BackColor = Color.White;
            this.pnlRight.Dock = DockStyle.Right;
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Width = 320;
            this.pnlRight.Controls.Add(this.picBill);
            this.pnlRight.Controls.Add(this.lbRemark);
            this.pnlRight.Controls.Add(this.lbPayInfo);
            this.pnlRight.Controls.Add(this.lbRestName);
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.picAd);
            this.Controls.Add(this.pnlRight);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSecondScreen";
            this.ShowInTaskbar = false;
            this.Text = "副屏";
            this.ResumeLayout(false);
        }
    }
}
