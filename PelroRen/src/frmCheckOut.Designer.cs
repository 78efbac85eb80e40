namespace PelroRen
{
    partial class frmCheckOut
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myPanel1 = new MyControl.MyPanel();
            this.pnlNoMemeber = new MyControl.MyPanel();
            this.picNoCardIco = new MyControl.MyPicture();
            this.lb1 = new System.Windows.Forms.Label();
            this.btnSelMember1 = new MyControl.RoundButton();
            this.pnlConsume = new MyControl.MyPanel();
            this.picConsumeCard = new MyControl.MyPicture();
            this.label1 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbConsumeCardNo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbConsumeCardBalance = new System.Windows.Forms.Label();
            this.btnSelMember2 = new MyControl.RoundButton();
            this.btnClearMember2 = new MyControl.RoundButton();
            this.pnlMember = new MyControl.MyPanel();
            this.pbMember = new MyControl.MyPicture();
            this.lbMemberName = new System.Windows.Forms.Label();
            this.lbMobile = new System.Windows.Forms.Label();
            this.lbCardInfo = new System.Windows.Forms.Label();
            this.lbMemberInfo = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbCurrentBalance = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbCurrentIntegral = new System.Windows.Forms.Label();
            this.lbYocard = new System.Windows.Forms.Label();
            this.lbYocardBalance = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbCardLevel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbCardClass = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbMemberCardFun = new System.Windows.Forms.Label();
            this.pnlCoupon = new MyControl.MyPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.pbDelCoupon = new MyControl.MyPicture();
            this.lbRealCouponMoney = new System.Windows.Forms.Label();
            this.lbDiscountCouponName = new System.Windows.Forms.Label();
            this.btnSelMember = new MyControl.RoundButton();
            this.btnClearMember1 = new MyControl.RoundButton();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lbPayableCostValue = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbRealCostValue = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbOddChangeValue = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbCollectMoneyValue = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbDiscountCostValue = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbMolingModeCost = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbMemberPriceCostValue = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbMemberDiscountCostValue = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbDiscountName = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPay = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.tbPaymoney = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn7 = new MyControl.MyButton();
            this.btn8 = new MyControl.MyButton();
            this.btn9 = new MyControl.MyButton();
            this.btn100 = new MyControl.MyButton();
            this.btn4 = new MyControl.MyButton();
            this.btn5 = new MyControl.MyButton();
            this.btn6 = new MyControl.MyButton();
            this.btn50 = new MyControl.MyButton();
            this.btn1 = new MyControl.MyButton();
            this.btn2 = new MyControl.MyButton();
            this.btn3 = new MyControl.MyButton();
            this.btn20 = new MyControl.MyButton();
            this.btn0 = new MyControl.MyButton();
            this.btnDot = new MyControl.MyButton();
            this.btnClear = new MyControl.MyButton();
            this.btn10 = new MyControl.MyButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnVoucher = new MyControl.ImageButton();
            this.btnDiscount = new MyControl.ImageButton();
            this.btnManualDiscount = new MyControl.ImageButton();
            this.btnCollectMoney = new MyControl.MyButton();
            this.btnFreeBill = new MyControl.MyButton();
            this.btnIsInvoice = new MyControl.MyButton();
            this.pnlPayment = new System.Windows.Forms.TableLayoutPanel();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new MyControl.MyButton();
            this.btnCheckOut = new MyControl.MyPicture();
            this.myPanel1.SuspendLayout();
            this.pnlNoMemeber.SuspendLayout();
            this.pnlConsume.SuspendLayout();
            this.pnlMember.SuspendLayout();
            this.pnlCoupon.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlPay.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPayment.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Size = new System.Drawing.Size(714, 160);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.myPanel1.Controls.Add(this.pnlNoMemeber);
            this.myPanel1.Controls.Add(this.pnlConsume);
            this.myPanel1.Controls.Add(this.pnlMember);
            // 
            // pnlNoMemeber
            // 
            this.pnlNoMemeber.Location = new System.Drawing.Point(2, 2);
            this.pnlNoMemeber.Size = new System.Drawing.Size(710, 156);
            this.pnlNoMemeber.Name = "pnlNoMemeber";
            this.pnlNoMemeber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlNoMemeber.Controls.Add(this.picNoCardIco);
            this.pnlNoMemeber.Controls.Add(this.lb1);
            this.pnlNoMemeber.Controls.Add(this.btnSelMember1);
            // 
            // picNoCardIco
            // 
            this.picNoCardIco.Location = new System.Drawing.Point(30, 38);
            this.picNoCardIco.Size = new System.Drawing.Size(80, 80);
            this.picNoCardIco.Name = "picNoCardIco";
            this.picNoCardIco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNoCardIco.BackColor = System.Drawing.Color.Transparent;
            // 
            // lb1
            // 
            this.lb1.Location = new System.Drawing.Point(130, 62);
            this.lb1.Size = new System.Drawing.Size(300, 30);
            this.lb1.Name = "lb1";
            this.lb1.Text = "当前账单未选择会员";
            this.lb1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb1.BackColor = System.Drawing.Color.Transparent;
            // 
            // btnSelMember1
            // 
            this.btnSelMember1.Location = new System.Drawing.Point(560, 56);
            this.btnSelMember1.Size = new System.Drawing.Size(120, 44);
            this.btnSelMember1.Name = "btnSelMember1";
            this.btnSelMember1.Text = "查询会员";
            this.btnSelMember1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelMember1.Click += new System.EventHandler(this.btnSelMember_Click);
            this.btnSelMember1.Cursor = System.Windows.Forms.Cursors.Hand;
            // 
            // pnlConsume
            // 
            this.pnlConsume.Location = new System.Drawing.Point(2, 2);
            this.pnlConsume.Size = new System.Drawing.Size(710, 156);
            this.pnlConsume.Name = "pnlConsume";
            this.pnlConsume.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.pnlConsume.Controls.Add(this.picConsumeCard);
            this.pnlConsume.Controls.Add(this.label1);
            this.pnlConsume.Controls.Add(this.label20);
            this.pnlConsume.Controls.Add(this.lbConsumeCardNo);
            this.pnlConsume.Controls.Add(this.label13);
            this.pnlConsume.Controls.Add(this.lbConsumeCardBalance);
            this.pnlConsume.Controls.Add(this.btnSelMember2);
            this.pnlConsume.Controls.Add(this.btnClearMember2);
            // 
            // picConsumeCard
            // 
            this.picConsumeCard.Location = new System.Drawing.Point(30, 38);
            this.picConsumeCard.Size = new System.Drawing.Size(80, 80);
            this.picConsumeCard.Name = "picConsumeCard";
            this.picConsumeCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(130, 8);
            this.label1.Size = new System.Drawing.Size(200, 28);
            this.label1.Name = "label1";
            this.label1.Text = "储值卡";
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(130, 40);
            this.label20.Size = new System.Drawing.Size(60, 30);
            this.label20.Name = "label20";
            this.label20.Text = "卡号：";
            this.label20.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbConsumeCardNo
            // 
            this.lbConsumeCardNo.Location = new System.Drawing.Point(190, 40);
            this.lbConsumeCardNo.Size = new System.Drawing.Size(300, 30);
            this.lbConsumeCardNo.Name = "lbConsumeCardNo";
            this.lbConsumeCardNo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(130, 85);
            this.label13.Size = new System.Drawing.Size(60, 30);
            this.label13.Name = "label13";
            this.label13.Text = "余额：";
            this.label13.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbConsumeCardBalance
            // 
            this.lbConsumeCardBalance.Location = new System.Drawing.Point(190, 85);
            this.lbConsumeCardBalance.Size = new System.Drawing.Size(300, 30);
            this.lbConsumeCardBalance.Name = "lbConsumeCardBalance";
            this.lbConsumeCardBalance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbConsumeCardBalance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#F97D04");
            // 
            // btnSelMember2
            // 
            this.btnSelMember2.Location = new System.Drawing.Point(560, 30);
            this.btnSelMember2.Size = new System.Drawing.Size(120, 44);
            this.btnSelMember2.Name = "btnSelMember2";
            this.btnSelMember2.Text = "切换";
            this.btnSelMember2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelMember2.Click += new System.EventHandler(this.btnSelMember_Click);
            this.btnSelMember2.Cursor = System.Windows.Forms.Cursors.Hand;
            // 
            // btnClearMember2
            // 
            this.btnClearMember2.Location = new System.Drawing.Point(560, 86);
            this.btnClearMember2.Size = new System.Drawing.Size(120, 44);
            this.btnClearMember2.Name = "btnClearMember2";
            this.btnClearMember2.Text = "清除";
            this.btnClearMember2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearMember2.Click += new System.EventHandler(this.btnClearMember_Click);
            this.btnClearMember2.Cursor = System.Windows.Forms.Cursors.Hand;
            // 
            // pnlMember
            // 
            this.pnlMember.Location = new System.Drawing.Point(2, 2);
            this.pnlMember.Size = new System.Drawing.Size(710, 156);
            this.pnlMember.Name = "pnlMember";
            this.pnlMember.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.pnlMember.Controls.Add(this.pbMember);
            this.pnlMember.Controls.Add(this.lbMemberName);
            this.pnlMember.Controls.Add(this.lbMobile);
            this.pnlMember.Controls.Add(this.lbCardInfo);
            this.pnlMember.Controls.Add(this.lbMemberInfo);
            this.pnlMember.Controls.Add(this.label14);
            this.pnlMember.Controls.Add(this.lbCurrentBalance);
            this.pnlMember.Controls.Add(this.label11);
            this.pnlMember.Controls.Add(this.lbCurrentIntegral);
            this.pnlMember.Controls.Add(this.lbYocard);
            this.pnlMember.Controls.Add(this.lbYocardBalance);
            this.pnlMember.Controls.Add(this.label21);
            this.pnlMember.Controls.Add(this.lbCardLevel);
            this.pnlMember.Controls.Add(this.label22);
            this.pnlMember.Controls.Add(this.lbCardClass);
            this.pnlMember.Controls.Add(this.label19);
            this.pnlMember.Controls.Add(this.lbMemberCardFun);
            this.pnlMember.Controls.Add(this.pnlCoupon);
            this.pnlMember.Controls.Add(this.btnSelMember);
            this.pnlMember.Controls.Add(this.btnClearMember1);
            this.pnlMember.Controls.Add(this.label15);
            // 
            // pbMember
            // 
            this.pbMember.Location = new System.Drawing.Point(10, 10);
            this.pbMember.Size = new System.Drawing.Size(70, 70);
            this.pbMember.Name = "pbMember";
            this.pbMember.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMember.Click += new System.EventHandler(this.pbMember_Click);
            // 
            // lbMemberName
            // 
            this.lbMemberName.Location = new System.Drawing.Point(88, 8);
            this.lbMemberName.Size = new System.Drawing.Size(170, 26);
            this.lbMemberName.Name = "lbMemberName";
            this.lbMemberName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbMobile
            // 
            this.lbMobile.Location = new System.Drawing.Point(88, 36);
            this.lbMobile.Size = new System.Drawing.Size(170, 24);
            this.lbMobile.Name = "lbMobile";
            this.lbMobile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbCardInfo
            // 
            this.lbCardInfo.Location = new System.Drawing.Point(88, 62);
            this.lbCardInfo.Size = new System.Drawing.Size(170, 24);
            this.lbCardInfo.Name = "lbCardInfo";
            this.lbCardInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbMemberInfo
            // 
            this.lbMemberInfo.Location = new System.Drawing.Point(88, 86);
            this.lbMemberInfo.Size = new System.Drawing.Size(170, 10);
            this.lbMemberInfo.Name = "lbMemberInfo";
            this.lbMemberInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(262, 8);
            this.label14.Size = new System.Drawing.Size(56, 24);
            this.label14.Name = "label14";
            this.label14.Text = "余额：";
            this.label14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbCurrentBalance
            // 
            this.lbCurrentBalance.Location = new System.Drawing.Point(318, 8);
            this.lbCurrentBalance.Size = new System.Drawing.Size(100, 24);
            this.lbCurrentBalance.Name = "lbCurrentBalance";
            this.lbCurrentBalance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCurrentBalance.ForeColor = System.Drawing.ColorTranslator.FromHtml("#F97D04");
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(262, 36);
            this.label11.Size = new System.Drawing.Size(56, 24);
            this.label11.Name = "label11";
            this.label11.Text = "积分：";
            this.label11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbCurrentIntegral
            // 
            this.lbCurrentIntegral.Location = new System.Drawing.Point(318, 36);
            this.lbCurrentIntegral.Size = new System.Drawing.Size(100, 24);
            this.lbCurrentIntegral.Name = "lbCurrentIntegral";
            this.lbCurrentIntegral.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbYocard
            // 
            this.lbYocard.Location = new System.Drawing.Point(262, 64);
            this.lbYocard.Size = new System.Drawing.Size(56, 24);
            this.lbYocard.Name = "lbYocard";
            this.lbYocard.Text = "伙伴卡：";
            this.lbYocard.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbYocardBalance
            // 
            this.lbYocardBalance.Location = new System.Drawing.Point(318, 64);
            this.lbYocardBalance.Size = new System.Drawing.Size(100, 24);
            this.lbYocardBalance.Name = "lbYocardBalance";
            this.lbYocardBalance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 100);
            this.label21.Size = new System.Drawing.Size(50, 24);
            this.label21.Name = "label21";
            this.label21.Text = "等级：";
            this.label21.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbCardLevel
            // 
            this.lbCardLevel.Location = new System.Drawing.Point(60, 100);
            this.lbCardLevel.Size = new System.Drawing.Size(90, 24);
            this.lbCardLevel.Name = "lbCardLevel";
            this.lbCardLevel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(150, 100);
            this.label22.Size = new System.Drawing.Size(50, 24);
            this.label22.Name = "label22";
            this.label22.Text = "卡类：";
            this.label22.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbCardClass
            // 
            this.lbCardClass.Location = new System.Drawing.Point(200, 100);
            this.lbCardClass.Size = new System.Drawing.Size(218, 24);
            this.lbCardClass.Name = "lbCardClass";
            this.lbCardClass.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 126);
            this.label19.Size = new System.Drawing.Size(50, 24);
            this.label19.Name = "label19";
            this.label19.Text = "权益：";
            this.label19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lbMemberCardFun
            // 
            this.lbMemberCardFun.Location = new System.Drawing.Point(60, 126);
            this.lbMemberCardFun.Size = new System.Drawing.Size(358, 24);
            this.lbMemberCardFun.Name = "lbMemberCardFun";
            this.lbMemberCardFun.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // pnlCoupon
            // 
            this.pnlCoupon.Location = new System.Drawing.Point(424, 8);
            this.pnlCoupon.Size = new System.Drawing.Size(180, 140);
            this.pnlCoupon.Name = "pnlCoupon";
            this.pnlCoupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlCoupon.Controls.Add(this.label3);
            this.pnlCoupon.Controls.Add(this.pbDelCoupon);
            this.pnlCoupon.Controls.Add(this.lbRealCouponMoney);
            this.pnlCoupon.Controls.Add(this.lbDiscountCouponName);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Size = new System.Drawing.Size(100, 24);
            this.label3.Name = "label3";
            this.label3.Text = "优惠券";
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.BackColor = System.Drawing.Color.Transparent;
            // 
            // pbDelCoupon
            // 
            this.pbDelCoupon.Location = new System.Drawing.Point(150, 6);
            this.pbDelCoupon.Size = new System.Drawing.Size(24, 24);
            this.pbDelCoupon.Name = "pbDelCoupon";
            this.pbDelCoupon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDelCoupon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbDelCoupon.BackColor = System.Drawing.Color.Transparent;
            this.pbDelCoupon.Click += new System.EventHandler(this.pbDelCoupon_Click);
            // 
            // lbRealCouponMoney
            // 
            this.lbRealCouponMoney.Location = new System.Drawing.Point(8, 40);
            this.lbRealCouponMoney.Size = new System.Drawing.Size(164, 50);
            this.lbRealCouponMoney.Name = "lbRealCouponMoney";
            this.lbRealCouponMoney.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRealCouponMoney.BackColor = System.Drawing.Color.Transparent;
            this.lbRealCouponMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbRealCouponMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbRealCouponMoney.Click += new System.EventHandler(this.lbRealCouponMoney_Click);
            // 
            // lbDiscountCouponName
            // 
            this.lbDiscountCouponName.Location = new System.Drawing.Point(8, 96);
            this.lbDiscountCouponName.Size = new System.Drawing.Size(164, 36);
            this.lbDiscountCouponName.Name = "lbDiscountCouponName";
            this.lbDiscountCouponName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDiscountCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountCouponName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelMember
            // 
            this.btnSelMember.Location = new System.Drawing.Point(612, 20);
            this.btnSelMember.Size = new System.Drawing.Size(90, 44);
            this.btnSelMember.Name = "btnSelMember";
            this.btnSelMember.Text = "切换";
            this.btnSelMember.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelMember.Click += new System.EventHandler(this.btnSelMember_Click);
            // 
            // btnClearMember1
            // 
            this.btnClearMember1.Location = new System.Drawing.Point(612, 86);
            this.btnClearMember1.Size = new System.Drawing.Size(90, 44);
            this.btnClearMember1.Name = "btnClearMember1";
            this.btnClearMember1.Text = "清除";
            this.btnClearMember1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClearMember1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearMember1.Click += new System.EventHandler(this.btnClearMember_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(262, 92);
            this.label15.Size = new System.Drawing.Size(150, 4);
            this.label15.Name = "label15";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 162);
            this.panel1.Size = new System.Drawing.Size(714, 118);
            this.panel1.Name = "panel1";
            this.panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lbPayableCostValue);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lbRealCostValue);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lbOddChangeValue);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lbCollectMoneyValue);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lbDiscountCostValue);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lbMolingModeCost);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.lbMemberPriceCostValue);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.lbMemberDiscountCostValue);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.lbDiscountName);
            this.panel1.Controls.Add(this.label18);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 6);
            this.label4.Size = new System.Drawing.Size(100, 26);
            this.label4.Name = "label4";
            this.label4.Text = "应付：";
            this.label4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbPayableCostValue
            // 
            this.lbPayableCostValue.Location = new System.Drawing.Point(100, 6);
            this.lbPayableCostValue.Size = new System.Drawing.Size(120, 26);
            this.lbPayableCostValue.Name = "lbPayableCostValue";
            this.lbPayableCostValue.Text = "0";
            this.lbPayableCostValue.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbPayableCostValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#F97D04");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(0, 34);
            this.label5.Size = new System.Drawing.Size(100, 26);
            this.label5.Name = "label5";
            this.label5.Text = "实收：";
            this.label5.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbRealCostValue
            // 
            this.lbRealCostValue.Location = new System.Drawing.Point(100, 34);
            this.lbRealCostValue.Size = new System.Drawing.Size(120, 26);
            this.lbRealCostValue.Name = "lbRealCostValue";
            this.lbRealCostValue.Text = "0";
            this.lbRealCostValue.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbRealCostValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 62);
            this.label6.Size = new System.Drawing.Size(100, 26);
            this.label6.Name = "label6";
            this.label6.Text = "找零：";
            this.label6.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbOddChangeValue
            // 
            this.lbOddChangeValue.Location = new System.Drawing.Point(100, 62);
            this.lbOddChangeValue.Size = new System.Drawing.Size(120, 26);
            this.lbOddChangeValue.Name = "lbOddChangeValue";
            this.lbOddChangeValue.Text = "0";
            this.lbOddChangeValue.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbOddChangeValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(0, 90);
            this.label9.Size = new System.Drawing.Size(100, 26);
            this.label9.Name = "label9";
            this.label9.Text = "待收：";
            this.label9.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbCollectMoneyValue
            // 
            this.lbCollectMoneyValue.Location = new System.Drawing.Point(100, 90);
            this.lbCollectMoneyValue.Size = new System.Drawing.Size(120, 26);
            this.lbCollectMoneyValue.Name = "lbCollectMoneyValue";
            this.lbCollectMoneyValue.Text = "0";
            this.lbCollectMoneyValue.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbCollectMoneyValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#F97D04");
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(230, 6);
            this.label7.Size = new System.Drawing.Size(100, 26);
            this.label7.Name = "label7";
            this.label7.Text = "优惠：";
            this.label7.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscountCostValue
            // 
            this.lbDiscountCostValue.Location = new System.Drawing.Point(330, 6);
            this.lbDiscountCostValue.Size = new System.Drawing.Size(120, 26);
            this.lbDiscountCostValue.Name = "lbDiscountCostValue";
            this.lbDiscountCostValue.Text = "0";
            this.lbDiscountCostValue.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbDiscountCostValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(230, 34);
            this.label8.Size = new System.Drawing.Size(100, 26);
            this.label8.Name = "label8";
            this.label8.Text = "抹零：";
            this.label8.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMolingModeCost
            // 
            this.lbMolingModeCost.Location = new System.Drawing.Point(330, 34);
            this.lbMolingModeCost.Size = new System.Drawing.Size(120, 26);
            this.lbMolingModeCost.Name = "lbMolingModeCost";
            this.lbMolingModeCost.Text = "0";
            this.lbMolingModeCost.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbMolingModeCost.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(230, 62);
            this.label10.Size = new System.Drawing.Size(100, 26);
            this.label10.Name = "label10";
            this.label10.Text = "会员价优惠：";
            this.label10.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMemberPriceCostValue
            // 
            this.lbMemberPriceCostValue.Location = new System.Drawing.Point(330, 62);
            this.lbMemberPriceCostValue.Size = new System.Drawing.Size(120, 26);
            this.lbMemberPriceCostValue.Name = "lbMemberPriceCostValue";
            this.lbMemberPriceCostValue.Text = "0";
            this.lbMemberPriceCostValue.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbMemberPriceCostValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(230, 90);
            this.label16.Size = new System.Drawing.Size(100, 26);
            this.label16.Name = "label16";
            this.label16.Text = "会员折扣：";
            this.label16.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMemberDiscountCostValue
            // 
            this.lbMemberDiscountCostValue.Location = new System.Drawing.Point(330, 90);
            this.lbMemberDiscountCostValue.Size = new System.Drawing.Size(120, 26);
            this.lbMemberDiscountCostValue.Name = "lbMemberDiscountCostValue";
            this.lbMemberDiscountCostValue.Text = "0";
            this.lbMemberDiscountCostValue.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbMemberDiscountCostValue.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(460, 6);
            this.label17.Size = new System.Drawing.Size(100, 26);
            this.label17.Name = "label17";
            this.label17.Text = "整单折扣：";
            this.label17.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscountName
            // 
            this.lbDiscountName.Location = new System.Drawing.Point(560, 6);
            this.lbDiscountName.Size = new System.Drawing.Size(150, 26);
            this.lbDiscountName.Name = "lbDiscountName";
            this.lbDiscountName.Text = "无";
            this.lbDiscountName.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(460, 34);
            this.label18.Size = new System.Drawing.Size(250, 80);
            this.label18.Name = "label18";
            this.label18.Text = "F1 结账  F2 收全款  Esc 取消";
            this.label18.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.ColorTranslator.FromHtml("#888888");
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 282);
            this.panel2.Size = new System.Drawing.Size(714, 250);
            this.panel2.Name = "panel2";
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.pnlPay);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.tbPaymoney);
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 0);
            this.label2.Size = new System.Drawing.Size(250, 24);
            this.label2.Name = "label2";
            this.label2.Text = "支付明细";
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // 
            // pnlPay
            // 
            this.pnlPay.Location = new System.Drawing.Point(4, 26);
            this.pnlPay.Size = new System.Drawing.Size(250, 220);
            this.pnlPay.Name = "pnlPay";
            this.pnlPay.ColumnCount = 1;
            this.pnlPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlPay.RowCount = 5;
            this.pnlPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pnlPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(262, 0);
            this.label12.Size = new System.Drawing.Size(200, 24);
            this.label12.Name = "label12";
            this.label12.Text = "支付金额";
            this.label12.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // 
            // tbPaymoney
            // 
            this.tbPaymoney.Location = new System.Drawing.Point(262, 26);
            this.tbPaymoney.Size = new System.Drawing.Size(250, 34);
            this.tbPaymoney.Name = "tbPaymoney";
            this.tbPaymoney.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tbPaymoney.MaxLength = 9;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Location = new System.Drawing.Point(262, 66);
            this.tableLayoutPanel2.Size = new System.Drawing.Size(250, 180);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.btn7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn8, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn9, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn100, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn4, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn5, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn6, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn50, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btn2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.btn3, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.btn20, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.btn0, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnDot, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.btnClear, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.btn10, 3, 3);
            // 
            // btn7
            // 
            this.btn7.Name = "btn7";
            this.btn7.Text = "7";
            this.btn7.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn7.Tag = "7";
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.Margin = new System.Windows.Forms.Padding(1);
            this.btn7.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn7.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn8
            // 
            this.btn8.Name = "btn8";
            this.btn8.Text = "8";
            this.btn8.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn8.Tag = "8";
            this.btn8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn8.Margin = new System.Windows.Forms.Padding(1);
            this.btn8.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn8.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn9
            // 
            this.btn9.Name = "btn9";
            this.btn9.Text = "9";
            this.btn9.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn9.Tag = "9";
            this.btn9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn9.Margin = new System.Windows.Forms.Padding(1);
            this.btn9.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn9.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn100
            // 
            this.btn100.Name = "btn100";
            this.btn100.Text = "100";
            this.btn100.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn100.Tag = "100";
            this.btn100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn100.Margin = new System.Windows.Forms.Padding(1);
            this.btn100.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3E6");
            this.btn100.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn100.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn100.Click += new System.EventHandler(this.btnBigRMB_Click);
            // 
            // btn4
            // 
            this.btn4.Name = "btn4";
            this.btn4.Text = "4";
            this.btn4.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn4.Tag = "4";
            this.btn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn4.Margin = new System.Windows.Forms.Padding(1);
            this.btn4.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn4.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn5
            // 
            this.btn5.Name = "btn5";
            this.btn5.Text = "5";
            this.btn5.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn5.Tag = "5";
            this.btn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5.Margin = new System.Windows.Forms.Padding(1);
            this.btn5.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn5.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn6
            // 
            this.btn6.Name = "btn6";
            this.btn6.Text = "6";
            this.btn6.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn6.Tag = "6";
            this.btn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn6.Margin = new System.Windows.Forms.Padding(1);
            this.btn6.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn6.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn50
            // 
            this.btn50.Name = "btn50";
            this.btn50.Text = "50";
            this.btn50.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn50.Tag = "50";
            this.btn50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn50.Margin = new System.Windows.Forms.Padding(1);
            this.btn50.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3E6");
            this.btn50.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn50.Click += new System.EventHandler(this.btnBigRMB_Click);
            // 
            // btn1
            // 
            this.btn1.Name = "btn1";
            this.btn1.Text = "1";
            this.btn1.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn1.Tag = "1";
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.Margin = new System.Windows.Forms.Padding(1);
            this.btn1.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn2
            // 
            this.btn2.Name = "btn2";
            this.btn2.Text = "2";
            this.btn2.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn2.Tag = "2";
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.Margin = new System.Windows.Forms.Padding(1);
            this.btn2.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn3
            // 
            this.btn3.Name = "btn3";
            this.btn3.Text = "3";
            this.btn3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn3.Tag = "3";
            this.btn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn3.Margin = new System.Windows.Forms.Padding(1);
            this.btn3.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn3.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn20
            // 
            this.btn20.Name = "btn20";
            this.btn20.Text = "20";
            this.btn20.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn20.Tag = "20";
            this.btn20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn20.Margin = new System.Windows.Forms.Padding(1);
            this.btn20.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3E6");
            this.btn20.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn20.Click += new System.EventHandler(this.btnBigRMB_Click);
            // 
            // btn0
            // 
            this.btn0.Name = "btn0";
            this.btn0.Text = "0";
            this.btn0.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn0.Tag = "0";
            this.btn0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn0.Margin = new System.Windows.Forms.Padding(1);
            this.btn0.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btn0.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnDot
            // 
            this.btnDot.Name = "btnDot";
            this.btnDot.Text = ".";
            this.btnDot.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDot.Tag = ".";
            this.btnDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDot.Margin = new System.Windows.Forms.Padding(1);
            this.btnDot.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btnDot.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btnDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDot.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnClear
            // 
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "清除";
            this.btnClear.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClear.Tag = "";
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btnClear.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn10
            // 
            this.btn10.Name = "btn10";
            this.btn10.Text = "10";
            this.btn10.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn10.Tag = "10";
            this.btn10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn10.Margin = new System.Windows.Forms.Padding(1);
            this.btn10.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFF3E6");
            this.btn10.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btn10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn10.Click += new System.EventHandler(this.btnBigRMB_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Location = new System.Drawing.Point(518, 0);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(192, 246);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.Controls.Add(this.btnVoucher, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnDiscount, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnManualDiscount, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCollectMoney, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnFreeBill, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnIsInvoice, 1, 2);
            // 
            // btnVoucher
            // 
            this.btnVoucher.Name = "btnVoucher";
            this.btnVoucher.Text = "代金券";
            this.btnVoucher.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnVoucher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVoucher.Margin = new System.Windows.Forms.Padding(1);
            this.btnVoucher.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVoucher.Click += new System.EventHandler(this.btnVoucher_Click);
            // 
            // btnDiscount
            // 
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Text = "整单折扣";
            this.btnDiscount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDiscount.Margin = new System.Windows.Forms.Padding(1);
            this.btnDiscount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // btnManualDiscount
            // 
            this.btnManualDiscount.Name = "btnManualDiscount";
            this.btnManualDiscount.Text = "手动优惠";
            this.btnManualDiscount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnManualDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnManualDiscount.Margin = new System.Windows.Forms.Padding(1);
            this.btnManualDiscount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManualDiscount.Click += new System.EventHandler(this.btnManualDiscount_Click);
            // 
            // btnCollectMoney
            // 
            this.btnCollectMoney.Name = "btnCollectMoney";
            this.btnCollectMoney.Text = "收全款";
            this.btnCollectMoney.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCollectMoney.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCollectMoney.Margin = new System.Windows.Forms.Padding(1);
            this.btnCollectMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCollectMoney.Click += new System.EventHandler(this.btnCollectMoney_Click);
            this.btnCollectMoney.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollectMoney.FlatAppearance.BorderSize = 0;
            this.btnCollectMoney.BackColor = System.Drawing.ColorTranslator.FromHtml("#464545");
            this.btnCollectMoney.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btnCollectMoney.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // 
            // btnFreeBill
            // 
            this.btnFreeBill.Name = "btnFreeBill";
            this.btnFreeBill.Text = "免单";
            this.btnFreeBill.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnFreeBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFreeBill.Margin = new System.Windows.Forms.Padding(1);
            this.btnFreeBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFreeBill.Click += new System.EventHandler(this.btnFreeBill_Click);
            this.btnFreeBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFreeBill.FlatAppearance.BorderSize = 0;
            this.btnFreeBill.BackColor = System.Drawing.ColorTranslator.FromHtml("#464545");
            this.btnFreeBill.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btnFreeBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // 
            // btnIsInvoice
            // 
            this.btnIsInvoice.Name = "btnIsInvoice";
            this.btnIsInvoice.Text = "开发票";
            this.btnIsInvoice.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIsInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIsInvoice.Margin = new System.Windows.Forms.Padding(1);
            this.btnIsInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIsInvoice.Click += new System.EventHandler(this.btnIsInvoice_Click);
            this.btnIsInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIsInvoice.FlatAppearance.BorderSize = 0;
            this.btnIsInvoice.BackColor = System.Drawing.ColorTranslator.FromHtml("#464545");
            this.btnIsInvoice.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btnIsInvoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIsInvoice.Tag = "0";
            this.btnIsInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#464545");
            this.btnIsInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#464545");
            // 
            // pnlPayment
            // 
            this.pnlPayment.Location = new System.Drawing.Point(0, 536);
            this.pnlPayment.Size = new System.Drawing.Size(714, 130);
            this.pnlPayment.Name = "pnlPayment";
            this.pnlPayment.ColumnCount = 6;
            this.pnlPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.pnlPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.pnlPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.pnlPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.pnlPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.pnlPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.pnlPayment.RowCount = 2;
            this.pnlPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            // 
            // tlpBottom
            // 
            this.tlpBottom.Location = new System.Drawing.Point(0, 670);
            this.tlpBottom.Size = new System.Drawing.Size(714, 98);
            this.tlpBottom.Name = "tlpBottom";
            this.tlpBottom.ColumnCount = 2;
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tlpBottom.RowCount = 1;
            this.tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBottom.Controls.Add(this.btnCancel, 0, 0);
            this.tlpBottom.Controls.Add(this.btnCheckOut, 1, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.BackColor = System.Drawing.ColorTranslator.FromHtml("#464545");
            this.btnCancel.ForeColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            // 
            // btnCheckOut
            // 
            this.btnCheckOut.Name = "btnCheckOut";
            this.btnCheckOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCheckOut.Margin = new System.Windows.Forms.Padding(0);
            this.btnCheckOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCheckOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckOut.Click += new System.EventHandler(this.btnCheckOut_Click);
            // 
            // frmCheckOut
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(714, 768);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlPayment);
            this.Controls.Add(this.tlpBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmCheckOut";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "结账";
            this.Load += new System.EventHandler(this.frmCheckOut_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCheckOut_KeyDown);
            this.tlpBottom.ResumeLayout(false);
            this.pnlPayment.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pnlPay.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCoupon.ResumeLayout(false);
            this.pnlCoupon.PerformLayout();
            this.pnlMember.ResumeLayout(false);
            this.pnlMember.PerformLayout();
            this.pnlConsume.ResumeLayout(false);
            this.pnlConsume.PerformLayout();
            this.pnlNoMemeber.ResumeLayout(false);
            this.pnlNoMemeber.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
