/*
 * Shows one coupon as a clickable card for exchanging points: a background picture holding labels
 * for amount, type, name, count and terms, with a points-cost label below it. SetInfo reads a type
 * code into couponType, fills every text and adjusts the layout, then calls DefaultStatus, which
 * picks colours and the background image from couponType. SelectedStatus turns the texts white and
 * shows the selected image for the same type. couponType is the state all three methods share, so
 * SetInfo should run before either status method. Clicks on the picture and its labels are passed
 * on as the card's own Click event, so callers handle one event.
 */
using MyCommon;
using MyResources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    public class BtnExchangeCoupon : UserControl
    {
        #region 变量

        /// <summary>
        /// Shows the amount or the discount figure. SetInfo hides it for ordinary and gift coupons
        /// and shows it again for the other two types.
        /// </summary>
        private Label lbCouponMoney;
        private Label lbCouponCount;
        private Label lbCouponName;
        /// <summary>
        /// lbInfo1 to lbInfo4 hold, in order, the spending threshold, the validity text, the
        /// consumption scenes and the product or store limits.
        /// </summary>
        private Label lbInfo1;
        private Label lbInfo2;
        private Label lbInfo3;
        private Label lbInfo4;
        /// <summary>
        /// Sits under the picture, at y 161 with height 35, so 161 + 35 fills the card's 196-pixel
        /// height. The status methods never change its colours.
        /// </summary>
        private Label lbNeedIntegral;
        /// <summary>
        /// Parent of every coupon label except lbNeedIntegral. Its Image is the only background,
        /// and the status methods swap it by type and state.
        /// </summary>
        private MyPicture picCoupon;
        private string _iescrId;

        private System.ComponentModel.IContainer components = null;

        #endregion 变量

        #region 构造函数

        public BtnExchangeCoupon()
        {
            // InitializeComponent creates the labels, so it must run before the Click
            // subscriptions below; subscribing on null fields would throw.
            InitializeComponent();
            // Double buffering with painting in WM_PAINT avoids flicker when the image and colours
            // are swapped.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Applies the style bits set just above to the already created window.
            this.UpdateStyles();
            // A child control receives its own mouse clicks, so without these subscriptions a
            // click over a label would never reach the card's Click handlers.
            lbCouponType.Click += btn_Click;
            picCoupon.Click += btn_Click;
            lbCouponMoney.Click += btn_Click;
            lbCouponName.Click += btn_Click;
            lbInfo1.Click += btn_Click;
            lbInfo2.Click += btn_Click;
            lbInfo3.Click += btn_Click;
            lbInfo4.Click += btn_Click;
            lbNeedIntegral.Click += btn_Click;
            lbCouponCount.Click += btn_Click;
        }

        #region Dispose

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
            // The base call disposes the child controls, which are all in the Controls
            // collections.
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbNeedIntegral = new System.Windows.Forms.Label();
            this.picCoupon = new MyPicture();
            this.lbCouponType = new System.Windows.Forms.Label();
            this.lbCouponMoney = new System.Windows.Forms.Label();
            this.lbCouponCount = new System.Windows.Forms.Label();
            this.lbCouponName = new System.Windows.Forms.Label();
            this.lbInfo1 = new System.Windows.Forms.Label();
            this.lbInfo4 = new System.Windows.Forms.Label();
            this.lbInfo2 = new System.Windows.Forms.Label();
            this.lbInfo3 = new System.Windows.Forms.Label();
            this.lbUseNotice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCoupon)).BeginInit();
            this.picCoupon.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbNeedIntegral
            // 
            this.lbNeedIntegral.BackColor = System.Drawing.Color.White;
            this.lbNeedIntegral.Font = new System.Drawing.Font("微软雅黑", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbNeedIntegral.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbNeedIntegral.Location = new System.Drawing.Point(0, 161);
            this.lbNeedIntegral.Name = "lbNeedIntegral";
            this.lbNeedIntegral.Size = new System.Drawing.Size(302, 35);
            this.lbNeedIntegral.TabIndex = 10;
            this.lbNeedIntegral.Text = "100积分";
            this.lbNeedIntegral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picCoupon
            // 
            this.picCoupon.Controls.Add(this.lbCouponType);
            this.picCoupon.Controls.Add(this.lbCouponMoney);
            this.picCoupon.Controls.Add(this.lbCouponCount);
            this.picCoupon.Controls.Add(this.lbCouponName);
            this.picCoupon.Controls.Add(this.lbInfo1);
            this.picCoupon.Controls.Add(this.lbInfo4);
            this.picCoupon.Controls.Add(this.lbInfo2);
            this.picCoupon.Controls.Add(this.lbInfo3);
            this.picCoupon.Controls.Add(this.lbUseNotice);
            this.picCoupon.Location = new System.Drawing.Point(0, 0);
            this.picCoupon.Name = "picCoupon";
            this.picCoupon.Size = new System.Drawing.Size(302, 161);
            this.picCoupon.TabIndex = 11;
            this.picCoupon.TabStop = false;
            // 
            // lbCouponType
            // 
            this.lbCouponType.BackColor = System.Drawing.Color.Transparent;
            this.lbCouponType.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponType.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbCouponType.Location = new System.Drawing.Point(10, 56);
            this.lbCouponType.Name = "lbCouponType";
            this.lbCouponType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbCouponType.Size = new System.Drawing.Size(30, 60);
            this.lbCouponType.TabIndex = 10;
            this.lbCouponType.Text = "元券";
            this.lbCouponType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCouponMoney
            // 
            this.lbCouponMoney.BackColor = System.Drawing.Color.Transparent;
            this.lbCouponMoney.Font = new System.Drawing.Font("黑体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponMoney.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbCouponMoney.Location = new System.Drawing.Point(7, 30);
            this.lbCouponMoney.Name = "lbCouponMoney";
            this.lbCouponMoney.Size = new System.Drawing.Size(40, 27);
            this.lbCouponMoney.TabIndex = 0;
            this.lbCouponMoney.Text = "100";
            this.lbCouponMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCouponCount
            // 
            this.lbCouponCount.BackColor = System.Drawing.Color.Transparent;
            this.lbCouponCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponCount.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbCouponCount.Location = new System.Drawing.Point(3, 125);
            this.lbCouponCount.Name = "lbCouponCount";
            this.lbCouponCount.Size = new System.Drawing.Size(50, 17);
            this.lbCouponCount.TabIndex = 3;
            this.lbCouponCount.Text = "共99张";
            this.lbCouponCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCouponName
            // 
            this.lbCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lbCouponName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponName.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbCouponName.Location = new System.Drawing.Point(55, 20);
            this.lbCouponName.Name = "lbCouponName";
            this.lbCouponName.Size = new System.Drawing.Size(215, 21);
            this.lbCouponName.TabIndex = 4;
            this.lbCouponName.Text = "生礼券生日礼券生日礼券";
            this.lbCouponName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInfo1
            // 
            this.lbInfo1.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbInfo1.Location = new System.Drawing.Point(55, 55);
            this.lbInfo1.Name = "lbInfo1";
            this.lbInfo1.Size = new System.Drawing.Size(215, 20);
            this.lbInfo1.TabIndex = 5;
            this.lbInfo1.Text = "消费满200元可用";
            this.lbInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInfo4
            // 
            this.lbInfo4.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo4.ForeColor = System.Drawing.Color.FromArgb(247, 152, 60);
            this.lbInfo4.Location = new System.Drawing.Point(55, 135);
            this.lbInfo4.Name = "lbInfo4";
            this.lbInfo4.Size = new System.Drawing.Size(215, 17);
            this.lbInfo4.TabIndex = 9;
            this.lbInfo4.Text = "指定产品可用，指定门店可用";
            this.lbInfo4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInfo2
            // 
            this.lbInfo2.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbInfo2.Location = new System.Drawing.Point(55, 80);
            this.lbInfo2.Name = "lbInfo2";
            this.lbInfo2.Size = new System.Drawing.Size(215, 20);
            this.lbInfo2.TabIndex = 7;
            this.lbInfo2.Text = "领取后当天生效,有效天数30天";
            this.lbInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbInfo3
            // 
            this.lbInfo3.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbInfo3.ForeColor = System.Drawing.Color.FromArgb(247, 152, 60);
            this.lbInfo3.Location = new System.Drawing.Point(55, 110);
            this.lbInfo3.Name = "lbInfo3";
            this.lbInfo3.Size = new System.Drawing.Size(215, 17);
            this.lbInfo3.TabIndex = 8;
            this.lbInfo3.Text = "消费场景：微信外卖;微信堂食;微信自提;";
            this.lbInfo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUseNotice
            // 
            this.lbUseNotice.BackColor = System.Drawing.Color.Transparent;
            this.lbUseNotice.Location = new System.Drawing.Point(272, 0);
            this.lbUseNotice.Name = "lbUseNotice";
            this.lbUseNotice.Size = new System.Drawing.Size(30, 161);
            this.lbUseNotice.TabIndex = 12;
            // 
            // BtnExchangeCoupon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.Controls.Add(this.picCoupon);
            this.Controls.Add(this.lbNeedIntegral);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "BtnExchangeCoupon";
            this.Size = new System.Drawing.Size(302, 196);
            ((System.ComponentModel.ISupportInitialize)(this.picCoupon)).EndInit();
            this.picCoupon.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion 组件设计器生成的代码

        #endregion 构造函数

        /// <summary>
        /// Stored only for the caller; nothing in this control reads it.
        /// </summary>
        public string iescrId
        {
            get { return _iescrId; }
            set { _iescrId = value; }
        }

        #region Method - 设置券面（SetInfo）

        /// <summary>
        /// Sets couponType and every text on the card, then applies the normal look. Call it before
        /// SelectedStatus so the right selected image is chosen.
        /// </summary>
        public void SetInfo(decimal couponMoney, string couponName, decimal applyMoney, int couponCount, int validityStartDay, int validityDay, int needIntegral, string consumeScene, string couponTypeValue, string couponDiscount, string isFixed, string fixedStart, string fixedEnd, string isHasDish, string isHasRest)
        {
            // Paired with ResumeLayout near the end, so the many text, size and location changes
            // cause one layout pass instead of one each.
            this.SuspendLayout();
            #region 券类型
            // An unmatched type value sets nothing here, so couponType keeps its previous value
            // and DefaultStatus colours the card for that type.
            switch (couponTypeValue)
            {
                case "0":
                    couponType = EnumClass.CouponType.FullCoupon;
                    // "0.##" drops trailing zeros, so 100.00 shows "100" and 100.50 shows "100.5".
                    lbCouponMoney.Text = couponMoney.ToString("0.##");
                    lbCouponType.Text = "元券";

                    break;
                case "1":
                    couponType = EnumClass.CouponType.DiscountCoupon;
                    decimal _discount = 0;
                    decimal.TryParse(couponDiscount, out _discount);
                    // The discount string is shown divided by ten, so "85" becomes "8.5" and "80"
                    // becomes "8". If it does not parse, TryParse leaves 0 and the card shows "0".
                    lbCouponMoney.Text = (_discount / 10).ToString("0.#");
                    lbCouponType.Text = "折券";

                    break;
                case "2":
                    couponType = EnumClass.CouponType.OrdinaryCoupon;
                    // Normal and gift coupons hide the spending threshold, and the step below
                    // skips its text.
                    lbInfo1.Visible = false;
                    lbCouponMoney.Visible = false;
                    // Normal and gift coupons have no amount, so the type label moves up and grows
                    // to 90 pixels high to fill the space the hidden amount used.
                    lbCouponType.Location = new Point(10, 30);
                    lbCouponType.Size = new Size(30, 90);
                    // In a 30-pixel-wide label with a 20-pixel font about one character fits per
                    // line, so a three-character type name needs the taller 90-pixel box that
                    // two-character names do without.
                    lbCouponType.Text = "普通券";

                    break;
                case "3":
                    // Gift coupons get the same layout as ordinary ones; only the name and, later,
                    // the colours differ.
                    couponType = EnumClass.CouponType.GiftCoupon;
                    lbInfo1.Visible = false;
                    lbCouponMoney.Visible = false;
                    lbCouponType.Location = new Point(10, 30);
                    lbCouponType.Size = new Size(30, 90);
                    lbCouponType.Text = "赠品券";

                    break;
            }
            #endregion
            // The name is shown as passed, with no length limit applied here.
            lbCouponName.Text = couponName;
            // For example, a count of 99 gives "共99张".
            lbCouponCount.Text = "共" + couponCount.ToString() + "张";
            // Decided by the type, not by lbInfo1.Visible, which reads false while the card's form
            // is not shown.
            if (couponType == EnumClass.CouponType.FullCoupon || couponType == EnumClass.CouponType.DiscountCoupon)
            {
                // A card reused after a normal or gift coupon gets the amount layout back.
                lbInfo1.Visible = true;
                lbCouponMoney.Visible = true;
                lbCouponType.Location = new Point(10, 56);
                lbCouponType.Size = new Size(30, 60);
                // For example, an applyMoney of 199.50 gives "消费满199.5元可用".
                lbInfo1.Text = string.Format("消费满{0}元可用", applyMoney.ToString("0.##"));
            }
            // A null isFixed counts as not fixed. Fixed dates are shown exactly as passed, with
            // nulls shown as empty.
            if ((isFixed ?? "") == "1")
            {
                lbInfo2.Text = string.Format("{0} 至 {1}", (fixedStart ?? ""), (fixedEnd ?? ""));
            }
            else
            {
                string validityStartDay_String = validityStartDay.ToString();
                // A start offset of 0 reads "领取后当天生效"; 3 and 30 read "领取后3天生效,有效天数30天".
                if (validityStartDay == 0)
                {
                    validityStartDay_String = "当";
                }

                lbInfo2.Text = string.Format("领取后{0}天生效,有效天数{1}天", validityStartDay_String, validityDay.ToString());
            }
            lbInfo3.Text = CharClass.GetChar(string.Format("消费场景:{0}", consumeScene), 40, "...");
            // Cleared first so a reused card does not keep the earlier limit text.
            lbInfo4.Text = "";
            // Only the exact string "1" sets a limit; null or any other value leaves lbInfo4
            // without it.
            if (isHasDish == "1")
            {
                lbInfo4.Text = "指定产品可用";
            }
            if (isHasRest == "1")
            {
                // The comma goes in only when both limits apply, giving "指定产品可用，指定门店可用".
                if (!string.IsNullOrEmpty(lbInfo4.Text))
                {
                    lbInfo4.Text += "，";
                }
                lbInfo4.Text += "指定门店可用";
            }
            // For example, 100 gives "100积分".
            lbNeedIntegral.Text = string.Format("{0}积分", needIntegral.ToString());

            // Runs after couponType is set, so the colours and background match the new type and
            // any selected look is cleared.
            DefaultStatus();
            this.ResumeLayout();
            // Update repaints the invalidated area at once instead of waiting for the message
            // loop.
            this.Update();
        }

        #endregion Method - 设置券面（SetInfo）

        #region Method - 恢复到正常显示状态（DefaultStatus）

        /// <summary>
        /// Applies the normal colours and background for couponType. If the type matches no case,
        /// the control is left unchanged.
        /// </summary>
        public void DefaultStatus()
        {
            this.SuspendLayout();
            // Every case sets the same eight labels and the picture, and only the colours and
            // image differ. lbInfo1 and lbInfo2 get the same dark grey in each case.
            switch (couponType)
            {
                // These colours equal the designer defaults, so a new card looks the same before
                // and after this branch, apart from the background image.
                case EnumClass.CouponType.FullCoupon:
                    Color DirectOffColor = Color.FromArgb(246, 105, 37);
                    lbCouponName.ForeColor = DirectOffColor;
                    lbCouponMoney.ForeColor = DirectOffColor;
                    lbCouponType.ForeColor = DirectOffColor;
                    lbCouponCount.ForeColor = DirectOffColor;
                    Color BlackColor1 = Color.FromArgb(51, 51, 51);
                    lbInfo1.ForeColor = BlackColor1;
                    lbInfo2.ForeColor = BlackColor1;
                    Color OrangeColor = Color.FromArgb(247, 152, 60);
                    lbInfo3.ForeColor = OrangeColor;
                    lbInfo4.ForeColor = OrangeColor;
                    picCoupon.Image = ImageResources.IntegralExchange_FullCoupon;
                    break;
                case EnumClass.CouponType.DiscountCoupon:
                    Color DiscountColor = Color.FromArgb(195, 16, 16);
                    lbCouponName.ForeColor = DiscountColor;
                    lbCouponMoney.ForeColor = DiscountColor;
                    lbCouponType.ForeColor = DiscountColor;
                    lbCouponCount.ForeColor = DiscountColor;
                    Color BlackColor2 = Color.FromArgb(51, 51, 51);
                    lbInfo1.ForeColor = BlackColor2;
                    lbInfo2.ForeColor = BlackColor2;
                    Color OtherRedColor = Color.FromArgb(238, 94, 94);
                    lbInfo3.ForeColor = OtherRedColor;
                    lbInfo4.ForeColor = OtherRedColor;
                    picCoupon.Image = ImageResources.IntegralExchange_DiscountCoupon;
                    break;
                case EnumClass.CouponType.OrdinaryCoupon:
                    Color NormalColor = Color.FromArgb(207, 50, 50);
                    lbCouponName.ForeColor = NormalColor;
                    lbCouponMoney.ForeColor = NormalColor;
                    lbCouponType.ForeColor = NormalColor;
                    lbCouponCount.ForeColor = NormalColor;
                    Color BlackColor3 = Color.FromArgb(51, 51, 51);
                    lbInfo1.ForeColor = BlackColor3;
                    lbInfo2.ForeColor = BlackColor3;
                    Color NormalOrangeColor = Color.FromArgb(249, 58, 58);
                    lbInfo3.ForeColor = NormalOrangeColor;
                    lbInfo4.ForeColor = NormalOrangeColor;
                    picCoupon.Image = ImageResources.IntegralExchange_OrdinaryCoupon;
                    break;
                case EnumClass.CouponType.GiftCoupon:
                    Color GiftColor = Color.FromArgb(200, 27, 88);
                    lbCouponName.ForeColor = GiftColor;
                    lbCouponMoney.ForeColor = GiftColor;
                    lbCouponType.ForeColor = GiftColor;
                    lbCouponCount.ForeColor = GiftColor;
                    Color BlackColor4 = Color.FromArgb(51, 51, 51);
                    lbInfo1.ForeColor = BlackColor4;
                    lbInfo2.ForeColor = BlackColor4;
                    Color OtherPinkColor = Color.FromArgb(210, 31, 94);
                    lbInfo3.ForeColor = OtherPinkColor;
                    lbInfo4.ForeColor = OtherPinkColor;
                    picCoupon.Image = ImageResources.IntegralExchange_GiftCoupon;
                    break;
            }
            this.ResumeLayout();
            this.Update();
        }

        #endregion Method - 恢复到正常显示状态（DefaultStatus）

        #region Method - 设置为选中状态（SelectedStatus）

        /// <summary>
        /// Turns all coupon texts white and swaps in the selected background for the type.
        /// lbNeedIntegral keeps its colours.
        /// </summary>
        public void SelectedStatus()
        {
            // Suspended so the eight colour changes and the image swap are laid out together.
            this.SuspendLayout();

            lbCouponName.ForeColor = Color.White;
            lbCouponMoney.ForeColor = Color.White;
            lbCouponType.ForeColor = Color.White;
            lbCouponCount.ForeColor = Color.White;
            lbInfo1.ForeColor = Color.White;
            lbInfo2.ForeColor = Color.White;
            lbInfo3.ForeColor = Color.White;
            lbInfo4.ForeColor = Color.White;

            // For a type that matches no case the texts are still white but the previous image
            // stays.
            switch (couponType)
            {
                case EnumClass.CouponType.FullCoupon:
                    picCoupon.Image = ImageResources.IntegralExchange_FullCoupon_selected;
                    break;
                case EnumClass.CouponType.DiscountCoupon:
                    picCoupon.Image = ImageResources.IntegralExchange_DiscountCoupon_selected;
                    break;
                case EnumClass.CouponType.OrdinaryCoupon:
                    picCoupon.Image = ImageResources.IntegralExchange_OrdinaryCoupon_selected;
                    break;
                case EnumClass.CouponType.GiftCoupon:
                    picCoupon.Image = ImageResources.IntegralExchange_GiftCoupon_selected;
                    break;
            }

            this.ResumeLayout();
            this.Update();
        }

        #endregion Method - 设置为选中状态（SelectedStatus）

        /// <summary>
        /// Every child label and the picture forward their clicks here, so the whole card behaves
        /// as one button. lbUseNotice is not wired, so clicks on it do not raise the card's Click.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            // OnClick raises this control's Click event, so handlers get the card as sender rather
            // than the label that was clicked.
            base.OnClick(e);
        }

        #region 券类型
        /// <summary>
        /// Holds the type between SetInfo and later status calls; it is read in each display
        /// method.
        /// </summary>
        private EnumClass.CouponType _couponType;

        /// <summary>
        /// Setting this directly does not restyle the card. DefaultStatus or SelectedStatus must be
        /// called afterwards for the change to show.
        /// </summary>
        public EnumClass.CouponType couponType
        {
            get { return _couponType; }
            set { _couponType = value; }
        }
        /// <summary>
        /// SetInfo moves and resizes this label by type: (10, 56) at 30 by 60 for amount coupons,
        /// and (10, 30) at 30 by 90 for ordinary and gift coupons.
        /// </summary>
        private Label lbCouponType;
        /// <summary>
        /// Public, so code outside the card can give it text or handlers. It covers the rightmost
        /// 30 pixels of the picture at full height, x 272 to 302, just past the info labels, which
        /// end at x 270 (55 + 215).
        /// </summary>
        public Label lbUseNotice;
        #endregion
    }
}
