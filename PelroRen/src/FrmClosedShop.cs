/*
 * Shows the closed shop's name with a fixed notice and returns OK from its single button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 门店已关闭提示（总部返回450），关闭后程序退出
    /// </summary>
    public class FrmClosedShop : MyFrmBox
    {
        private Label lbRestName;
        private Label lbInfo;
        private MyButton BtnYes;
        private IContainer components = null;

        public FrmClosedShop(string restName)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            this.SetTitle("门店已关闭");
            this.lbRestName.Text = restName;
        }

        /// <summary>
        /// Returns OK without calling Close, so the form only closes when it is shown modally.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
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
        /// The SetChildIndex calls at the end move each control to index 0 in turn, which leaves
        /// BtnYes frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbRestName = new Label();
            this.lbInfo = new Label();
            this.BtnYes = new MyButton();
            this.SuspendLayout();
            // 
            // lbRestName
            // 
            this.lbRestName.Font = new Font("微软雅黑", 24F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbRestName.ForeColor = Color.FromArgb(70, 70, 69);
            this.lbRestName.Location = new Point(20, 70);
            this.lbRestName.Name = "lbRestName";
            this.lbRestName.Size = new Size(560, 40);
            this.lbRestName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.Red;
            this.lbInfo.Location = new Point(20, 120);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(560, 70);
            this.lbInfo.Text = "本门店已被连锁总部关闭，无法使用收银系统！\r\n请联系总部管理员。";
            this.lbInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BtnYes
            // 
            this.BtnYes.BackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.Cursor = Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatStyle = FlatStyle.Flat;
            this.BtnYes.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = Color.White;
            this.BtnYes.Location = new Point(230, 210);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new Size(140, 56);
            this.BtnYes.TabIndex = 0;
            this.BtnYes.Text = "确定";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            // 
            // FrmClosedShop
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbRestName);
            this.Name = "FrmClosedShop";
            this.Controls.SetChildIndex(this.lbRestName, 0);
            this.Controls.SetChildIndex(this.lbInfo, 0);
            this.Controls.SetChildIndex(this.BtnYes, 0);
            this.ResumeLayout(false);
        }
    }
}
