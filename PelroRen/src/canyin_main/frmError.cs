/*
 * Borderless WinForms page showing an error image above a fixed orange message inside a
 * grey-framed white panel. Both constructors build the controls first, then hide the add button
 * and load the image. The two-argument constructor also fills the breadcrumb label, which the
 * parameterless one hides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen.canyin_main
{
    public class frmError : Form
    {
        private Label labelName;
        private MyControl.MyPanel myPanel1;
        private MyControl.MyButton btnAdd;
        private MyControl.MyPanel myPanel2;
        private MyControl.LabelTx labelTx1;
        private MyControl.MyPicture myforward;
        private System.ComponentModel.IContainer components = null;

        public frmError()
        {
            InitializeComponent();
            this.btnAdd.Visible = false;
            this.labelName.Visible = false;
            // The image is set here because InitializeComponent leaves the picture empty.
            this.myforward.BackgroundImage = MyResources.mainResources.ERROR;
        }

        public frmError(string txtName, string url)
        {
            InitializeComponent();
            this.btnAdd.Visible = false;
            // The caller's name is appended to a fixed breadcrumb prefix.
            this.labelName.Text = "首页>" + txtName;
            this.myforward.BackgroundImage = MyResources.mainResources.ERROR;
        }

        private void PrintSetingControl_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // labelTx1 was created with this container, so disposing it releases that label.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelName = new Label();
            this.btnAdd = new MyControl.MyButton();
            this.myPanel1 = new MyControl.MyPanel();
            this.myPanel2 = new MyControl.MyPanel();
            this.myforward = new MyControl.MyPicture();
            this.labelTx1 = new MyControl.LabelTx(this.components);
            this.myPanel1.SuspendLayout();
            this.myPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.myforward).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelName.Location = new Point(15, 9);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(174, 20);
            this.labelName.TabIndex = 8;
            this.labelName.Text = "首页>基础信息>嵌套Html";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.FromArgb(101, 181, 45);
            this.btnAdd.Cursor = Cursors.Hand;
            this.btnAdd.FlatAppearance.BorderColor = Color.FromArgb(101, 181, 45);
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = Color.FromArgb(113, 204, 51);
            this.btnAdd.FlatAppearance.MouseOverBackColor = Color.FromArgb(113, 204, 51);
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAdd.ForeColor = Color.White;
            this.btnAdd.Location = new Point(272, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 35);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = Color.FromArgb(225, 225, 225);
            this.myPanel1.Controls.Add(this.myPanel2);
            this.myPanel1.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.myPanel1.ForeColor = Color.FromArgb(225, 225, 225);
            this.myPanel1.Location = new Point(19, 50);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(993, 619);
            this.myPanel1.TabIndex = 6;
            // 
            // myPanel2
            // 
            this.myPanel2.BackColor = Color.White;
            this.myPanel2.Controls.Add(this.myforward);
            this.myPanel2.Controls.Add(this.labelTx1);
            this.myPanel2.Location = new Point(2, 2);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new Size(988, 614);
            this.myPanel2.TabIndex = 0;
            // 
            // myforward
            // 
            this.myforward.BackgroundImageLayout = ImageLayout.Zoom;
            this.myforward.Location = new Point(403, 179);
            this.myforward.Name = "myforward";
            this.myforward.Size = new Size(183, 130);
            this.myforward.TabIndex = 1;
            this.myforward.TabStop = false;
            // 
            // labelTx1
            // 
            this.labelTx1.Font = new Font("微软雅黑", 42f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelTx1.ForeColor = Color.FromArgb(249, 125, 4);
            this.labelTx1.LineDistance = 5;
            this.labelTx1.Location = new Point(140, 349);
            this.labelTx1.Name = "labelTx1";
            this.labelTx1.Size = new Size(709, 61);
            this.labelTx1.TabIndex = 0;
            this.labelTx1.Text = "您的网络已断开，联网后才能查看！";
            // 
            // frmError
            // 
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 703);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.myPanel1);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmError";
            this.Text = "PrintSetingControl";
            this.myPanel1.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.myforward).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
