namespace PelroRen.canyin_frontdesk
{
    partial class frmMember
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRechargeRecord = new MyControl.ImageButton();
            this.btnFrozen = new MyControl.ImageButton();
            this.btnCoupon = new MyControl.ImageButton();
            this.btnExchange = new MyControl.ImageButton();
            this.btnUpdateTel = new MyControl.ImageButton();
            this.btnHand = new MyControl.ImageButton();
            this.btnFillCard = new MyControl.ImageButton();
            this.btnUpdatePwd = new MyControl.ImageButton();
            this.btnRecharge = new MyControl.ImageButton();
            this.btnCZInfo = new MyControl.ImageButton();
            this.btnCardOpen = new MyControl.ImageButton();
            this.btnMember = new MyControl.ImageButton();
            this.pnlLeft = new MyControl.MyPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMemberInfo = new MyControl.MyPanel();
            this.memberList1 = new PelroRen.canyin_frontdesk.control.MemberList();
            this.cardOpen = new PelroRen.canyin_frontdesk.control.CardOpen();
            this.dayRecPay1 = new PelroRen.canyin_frontdesk.control.DayRecPay();
            ((System.ComponentModel.ISupportInitialize)(this.btnRechargeRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFrozen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCoupon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFillCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdatePwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCZInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCardOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMember)).BeginInit();
            this.pnlMemberInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRechargeRecord
            // 
            this.btnRechargeRecord.BackColor = System.Drawing.Color.Silver;
            this.btnRechargeRecord.BorderColor = System.Drawing.Color.Empty;
            this.btnRechargeRecord.ClickImage = null;
            this.btnRechargeRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRechargeRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRechargeRecord.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRechargeRecord.Location = new System.Drawing.Point(791, 127);
            this.btnRechargeRecord.MouseDownImage = null;
            this.btnRechargeRecord.MouseUpImage = null;
            this.btnRechargeRecord.MouseUpImageName = null;
            this.btnRechargeRecord.Name = "btnRechargeRecord";
            this.btnRechargeRecord.Size = new System.Drawing.Size(99, 48);
            this.btnRechargeRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRechargeRecord.TabIndex = 96;
            this.btnRechargeRecord.TabStop = false;
            this.btnRechargeRecord.Text = "充值记录";
            this.btnRechargeRecord.TextAlignment = 1;
            this.btnRechargeRecord.Click += new System.EventHandler(this.btnMemberRechargeRecord_Click);
            // 
            // btnFrozen
            // 
            this.btnFrozen.BackColor = System.Drawing.Color.Silver;
            this.btnFrozen.BorderColor = System.Drawing.Color.Empty;
            this.btnFrozen.ClickImage = null;
            this.btnFrozen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFrozen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFrozen.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFrozen.Location = new System.Drawing.Point(791, 298);
            this.btnFrozen.MouseDownImage = null;
            this.btnFrozen.MouseUpImage = null;
            this.btnFrozen.MouseUpImageName = null;
            this.btnFrozen.Name = "btnFrozen";
            this.btnFrozen.Size = new System.Drawing.Size(99, 48);
            this.btnFrozen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnFrozen.TabIndex = 95;
            this.btnFrozen.TabStop = false;
            this.btnFrozen.Text = "冻结/解冻 储值金额";
            this.btnFrozen.TextAlignment = 1;
            this.btnFrozen.Click += new System.EventHandler(this.btnFrozen_Click);
            // 
            // btnCoupon
            // 
            this.btnCoupon.BackColor = System.Drawing.Color.Silver;
            this.btnCoupon.BorderColor = System.Drawing.Color.Empty;
            this.btnCoupon.ClickImage = null;
            this.btnCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoupon.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCoupon.Location = new System.Drawing.Point(791, 241);
            this.btnCoupon.MouseDownImage = null;
            this.btnCoupon.MouseUpImage = null;
            this.btnCoupon.MouseUpImageName = null;
            this.btnCoupon.Name = "btnCoupon";
            this.btnCoupon.Size = new System.Drawing.Size(99, 48);
            this.btnCoupon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCoupon.TabIndex = 94;
            this.btnCoupon.TabStop = false;
            this.btnCoupon.Text = "优惠券";
            this.btnCoupon.TextAlignment = 1;
            this.btnCoupon.Click += new System.EventHandler(this.btnCoupon_Click);
            // 
            // btnExchange
            // 
            this.btnExchange.BackColor = System.Drawing.Color.Silver;
            this.btnExchange.BorderColor = System.Drawing.Color.Empty;
            this.btnExchange.ClickImage = null;
            this.btnExchange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExchange.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnExchange.Location = new System.Drawing.Point(791, 184);
            this.btnExchange.MouseDownImage = null;
            this.btnExchange.MouseUpImage = null;
            this.btnExchange.MouseUpImageName = null;
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.Size = new System.Drawing.Size(99, 48);
            this.btnExchange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnExchange.TabIndex = 93;
            this.btnExchange.TabStop = false;
            this.btnExchange.Text = "积分兑换";
            this.btnExchange.TextAlignment = 1;
            this.btnExchange.Click += new System.EventHandler(this.btnExchange_Click);
            // 
            // btnUpdateTel
            // 
            this.btnUpdateTel.BackColor = System.Drawing.Color.Silver;
            this.btnUpdateTel.BorderColor = System.Drawing.Color.Empty;
            this.btnUpdateTel.ClickImage = null;
            this.btnUpdateTel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateTel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateTel.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdateTel.Location = new System.Drawing.Point(791, 526);
            this.btnUpdateTel.MouseDownImage = null;
            this.btnUpdateTel.MouseUpImage = null;
            this.btnUpdateTel.MouseUpImageName = null;
            this.btnUpdateTel.Name = "btnUpdateTel";
            this.btnUpdateTel.Size = new System.Drawing.Size(99, 48);
            this.btnUpdateTel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnUpdateTel.TabIndex = 92;
            this.btnUpdateTel.TabStop = false;
            this.btnUpdateTel.Text = "修改手机号";
            this.btnUpdateTel.TextAlignment = 1;
            this.btnUpdateTel.Click += new System.EventHandler(this.btnUpdateTel_Click);
            // 
            // btnHand
            // 
            this.btnHand.BackColor = System.Drawing.Color.Silver;
            this.btnHand.BorderColor = System.Drawing.Color.Empty;
            this.btnHand.ClickImage = null;
            this.btnHand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHand.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnHand.Location = new System.Drawing.Point(791, 469);
            this.btnHand.MouseDownImage = null;
            this.btnHand.MouseUpImage = null;
            this.btnHand.MouseUpImageName = null;
            this.btnHand.Name = "btnHand";
            this.btnHand.Size = new System.Drawing.Size(99, 48);
            this.btnHand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnHand.TabIndex = 91;
            this.btnHand.TabStop = false;
            this.btnHand.Text = "挂失/解挂";
            this.btnHand.TextAlignment = 1;
            this.btnHand.Click += new System.EventHandler(this.btnHand_Click);
            // 
            // btnFillCard
            // 
            this.btnFillCard.BackColor = System.Drawing.Color.Silver;
            this.btnFillCard.BorderColor = System.Drawing.Color.Empty;
            this.btnFillCard.ClickImage = null;
            this.btnFillCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFillCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFillCard.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFillCard.Location = new System.Drawing.Point(791, 412);
            this.btnFillCard.MouseDownImage = null;
            this.btnFillCard.MouseUpImage = null;
            this.btnFillCard.MouseUpImageName = null;
            this.btnFillCard.Name = "btnFillCard";
            this.btnFillCard.Size = new System.Drawing.Size(99, 48);
            this.btnFillCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnFillCard.TabIndex = 90;
            this.btnFillCard.TabStop = false;
            this.btnFillCard.Text = "补卡";
            this.btnFillCard.TextAlignment = 1;
            this.btnFillCard.Click += new System.EventHandler(this.btnFillCard_Click);
            // 
            // btnUpdatePwd
            // 
            this.btnUpdatePwd.BackColor = System.Drawing.Color.Silver;
            this.btnUpdatePwd.BorderColor = System.Drawing.Color.Empty;
            this.btnUpdatePwd.ClickImage = null;
            this.btnUpdatePwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdatePwd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdatePwd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpdatePwd.Location = new System.Drawing.Point(791, 355);
            this.btnUpdatePwd.MouseDownImage = null;
            this.btnUpdatePwd.MouseUpImage = null;
            this.btnUpdatePwd.MouseUpImageName = null;
            this.btnUpdatePwd.Name = "btnUpdatePwd";
            this.btnUpdatePwd.Size = new System.Drawing.Size(99, 48);
            this.btnUpdatePwd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnUpdatePwd.TabIndex = 89;
            this.btnUpdatePwd.TabStop = false;
            this.btnUpdatePwd.Text = "修改密码";
            this.btnUpdatePwd.TextAlignment = 1;
            this.btnUpdatePwd.Click += new System.EventHandler(this.btnUpdatePwd_Click);
            // 
            // btnRecharge
            // 
            this.btnRecharge.BackColor = System.Drawing.Color.Silver;
            this.btnRecharge.BorderColor = System.Drawing.Color.Empty;
            this.btnRecharge.ClickImage = null;
            this.btnRecharge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecharge.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRecharge.Location = new System.Drawing.Point(791, 70);
            this.btnRecharge.MouseDownImage = null;
            this.btnRecharge.MouseUpImage = null;
            this.btnRecharge.MouseUpImageName = null;
            this.btnRecharge.Name = "btnRecharge";
            this.btnRecharge.Size = new System.Drawing.Size(99, 48);
            this.btnRecharge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRecharge.TabIndex = 88;
            this.btnRecharge.TabStop = false;
            this.btnRecharge.Text = "充值";
            this.btnRecharge.TextAlignment = 1;
            this.btnRecharge.Click += new System.EventHandler(this.btnRecharge_Click);
            // 
            // btnCZInfo
            // 
            this.btnCZInfo.BorderColor = System.Drawing.Color.Empty;
            this.btnCZInfo.ClickImage = null;
            this.btnCZInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCZInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCZInfo.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCZInfo.Location = new System.Drawing.Point(409, 0);
            this.btnCZInfo.MouseDownImage = null;
            this.btnCZInfo.MouseUpImage = null;
            this.btnCZInfo.MouseUpImageName = null;
            this.btnCZInfo.Name = "btnCZInfo";
            this.btnCZInfo.Size = new System.Drawing.Size(204, 63);
            this.btnCZInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCZInfo.TabIndex = 4;
            this.btnCZInfo.TabStop = false;
            this.btnCZInfo.Text = "门店当天充值记录";
            this.btnCZInfo.TextAlignment = 1;
            this.btnCZInfo.Click += new System.EventHandler(this.btnCZInfo_Click);
            // 
            // btnCardOpen
            // 
            this.btnCardOpen.BorderColor = System.Drawing.Color.Empty;
            this.btnCardOpen.ClickImage = null;
            this.btnCardOpen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCardOpen.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCardOpen.Location = new System.Drawing.Point(205, 0);
            this.btnCardOpen.MouseDownImage = null;
            this.btnCardOpen.MouseUpImage = null;
            this.btnCardOpen.MouseUpImageName = null;
            this.btnCardOpen.Name = "btnCardOpen";
            this.btnCardOpen.Size = new System.Drawing.Size(204, 63);
            this.btnCardOpen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCardOpen.TabIndex = 3;
            this.btnCardOpen.TabStop = false;
            this.btnCardOpen.Text = "开卡";
            this.btnCardOpen.TextAlignment = 1;
            this.btnCardOpen.Click += new System.EventHandler(this.btnCardOpen_Click);
            // 
            // btnMember
            // 
            this.btnMember.BorderColor = System.Drawing.Color.Empty;
            this.btnMember.ClickImage = null;
            this.btnMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMember.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMember.Location = new System.Drawing.Point(1, 0);
            this.btnMember.MouseDownImage = null;
            this.btnMember.MouseUpImage = null;
            this.btnMember.MouseUpImageName = null;
            this.btnMember.Name = "btnMember";
            this.btnMember.Size = new System.Drawing.Size(204, 63);
            this.btnMember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnMember.TabIndex = 2;
            this.btnMember.TabStop = false;
            this.btnMember.Text = "会员信息";
            this.btnMember.TextAlignment = 1;
            this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.pnlLeft.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlLeft.BorderSize = 1;
            this.pnlLeft.BorderVisbile = false;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(2, 768);
            this.pnlLeft.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(613, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 37);
            this.label1.TabIndex = 93;
            // 
            // pnlMemberInfo
            // 
            this.pnlMemberInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMemberInfo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pnlMemberInfo.BorderSize = 1;
            this.pnlMemberInfo.BorderVisbile = false;
            this.pnlMemberInfo.Controls.Add(this.memberList1);
            this.pnlMemberInfo.Controls.Add(this.btnRecharge);
            this.pnlMemberInfo.Controls.Add(this.btnUpdatePwd);
            this.pnlMemberInfo.Controls.Add(this.btnRechargeRecord);
            this.pnlMemberInfo.Controls.Add(this.btnFillCard);
            this.pnlMemberInfo.Controls.Add(this.btnHand);
            this.pnlMemberInfo.Controls.Add(this.btnFrozen);
            this.pnlMemberInfo.Controls.Add(this.btnUpdateTel);
            this.pnlMemberInfo.Controls.Add(this.btnExchange);
            this.pnlMemberInfo.Controls.Add(this.btnCoupon);
            this.pnlMemberInfo.Location = new System.Drawing.Point(5, 68);
            this.pnlMemberInfo.Name = "pnlMemberInfo";
            this.pnlMemberInfo.Size = new System.Drawing.Size(924, 700);
            this.pnlMemberInfo.TabIndex = 97;
            // 
            // memberList1
            // 
            this.memberList1.BackColor = System.Drawing.Color.White;
            this.memberList1.Location = new System.Drawing.Point(0, 0);
            this.memberList1.Name = "memberList1";
            this.memberList1.Size = new System.Drawing.Size(758, 720);
            this.memberList1.TabIndex = 0;
            // 
            // cardOpen
            // 
            this.cardOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cardOpen.BackColor = System.Drawing.Color.White;
            this.cardOpen.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cardOpen.Location = new System.Drawing.Point(6, 68);
            this.cardOpen.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.cardOpen.Name = "cardOpen";
            this.cardOpen.Size = new System.Drawing.Size(916, 680);
            this.cardOpen.TabIndex = 0;
            // 
            // dayRecPay1
            // 
            this.dayRecPay1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dayRecPay1.BackColor = System.Drawing.Color.White;
            this.dayRecPay1.Location = new System.Drawing.Point(5, 68);
            this.dayRecPay1.Name = "dayRecPay1";
            this.dayRecPay1.Size = new System.Drawing.Size(924, 700);
            this.dayRecPay1.TabIndex = 0;
            // 
            // frmMember
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCZInfo);
            this.Controls.Add(this.btnCardOpen);
            this.Controls.Add(this.btnMember);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.dayRecPay1);
            this.Controls.Add(this.cardOpen);
            this.Controls.Add(this.pnlMemberInfo);
            this.Name = "frmMember";
            this.Size = new System.Drawing.Size(924, 768);
            ((System.ComponentModel.ISupportInitialize)(this.btnRechargeRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFrozen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCoupon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdateTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFillCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdatePwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCZInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCardOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMember)).EndInit();
            this.pnlMemberInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private MyControl.MyPanel pnlLeft;
        private MyControl.ImageButton btnMember;
        private MyControl.ImageButton btnCardOpen;
        private MyControl.ImageButton btnCZInfo;
        public PelroRen.canyin_frontdesk.control.CardOpen cardOpen;
        public PelroRen.canyin_frontdesk.control.MemberList memberList1;
        private MyControl.ImageButton btnUpdateTel;
        private MyControl.ImageButton btnHand;
        private MyControl.ImageButton btnFillCard;
        private MyControl.ImageButton btnUpdatePwd;
        private MyControl.ImageButton btnRecharge;
        private System.Windows.Forms.Label label1;
        private PelroRen.canyin_frontdesk.control.DayRecPay dayRecPay1;
        private MyControl.ImageButton btnFrozen;
        private MyControl.ImageButton btnCoupon;
        private MyControl.ImageButton btnExchange;
        private MyControl.ImageButton btnRechargeRecord;
        private MyControl.MyPanel pnlMemberInfo;
    }
}
