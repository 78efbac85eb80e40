namespace PelroRen
{
    partial class frmCloudData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.canyinTopControl1 = new MyControl.CanyinTopControl();
            this.cmpVsionControl1 = new MyControl.CmpVsionControl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbSchedule = new System.Windows.Forms.Label();
            this.lbInfo1 = new System.Windows.Forms.Label();
            this.lbInfo2 = new System.Windows.Forms.Label();
            this.lbInfo3 = new System.Windows.Forms.Label();
            this.lbState = new System.Windows.Forms.Label();
            this.rtbProcessInfo = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // canyinTopControl1
            // 
            this.canyinTopControl1.Location = new System.Drawing.Point(0, 0);
            this.canyinTopControl1.Name = "canyinTopControl1";
            this.canyinTopControl1.Size = new System.Drawing.Size(1024, 90);
            this.canyinTopControl1.TabIndex = 61;
            // 
            // cmpVsionControl1
            // 
            this.cmpVsionControl1.BackColor = System.Drawing.Color.Transparent;
            this.cmpVsionControl1.Location = new System.Drawing.Point(0, 728);
            this.cmpVsionControl1.Name = "cmpVsionControl1";
            this.cmpVsionControl1.Size = new System.Drawing.Size(1024, 40);
            this.cmpVsionControl1.TabIndex = 62;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.progressBar1.Location = new System.Drawing.Point(28, 664);
            this.progressBar1.Maximum = 900000000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(924, 23);
            this.progressBar1.TabIndex = 63;
            // 
            // lbSchedule
            // 
            this.lbSchedule.BackColor = System.Drawing.Color.Transparent;
            this.lbSchedule.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbSchedule.ForeColor = System.Drawing.Color.Black;
            this.lbSchedule.Location = new System.Drawing.Point(738, 690);
            this.lbSchedule.Name = "lbSchedule";
            this.lbSchedule.Size = new System.Drawing.Size(214, 23);
            this.lbSchedule.TabIndex = 64;
            this.lbSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbInfo1
            // 
            this.lbInfo1.Font = new System.Drawing.Font("微软雅黑", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbInfo1.Location = new System.Drawing.Point(50, 130);
            this.lbInfo1.Name = "lbInfo1";
            this.lbInfo1.Size = new System.Drawing.Size(924, 50);
            this.lbInfo1.TabIndex = 65;
            this.lbInfo1.Text = "餐厅名称";
            this.lbInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbInfo2
            // 
            this.lbInfo2.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo2.ForeColor = System.Drawing.Color.FromArgb(249, 124, 4);
            this.lbInfo2.Location = new System.Drawing.Point(271, 241);
            this.lbInfo2.Name = "lbInfo2";
            this.lbInfo2.Size = new System.Drawing.Size(703, 50);
            this.lbInfo2.TabIndex = 66;
            this.lbInfo2.Text = "餐厅名称";
            this.lbInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInfo3
            // 
            this.lbInfo3.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbInfo3.Location = new System.Drawing.Point(277, 359);
            this.lbInfo3.Name = "lbInfo3";
            this.lbInfo3.Size = new System.Drawing.Size(697, 50);
            this.lbInfo3.TabIndex = 67;
            this.lbInfo3.Text = "餐厅名称";
            this.lbInfo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbState
            // 
            this.lbState.BackColor = System.Drawing.Color.Transparent;
            this.lbState.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbState.ForeColor = System.Drawing.Color.Black;
            this.lbState.Location = new System.Drawing.Point(32, 638);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(214, 23);
            this.lbState.TabIndex = 68;
            this.lbState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rtbProcessInfo
            // 
            this.rtbProcessInfo.Location = new System.Drawing.Point(344, 412);
            this.rtbProcessInfo.Name = "rtbProcessInfo";
            this.rtbProcessInfo.Size = new System.Drawing.Size(406, 226);
            this.rtbProcessInfo.TabIndex = 69;
            this.rtbProcessInfo.Text = "";
            this.rtbProcessInfo.Visible = false;
            // 
            // frmCloudData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.rtbProcessInfo);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.lbInfo3);
            this.Controls.Add(this.lbInfo2);
            this.Controls.Add(this.lbInfo1);
            this.Controls.Add(this.lbSchedule);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.cmpVsionControl1);
            this.Controls.Add(this.canyinTopControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmCloudData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCloudData_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCloudData_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private MyControl.CanyinTopControl canyinTopControl1;
        private MyControl.CmpVsionControl cmpVsionControl1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbSchedule;
        private System.Windows.Forms.Label lbInfo1;
        private System.Windows.Forms.Label lbInfo2;
        private System.Windows.Forms.Label lbInfo3;
        private System.Windows.Forms.Label lbState;
        private System.Windows.Forms.RichTextBox rtbProcessInfo;
    }
}
