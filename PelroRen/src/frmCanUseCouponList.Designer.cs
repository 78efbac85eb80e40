using PelroRen;
namespace PelroRen
{
    partial class frmCanUseCouponList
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbInfo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNum = new System.Windows.Forms.Label();
            this.btnNext = new MyControl.MyButton();
            this.btnPrev = new MyControl.MyButton();
            this.plMain = new MyControl.MyPanel();
            this.lbInfo2 = new System.Windows.Forms.Label();
            this.lbLine5 = new System.Windows.Forms.Label();
            this.pnlSelectedFullCoupon = new MyControl.MyPanel();
            this.lbDelAllSelectedFullCoupon = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbFullCouponMoney = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.picNoSelCoupon = new MyControl.MyPicture();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlFullCouponTop = new MyControl.MyPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnFullCoupon = new MyControl.btnStyle();
            this.btnDiscountCoupon = new MyControl.btnStyle();
            this.btnGiftCoupon = new MyControl.btnStyle();
            this.btnCancel = new MyControl.RoundButton();
            this.btnOK = new MyControl.RoundButton();

            ((System.ComponentModel.ISupportInitialize)(this.picNoSelCoupon)).BeginInit();
            this.pnlFullCouponTop.SuspendLayout(); 
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            this.lbInfo.Location = new System.Drawing.Point(75, 300);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(103, 20);
            this.lbInfo.TabIndex = 101;
            this.lbInfo.Text = "张 优惠券可用"; 
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label4.Location = new System.Drawing.Point(35, 300);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 20);
            this.label4.TabIndex = 117;
            this.label4.Text = "共";
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbNum.ForeColor = System.Drawing.Color.FromArgb(240,135,32);
            this.lbNum.Location = new System.Drawing.Point(58, 300);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(18, 20);
            this.lbNum.TabIndex = 118;
            this.lbNum.Text = "8";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(74,74,74);
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74,74,74);
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46,46,46);
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74,74,74);
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(924, 599);
            this.btnNext.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(57, 57);
            this.btnNext.TabIndex = 122;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnBillPageNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.BackColor = System.Drawing.Color.FromArgb(74,74,74);
            this.btnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrev.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(74,74,74);
            this.btnPrev.FlatAppearance.BorderSize = 0;
            this.btnPrev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(46,46,46);
            this.btnPrev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(74,74,74);
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrev.ForeColor = System.Drawing.Color.White;
            this.btnPrev.Location = new System.Drawing.Point(855, 599);
            this.btnPrev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(57, 57);
            this.btnPrev.TabIndex = 121;
            this.btnPrev.UseVisualStyleBackColor = false;
            this.btnPrev.Click += new System.EventHandler(this.btnBillPagePrev_Click);
            // 
            // plMain
            // 
            this.plMain.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.plMain.BorderSize = 1;
            this.plMain.BorderVisbile = false;
            this.plMain.Location = new System.Drawing.Point(35, 330);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(946, 252);
            this.plMain.TabIndex = 123;
            // 
            // lbInfo2
            // 
            this.lbInfo2.AutoSize = true;
            this.lbInfo2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo2.ForeColor = System.Drawing.Color.FromArgb(240, 127, 0);
            this.lbInfo2.Location = new System.Drawing.Point(172, 300);
            this.lbInfo2.Name = "lbInfo2";
            this.lbInfo2.Size = new System.Drawing.Size(164, 17);
            this.lbInfo2.TabIndex = 129;
            this.lbInfo2.Text = "（注：只能选择一张折扣券）";
            this.lbInfo2.Visible = false;
            // 
            // lbLine5
            // 
            this.lbLine5.BackColor = System.Drawing.Color.FromArgb(225, 229, 228);
            this.lbLine5.Location = new System.Drawing.Point(0, 271);
            this.lbLine5.Name = "lbLine5";
            this.lbLine5.Size = new System.Drawing.Size(1024, 1);
            this.lbLine5.TabIndex = 130;
            // 
            // pnlSelectedFullCoupon
            // 
            this.pnlSelectedFullCoupon.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelectedFullCoupon.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlSelectedFullCoupon.BorderSize = 0;
            this.pnlSelectedFullCoupon.BorderVisbile = false;
            this.pnlSelectedFullCoupon.Location = new System.Drawing.Point(62, 40);
            this.pnlSelectedFullCoupon.Name = "pnlSelectedFullCoupon";
            this.pnlSelectedFullCoupon.Size = new System.Drawing.Size(790, 70);
            this.pnlSelectedFullCoupon.TabIndex = 132;
            // 
            // lbDelAllSelectedFullCoupon
            // 
            this.lbDelAllSelectedFullCoupon.AutoSize = true;
            this.lbDelAllSelectedFullCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDelAllSelectedFullCoupon.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lbDelAllSelectedFullCoupon.ForeColor = System.Drawing.Color.FromArgb(240, 127, 0);
            this.lbDelAllSelectedFullCoupon.Location = new System.Drawing.Point(899, 77);
            this.lbDelAllSelectedFullCoupon.Name = "lbDelAllSelectedFullCoupon";
            this.lbDelAllSelectedFullCoupon.Size = new System.Drawing.Size(92, 27);
            this.lbDelAllSelectedFullCoupon.TabIndex = 134;
            this.lbDelAllSelectedFullCoupon.Text = "全部删除";
            this.lbDelAllSelectedFullCoupon.Click += new System.EventHandler(this.lbDelAllSelectedFullCoupon_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            this.label6.Location = new System.Drawing.Point(870, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 27);
            this.label6.TabIndex = 135;
            this.label6.Text = "共抵扣";
            // 
            // lbFullCouponMoney
            // 
            this.lbFullCouponMoney.Font = new System.Drawing.Font("微软雅黑", 26F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbFullCouponMoney.ForeColor = System.Drawing.Color.FromArgb(240,127,0);
            this.lbFullCouponMoney.Location = new System.Drawing.Point(934, 39);
            this.lbFullCouponMoney.Name = "lbFullCouponMoney";
            this.lbFullCouponMoney.Size = new System.Drawing.Size(60, 35);
            this.lbFullCouponMoney.TabIndex = 136;
            this.lbFullCouponMoney.Text = "999";
            this.lbFullCouponMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label8.Location = new System.Drawing.Point(988, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 27);
            this.label8.TabIndex = 137;
            this.label8.Text = "元";
            // 
            // picNoSelCoupon
            // 
            this.picNoSelCoupon.BackColor = System.Drawing.Color.Transparent;
            this.picNoSelCoupon.Location = new System.Drawing.Point(300, 28);
            this.picNoSelCoupon.Name = "picNoSelCoupon";
            this.picNoSelCoupon.Size = new System.Drawing.Size(374, 95);
            this.picNoSelCoupon.TabIndex = 138;
            this.picNoSelCoupon.TabStop = false;
            this.picNoSelCoupon.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(20, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(234, 20);
            this.label2.TabIndex = 140;
            this.label2.Text = "注：满减券、折扣券、赠品券互斥";
            // 
            // pnlFullCouponTop
            // 
            this.pnlFullCouponTop.BackColor = System.Drawing.Color.FromArgb(255,250,247);
            this.pnlFullCouponTop.BorderColor = System.Drawing.Color.FromArgb(221, 230, 230);
            this.pnlFullCouponTop.BorderSize = 0;
            this.pnlFullCouponTop.BorderVisbile = false;
            this.pnlFullCouponTop.Controls.Add(this.lbFullCouponMoney);
            this.pnlFullCouponTop.Controls.Add(this.pnlSelectedFullCoupon);
            this.pnlFullCouponTop.Controls.Add(this.label6);
            this.pnlFullCouponTop.Controls.Add(this.lbDelAllSelectedFullCoupon);
            this.pnlFullCouponTop.Controls.Add(this.label8);
            this.pnlFullCouponTop.Controls.Add(this.picNoSelCoupon);
            this.pnlFullCouponTop.Location = new System.Drawing.Point(0, 120);
            this.pnlFullCouponTop.Name = "pnlFullCouponTop";
            this.pnlFullCouponTop.Size = new System.Drawing.Size(1024, 150);
            this.pnlFullCouponTop.TabIndex = 141; 
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(225, 229, 228);
            this.label3.Location = new System.Drawing.Point(0, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1024, 1);
            this.label3.TabIndex = 142;
            // 
            // btnFullCoupon
            // 
            this.btnFullCoupon.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnFullCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFullCoupon.IsUseBottomLine = false;
            this.btnFullCoupon.Location = new System.Drawing.Point(0, 56);
            this.btnFullCoupon.Name = "btnFullCoupon";
            this.btnFullCoupon.Size = new System.Drawing.Size(340, 63);
            this.btnFullCoupon.TabIndex = 143;
            this.btnFullCoupon.Click += new System.EventHandler(this.btnFullCoupon_Click);
            // 
            // btnDiscountCoupon
            // 
            this.btnDiscountCoupon.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnDiscountCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiscountCoupon.IsUseBottomLine = false;
            this.btnDiscountCoupon.Location = new System.Drawing.Point(340, 56);
            this.btnDiscountCoupon.Name = "btnDiscountCoupon";
            this.btnDiscountCoupon.Size = new System.Drawing.Size(340, 63);
            this.btnDiscountCoupon.TabIndex = 144;
            this.btnDiscountCoupon.Click += new System.EventHandler(this.btnDiscountCoupon_Click);
            // 
            // btnGiftCoupon
            // 
            this.btnGiftCoupon.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.btnGiftCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGiftCoupon.IsUseBottomLine = false;
            this.btnGiftCoupon.Location = new System.Drawing.Point(680, 56);
            this.btnGiftCoupon.Name = "btnGiftCoupon";
            this.btnGiftCoupon.Size = new System.Drawing.Size(344, 63);
            this.btnGiftCoupon.TabIndex = 145;
            this.btnGiftCoupon.Click += new System.EventHandler(this.btnGiftCoupon_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BeginColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.EndColor = System.Drawing.Color.FromArgb(111, 111, 111);
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(521, 696);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 16;
            this.btnCancel.Size = new System.Drawing.Size(100, 60);
            this.btnCancel.TabIndex = 147;
            this.btnCancel.Text = "关闭";
            this.btnCancel.TextAlignment = 1;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BeginColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.EndColor = System.Drawing.Color.FromArgb(255, 136, 42);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(394, 696);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 16;
            this.btnOK.Size = new System.Drawing.Size(100, 60);
            this.btnOK.TabIndex = 146;
            this.btnOK.Text = "确定";
            this.btnOK.TextAlignment = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmCanUseCouponList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnGiftCoupon);
            this.Controls.Add(this.btnDiscountCoupon);
            this.Controls.Add(this.btnFullCoupon);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlFullCouponTop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbLine5);
            this.Controls.Add(this.lbInfo2);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.plMain);
            this.Name = "frmCanUseCouponList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.plMain, 0);
            this.Controls.SetChildIndex(this.lbInfo, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lbNum, 0);
            this.Controls.SetChildIndex(this.btnPrev, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.lbInfo2, 0);
            this.Controls.SetChildIndex(this.lbLine5, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.pnlFullCouponTop, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.btnFullCoupon, 0);
            this.Controls.SetChildIndex(this.btnDiscountCoupon, 0);
            this.Controls.SetChildIndex(this.btnGiftCoupon, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);


            ((System.ComponentModel.ISupportInitialize)(this.picNoSelCoupon)).EndInit();
            this.pnlFullCouponTop.ResumeLayout(false);
            this.pnlFullCouponTop.PerformLayout(); 
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer timer1; 
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbNum;
        public MyControl.MyButton btnNext;
        public MyControl.MyButton btnPrev;
        private MyControl.MyPanel plMain;
        private System.Windows.Forms.Label lbInfo2;
        private System.Windows.Forms.Label lbLine5;
        private MyControl.MyPanel pnlSelectedFullCoupon;
        private System.Windows.Forms.Label lbDelAllSelectedFullCoupon;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbFullCouponMoney;
        private System.Windows.Forms.Label label8;
        private MyControl.MyPicture picNoSelCoupon;
        private System.Windows.Forms.Label label2;
        private MyControl.MyPanel pnlFullCouponTop;
        private System.Windows.Forms.Label label3;
        private MyControl.btnStyle btnFullCoupon;
        private MyControl.btnStyle btnDiscountCoupon;
        private MyControl.btnStyle btnGiftCoupon;
        private MyControl.RoundButton btnCancel;
        private MyControl.RoundButton btnOK;

    }
}
