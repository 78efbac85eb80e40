namespace PelroRen
{
    partial class FrmMoreRemark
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnYes = new MyControl.MyButton();
            this.BtnCancle = new MyControl.MyButton();
            this.lbInfo1 = new System.Windows.Forms.Label();
            this.lbInfo2 = new System.Windows.Forms.Label();
            this.flpindIvidualDishRemark = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGroupPage = new MyControl.ImageButton();
            this.pnlGroup = new MyControl.MyPanel();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupPage)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(2, 768);
            this.label1.TabIndex = 32;
            this.label1.Text = "label1";
            // 
            // flpMain
            // 
            this.flpMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpMain.BackColor = System.Drawing.Color.White;
            this.flpMain.Location = new System.Drawing.Point(5, 250);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(705, 434);
            this.flpMain.TabIndex = 34;
            // 
            // BtnYes
            // 
            this.BtnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnYes.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = System.Drawing.Color.White;
            this.BtnYes.Location = new System.Drawing.Point(242, 693);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(100, 56);
            this.BtnYes.TabIndex = 35;
            this.BtnYes.Text = "确定";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            // 
            // BtnCancle
            // 
            this.BtnCancle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = System.Drawing.Color.White;
            this.BtnCancle.Location = new System.Drawing.Point(372, 693);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(100, 56);
            this.BtnCancle.TabIndex = 36;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbInfo1
            // 
            this.lbInfo1.AutoSize = true;
            this.lbInfo1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbInfo1.Location = new System.Drawing.Point(8, 117);
            this.lbInfo1.Name = "lbInfo1";
            this.lbInfo1.Size = new System.Drawing.Size(107, 20);
            this.lbInfo1.TabIndex = 37;
            this.lbInfo1.Text = "单品独立备注：";
            // 
            // lbInfo2
            // 
            this.lbInfo2.AutoSize = true;
            this.lbInfo2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbInfo2.Location = new System.Drawing.Point(8, 220);
            this.lbInfo2.Name = "lbInfo2";
            this.lbInfo2.Size = new System.Drawing.Size(79, 20);
            this.lbInfo2.TabIndex = 38;
            this.lbInfo2.Text = "公用备注：";
            // 
            // flpindIvidualDishRemark
            // 
            this.flpindIvidualDishRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpindIvidualDishRemark.BackColor = System.Drawing.Color.White;
            this.flpindIvidualDishRemark.Location = new System.Drawing.Point(5, 147);
            this.flpindIvidualDishRemark.Name = "flpindIvidualDishRemark";
            this.flpindIvidualDishRemark.Size = new System.Drawing.Size(705, 62);
            this.flpindIvidualDishRemark.TabIndex = 39;
            // 
            // btnGroupPage
            // 
            this.btnGroupPage.BorderColor = System.Drawing.Color.Empty;
            this.btnGroupPage.ClickImage = null;
            this.btnGroupPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGroupPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupPage.Font = new System.Drawing.Font("宋体", 12F);
            this.btnGroupPage.Location = new System.Drawing.Point(543, 696);
            this.btnGroupPage.MouseDownImage = null;
            this.btnGroupPage.MouseUpImage = null;
            this.btnGroupPage.MouseUpImageName = null;
            this.btnGroupPage.Name = "btnGroupPage";
            this.btnGroupPage.Size = new System.Drawing.Size(84, 50);
            this.btnGroupPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGroupPage.TabIndex = 41;
            this.btnGroupPage.TabStop = false;
            this.btnGroupPage.Text = ">>";
            this.btnGroupPage.TextAlignment = 1;
            this.btnGroupPage.Visible = false;
            this.btnGroupPage.Click += new System.EventHandler(this.btnGroupPage_Click);
            // 
            // pnlGroup
            // 
            this.pnlGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.pnlGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlGroup.BorderSize = 1;
            this.pnlGroup.BorderVisbile = false;
            this.pnlGroup.Location = new System.Drawing.Point(2, 56);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(476, 50);
            this.pnlGroup.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.label2.Location = new System.Drawing.Point(2, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(476, 1);
            this.label2.TabIndex = 42;
            this.label2.Text = "label2";
            // 
            // FrmMoreRemark
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(716, 768);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnGroupPage);
            this.Controls.Add(this.pnlGroup);
            this.Controls.Add(this.flpindIvidualDishRemark);
            this.Controls.Add(this.lbInfo2);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.lbInfo1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flpMain);
            this.Name = "FrmMoreRemark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmSetDish";
            this.Load += new System.EventHandler(this.FrmMoreRemark_Load);
            this.Controls.SetChildIndex(this.flpMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lbInfo1, 0);
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.Controls.SetChildIndex(this.BtnYes, 0);
            this.Controls.SetChildIndex(this.lbInfo2, 0);
            this.Controls.SetChildIndex(this.flpindIvidualDishRemark, 0);
            this.Controls.SetChildIndex(this.pnlGroup, 0);
            this.Controls.SetChildIndex(this.btnGroupPage, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        public MyControl.MyButton BtnYes;
        public MyControl.MyButton BtnCancle;
        private System.Windows.Forms.Label lbInfo1;
        private System.Windows.Forms.Label lbInfo2;
        private System.Windows.Forms.FlowLayoutPanel flpindIvidualDishRemark;
        private MyControl.ImageButton btnGroupPage;
        private MyControl.MyPanel pnlGroup;
        private System.Windows.Forms.Label label2;
    }
}
