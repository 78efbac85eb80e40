/*
 * A borderless dialog base with a 56-pixel dark title bar docked at the top. The bar holds a title
 * label and a close picture on the right, and subclasses place their controls below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyResources;

namespace MyControl
{
    /// <summary>
    /// 弹出框的基类: 无边框窗体, 顶部是深灰色标题栏(标题+关闭按钮), 子窗体的控件放在标题栏下面
    /// </summary>
    public class MyFrmBox : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTitle;
        private Label lbTitle;
        private MyPicture picClose;

        public MyFrmBox()
        {
            InitializeComponent();
            // picClose is created inside InitializeComponent, so its image can only be assigned
            // afterwards.
            picClose.BackgroundImage = ImageResources.Close;
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="title"></param>
        public void SetTitle(string title)
        {
            lbTitle.Text = title;
        }

        /// <summary>
        /// 隐藏关闭按钮
        /// </summary>
        public void HideBtnClose()
        {
            picClose.Visible = false;
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, closing this way leaves DialogResult as Cancel.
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
            this.pnlTitle = new Panel();
            this.lbTitle = new Label();
            this.picClose = new MyPicture();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.FromArgb(74, 74, 74);
            this.pnlTitle.Controls.Add(this.picClose);
            this.pnlTitle.Controls.Add(this.lbTitle);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(500, 56);
            this.pnlTitle.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.BackColor = Color.Transparent;
            this.lbTitle.Dock = DockStyle.Fill;
            this.lbTitle.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new Padding(20, 0, 0, 0);
            this.lbTitle.Size = new Size(444, 56);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picClose
            // 
            this.picClose.BackColor = Color.Transparent;
            this.picClose.BackgroundImageLayout = ImageLayout.Center;
            this.picClose.Cursor = Cursors.Hand;
            this.picClose.Dock = DockStyle.Right;
            this.picClose.Location = new Point(444, 0);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(56, 56);
            this.picClose.TabIndex = 1;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            // 
            // MyFrmBox
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 350);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MyFrmBox";
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
