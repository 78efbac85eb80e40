namespace PelroRen.canyin_frontdesk.control
{
    partial class RecPayInfo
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label16 = new System.Windows.Forms.Label();
            this.txtMoney = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblZSMoney = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblCZMoney = new System.Windows.Forms.Label();
            this.lblJiFen = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.panelPayMethod = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRecMoney = new System.Windows.Forms.FlowLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flCouponMain = new MyControl.MyPanel();
            this.picInvoice = new MyControl.MyPicture();
            this.picUnInvoice = new MyControl.MyPicture();
            this.picCheck = new MyControl.MyPicture();
            this.picUnCheck = new MyControl.MyPicture();
            ((System.ComponentModel.ISupportInitialize)(this.picInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnCheck)).BeginInit();
            this.SuspendLayout();
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label16.Location = new System.Drawing.Point(3, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 21);
            this.label16.TabIndex = 57;
            this.label16.Text = "充值金额：";
            // 
            // txtMoney
            // 
            this.txtMoney.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMoney.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.txtMoney.Location = new System.Drawing.Point(86, 106);
            this.txtMoney.MaxLength = 4;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(120, 29);
            this.txtMoney.TabIndex = 59;
            this.txtMoney.Text = "可输入其它金额";
            this.txtMoney.TextChanged += new System.EventHandler(this.txtMoney_TextChanged);
            this.txtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            this.txtMoney.Leave += new System.EventHandler(this.txtMoney_Leave);
            this.txtMoney.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtMoney_MouseDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label19.Location = new System.Drawing.Point(3, 143);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 21);
            this.label19.TabIndex = 61;
            this.label19.Text = "赠送金额：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label20.Location = new System.Drawing.Point(218, 143);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 21);
            this.label20.TabIndex = 62;
            this.label20.Text = "卡内充入：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label18.Location = new System.Drawing.Point(210, 109);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 21);
            this.label18.TabIndex = 60;
            this.label18.Text = "元";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label21.Location = new System.Drawing.Point(3, 167);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 21);
            this.label21.TabIndex = 63;
            this.label21.Text = "增加积分：";
            // 
            // lblZSMoney
            // 
            this.lblZSMoney.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblZSMoney.ForeColor = System.Drawing.Color.FromArgb(255, 136, 46);
            this.lblZSMoney.Location = new System.Drawing.Point(110, 143);
            this.lblZSMoney.Name = "lblZSMoney";
            this.lblZSMoney.Size = new System.Drawing.Size(107, 21);
            this.lblZSMoney.TabIndex = 64;
            this.lblZSMoney.Text = "0元";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label22.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label22.Location = new System.Drawing.Point(47, 278);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(58, 21);
            this.label22.TabIndex = 73;
            this.label22.Text = "要发票";
            // 
            // lblCZMoney
            // 
            this.lblCZMoney.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCZMoney.ForeColor = System.Drawing.Color.FromArgb(255, 136, 46);
            this.lblCZMoney.Location = new System.Drawing.Point(305, 143);
            this.lblCZMoney.Name = "lblCZMoney";
            this.lblCZMoney.Size = new System.Drawing.Size(90, 21);
            this.lblCZMoney.TabIndex = 65;
            this.lblCZMoney.Text = "0.00元";
            // 
            // lblJiFen
            // 
            this.lblJiFen.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblJiFen.ForeColor = System.Drawing.Color.FromArgb(255, 136, 46);
            this.lblJiFen.Location = new System.Drawing.Point(110, 167);
            this.lblJiFen.Name = "lblJiFen";
            this.lblJiFen.Size = new System.Drawing.Size(246, 21);
            this.lblJiFen.TabIndex = 66;
            this.lblJiFen.Text = "0";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(255, 136, 46);
            this.label23.Location = new System.Drawing.Point(169, 278);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(180, 23);
            this.label23.TabIndex = 68;
            this.label23.Text = "开卡成功进入点餐界面";
            // 
            // panelPayMethod
            // 
            this.panelPayMethod.Location = new System.Drawing.Point(490, 7);
            this.panelPayMethod.Name = "panelPayMethod";
            this.panelPayMethod.Size = new System.Drawing.Size(421, 298);
            this.panelPayMethod.TabIndex = 76;
            // 
            // panelRecMoney
            // 
            this.panelRecMoney.Location = new System.Drawing.Point(85, 7);
            this.panelRecMoney.Name = "panelRecMoney";
            this.panelRecMoney.Size = new System.Drawing.Size(315, 92);
            this.panelRecMoney.TabIndex = 75;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label17.Location = new System.Drawing.Point(401, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 21);
            this.label17.TabIndex = 74;
            this.label17.Text = "付款方式：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(3, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 21);
            this.label2.TabIndex = 76;
            this.label2.Text = "赠送优惠券：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(421, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 77;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // flCouponMain
            // 
            this.flCouponMain.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.flCouponMain.BorderSize = 1;
            this.flCouponMain.BorderVisbile = true;
            this.flCouponMain.Location = new System.Drawing.Point(110, 194);
            this.flCouponMain.Name = "flCouponMain";
            this.flCouponMain.Size = new System.Drawing.Size(292, 60);
            this.flCouponMain.TabIndex = 79;
            // 
            // picInvoice
            // 
            this.picInvoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picInvoice.Location = new System.Drawing.Point(3, 270);
            this.picInvoice.Name = "picInvoice";
            this.picInvoice.Size = new System.Drawing.Size(38, 38);
            this.picInvoice.TabIndex = 75;
            this.picInvoice.TabStop = false;
            this.picInvoice.Tag = "picInvoice";
            // 
            // picUnInvoice
            // 
            this.picUnInvoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUnInvoice.Location = new System.Drawing.Point(3, 270);
            this.picUnInvoice.Name = "picUnInvoice";
            this.picUnInvoice.Size = new System.Drawing.Size(38, 38);
            this.picUnInvoice.TabIndex = 74;
            this.picUnInvoice.TabStop = false;
            this.picUnInvoice.Tag = "picUnInvoice";
            // 
            // picCheck
            // 
            this.picCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picCheck.Location = new System.Drawing.Point(125, 271);
            this.picCheck.Name = "picCheck";
            this.picCheck.Size = new System.Drawing.Size(38, 38);
            this.picCheck.TabIndex = 70;
            this.picCheck.TabStop = false;
            this.picCheck.Tag = "picCheck";
            // 
            // picUnCheck
            // 
            this.picUnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUnCheck.Location = new System.Drawing.Point(125, 271);
            this.picUnCheck.Name = "picUnCheck";
            this.picUnCheck.Size = new System.Drawing.Size(38, 38);
            this.picUnCheck.TabIndex = 69;
            this.picUnCheck.TabStop = false;
            this.picUnCheck.Tag = "picUnCheck";
            // 
            // RecPayInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flCouponMain);
            this.Controls.Add(this.picInvoice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.picUnInvoice);
            this.Controls.Add(this.panelRecMoney);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.picCheck);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.picUnCheck);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lblJiFen);
            this.Controls.Add(this.txtMoney);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCZMoney);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lblZSMoney);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.panelPayMethod);
            this.Controls.Add(this.label17);
            this.Name = "RecPayInfo";
            this.Size = new System.Drawing.Size(922, 310);
            ((System.ComponentModel.ISupportInitialize)(this.picInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUnCheck)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtMoney;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private MyControl.MyPicture picInvoice;
        private System.Windows.Forms.Label label21;
        private MyControl.MyPicture picUnInvoice;
        private System.Windows.Forms.Label lblZSMoney;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblCZMoney;
        private System.Windows.Forms.Label lblJiFen;
        private System.Windows.Forms.Label label23;
        private MyControl.MyPicture picCheck;
        private MyControl.MyPicture picUnCheck;
        public System.Windows.Forms.FlowLayoutPanel panelPayMethod;
        private System.Windows.Forms.FlowLayoutPanel panelRecMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private MyControl.MyPanel flCouponMain;
    }
}
