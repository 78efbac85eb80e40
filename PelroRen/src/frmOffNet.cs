/*
 * Tells the user that the chain headquarters can't be reached and shows the store name passed in.
 * It offers two choices: OK to continue with maintenance-account login, or Cancel to quit. What
 * happens next is left to the caller, based on the returned DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;

namespace PelroRen
{
    /// <summary>
    /// 断网提示：连不上连锁总部时，可选用维护账号登录（OK），或退出
    /// </summary>
    public class frmOffNet : MyFrmBox
    {
        private Label lbRestName;
        private Label lbInfo;
        private MyButton BtnYes;
        private MyButton BtnCancle;
        private IContainer components = null;

        public frmOffNet(string restName)
        {
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static, so this turns off the cross-thread access
            // check for every control in the process.
            CheckForIllegalCrossThreadCalls = false;
            this.SetTitle("网络已断开");
            this.lbRestName.Text = restName;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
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
            this.lbRestName = new Label();
            this.lbInfo = new Label();
            this.BtnYes = new MyButton();
            this.BtnCancle = new MyButton();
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
            this.lbInfo.Text = "无法连接连锁总部，网络已断开！\r\n是否使用维护账号登录？";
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
            this.BtnYes.Location = new Point(150, 210);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new Size(140, 56);
            this.BtnYes.TabIndex = 0;
            this.BtnYes.Text = "维护账号登录";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.Cursor = Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatStyle = FlatStyle.Flat;
            this.BtnCancle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = Color.White;
            this.BtnCancle.Location = new Point(310, 210);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new Size(140, 56);
            this.BtnCancle.TabIndex = 1;
            this.BtnCancle.Text = "退出";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            // 
            // frmOffNet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbRestName);
            this.Name = "frmOffNet";
            this.Controls.SetChildIndex(this.lbRestName, 0);
            this.Controls.SetChildIndex(this.lbInfo, 0);
            this.Controls.SetChildIndex(this.BtnYes, 0);
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.ResumeLayout(false);
        }
    }
}
