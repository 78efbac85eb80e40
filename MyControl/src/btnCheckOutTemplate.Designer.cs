namespace MyControl
{
    partial class btnCheckOutTemplate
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

        private void InitializeComponent()
        {
            this.lbFileName = new System.Windows.Forms.Label();
            this.myPanel2 = new MyPanel();
            this.rbSmall = new System.Windows.Forms.RadioButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.rbBig = new System.Windows.Forms.RadioButton();
            this.myPanel1 = new MyPanel();
            this.rbHide = new System.Windows.Forms.RadioButton();
            this.rbDisplay = new System.Windows.Forms.RadioButton();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFileName
            // 
            this.lbFileName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbFileName.Location = new System.Drawing.Point(0, 0);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(105, 46);
            this.lbFileName.TabIndex = 0;
            this.lbFileName.Text = "叫号号码";
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myPanel2
            // 
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.myPanel2.BorderSize = 1;
            this.myPanel2.BorderVisbile = false;
            this.myPanel2.Controls.Add(this.rbSmall);
            this.myPanel2.Controls.Add(this.rbNormal);
            this.myPanel2.Controls.Add(this.rbBig);
            this.myPanel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myPanel2.Location = new System.Drawing.Point(240, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(135, 46);
            this.myPanel2.TabIndex = 2;
            // 
            // rbSmall
            // 
            this.rbSmall.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbSmall.Location = new System.Drawing.Point(99, 3);
            this.rbSmall.Name = "rbSmall";
            this.rbSmall.Size = new System.Drawing.Size(35, 40);
            this.rbSmall.TabIndex = 4;
            this.rbSmall.TabStop = true;
            this.rbSmall.Text = "小";
            this.rbSmall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSmall.UseVisualStyleBackColor = true;
            this.rbSmall.CheckedChanged += new System.EventHandler(this.rbSmall_CheckedChanged);
            // 
            // rbNormal
            // 
            this.rbNormal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbNormal.Location = new System.Drawing.Point(54, 3);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(35, 40);
            this.rbNormal.TabIndex = 3;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "中";
            this.rbNormal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbNormal.UseVisualStyleBackColor = true;
            this.rbNormal.CheckedChanged += new System.EventHandler(this.rbNormal_CheckedChanged);
            // 
            // rbBig
            // 
            this.rbBig.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbBig.Location = new System.Drawing.Point(9, 3);
            this.rbBig.Name = "rbBig";
            this.rbBig.Size = new System.Drawing.Size(35, 40);
            this.rbBig.TabIndex = 2;
            this.rbBig.TabStop = true;
            this.rbBig.Text = "大";
            this.rbBig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbBig.UseVisualStyleBackColor = true;
            this.rbBig.CheckedChanged += new System.EventHandler(this.rbBig_CheckedChanged);
            // 
            // myPanel1
            // 
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = false;
            this.myPanel1.Controls.Add(this.rbHide);
            this.myPanel1.Controls.Add(this.rbDisplay);
            this.myPanel1.Location = new System.Drawing.Point(105, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(135, 46);
            this.myPanel1.TabIndex = 1;
            // 
            // rbHide
            // 
            this.rbHide.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbHide.Location = new System.Drawing.Point(68, 3);
            this.rbHide.Name = "rbHide";
            this.rbHide.Size = new System.Drawing.Size(55, 40);
            this.rbHide.TabIndex = 3;
            this.rbHide.TabStop = true;
            this.rbHide.Text = "隐藏";
            this.rbHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbHide.UseVisualStyleBackColor = true;
            this.rbHide.CheckedChanged += new System.EventHandler(this.rbHide_CheckedChanged);
            // 
            // rbDisplay
            // 
            this.rbDisplay.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbDisplay.Location = new System.Drawing.Point(7, 3);
            this.rbDisplay.Name = "rbDisplay";
            this.rbDisplay.Size = new System.Drawing.Size(55, 40);
            this.rbDisplay.TabIndex = 2;
            this.rbDisplay.TabStop = true;
            this.rbDisplay.Text = "显示";
            this.rbDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbDisplay.UseVisualStyleBackColor = true;
            this.rbDisplay.CheckedChanged += new System.EventHandler(this.rbDisplay_CheckedChanged);
            // 
            // btnCheckOutTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.lbFileName);
            this.Name = "btnCheckOutTemplate";
            this.Size = new System.Drawing.Size(375, 46);
            this.myPanel2.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbFileName;
        private MyPanel myPanel1;
        private System.Windows.Forms.RadioButton rbHide;
        private System.Windows.Forms.RadioButton rbDisplay;
        private MyPanel myPanel2;
        private System.Windows.Forms.RadioButton rbSmall;
        private System.Windows.Forms.RadioButton rbNormal;
        private System.Windows.Forms.RadioButton rbBig;
    }
}
