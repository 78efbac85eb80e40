/*
 * A clickable coupon card: SetInfo fills the labels and lays them out for the coupon type, then
 * DefaultStatus and SelectedStatus swap the panel's background image and the label colours between
 * the normal (or unusable) look and the selected look. Clicks on the picture panel or any label
 * are passed on as this control's own Click, so a parent can treat the whole card as one button.
 * Both status methods switch on couponType, which SetInfo stores, and DefaultStatus also reads
 * memberCoupon, so SetInfo must run and memberCoupon must be set before either status method is
 * called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyModel;
using MyResources;

namespace MyControl
{
    public class BtnCoupon : UserControl
    {
        public BtnCoupon()
        {
            InitializeComponent();
            // Double buffering together with user painting keeps the card from flickering when its
            // image and colours are swapped.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer, true);
            UpdateStyles();

            // Each child covers part of the card, so each one forwards its click; a child added
            // later without this hook would not raise the card's Click.
            pnlMain.Click += btn_Click;
            lbDate.Click += btn_Click;
            lbMoney.Click += btn_Click;
            lbCouponName.Click += btn_Click;
            lbMaxUsed.Click += btn_Click;
            lbCouponType.Click += btn_Click;
        }

        /// <summary>
        /// Must be set before DefaultStatus is called, which reads its isCanBeUse flag; only the
        /// exact string "1" counts as usable.
        /// </summary>
        public MemberCoupon memberCoupon { get; set; }

        public EnumClass.CouponType couponType { get; set; }

        /// <summary>
        /// DefaultStatus sets this to false and SelectedStatus sets it to true; nothing in this
        /// class reads it.
        /// </summary>
        public bool isSelected { get; set; }

        /// <summary>
        /// 未选中
        /// </summary>
        public void DefaultStatus()
        {
            pnlMain.SuspendLayout();
            // Usable coupons get an image and colours that depend on the type; any other flag
            // value, null included, takes the greyed-out branch.
            if (memberCoupon.isCanBeUse == "1")
            {
                switch (couponType)
                {
                    case EnumClass.CouponType.FullCoupon:
                        pnlMain.Image = ImageResources.Verification_FullCoupon;
                        var colorsFormReduced = Color.FromArgb(246, 105, 37);
                        lbCouponName.ForeColor = colorsFormReduced;
                        lbMaxUsed.ForeColor = colorsFormReduced;
                        lbMoney.ForeColor = colorsFormReduced;
                        lbCouponType.ForeColor = colorsFormReduced;
                        var colorDate = Color.FromArgb(250, 130, 75);
                        lbDate.ForeColor = colorDate;
                        break;
                    case EnumClass.CouponType.DiscountCoupon:
                        pnlMain.Image = ImageResources.Verification_DiscountCoupon;
                        var colorsdiscount = Color.FromArgb(195, 16, 16);
                        lbCouponName.ForeColor = colorsdiscount;
                        lbMaxUsed.ForeColor = colorsdiscount;
                        lbMoney.ForeColor = colorsdiscount;
                        lbCouponType.ForeColor = colorsdiscount;
                        var colorsdiscountdate = Color.FromArgb(238, 94, 94);
                        lbDate.ForeColor = colorsdiscountdate;
                        break;
                    case EnumClass.CouponType.OrdinaryCoupon:
                        pnlMain.Image = ImageResources.Verification_OrdinaryCoupon;
                        // Here the name label stays dark grey while the other labels take the red
                        // tone, and lbMoney keeps its previous colour because SetInfo hides it for
                        // this type.
                        var color = Color.FromArgb(51, 51, 51);
                        lbCouponName.ForeColor = color;
                        var colorOrdinary = Color.FromArgb(207, 50, 50);
                        lbDate.ForeColor = colorOrdinary;
                        lbCouponType.ForeColor = colorOrdinary;
                        lbMaxUsed.ForeColor = colorOrdinary;
                        break;
                    case EnumClass.CouponType.GiftCoupon:
                        var colorGift = Color.FromArgb(200, 27, 88);
                        lbCouponName.ForeColor = colorGift;
                        lbMaxUsed.ForeColor = colorGift;
                        lbCouponType.ForeColor = colorGift;
                        var colorsdateGift = Color.FromArgb(210, 31, 94);
                        lbDate.ForeColor = colorsdateGift;
                        pnlMain.Image = ImageResources.Verification_GiftCoupon;
                        break;
                    // Any other type leaves the image and colours as they were.
                    default:
                        break;
                }
            }
            else //无法使用
            {
                //如果是普通券，背景图片和其他类型券图片不一样
                if (couponType == EnumClass.CouponType.OrdinaryCoupon)
                    pnlMain.Image = ImageResources.Verification_OrdinaryCoupon_No_Use;
                else
                    pnlMain.Image = ImageResources.Verification_Coupon_NoUse;
                // Both colour reads give the same grey, so every label looks disabled whatever the
                // coupon type.
                var colors = ColorTranslator.FromHtml("#888888");
                lbCouponName.ForeColor = colors;
                lbMaxUsed.ForeColor = colors;
                lbMoney.ForeColor = colors;
                lbCouponType.ForeColor = colors;
                var colorsdate = ColorTranslator.FromHtml("#888888");
                lbDate.ForeColor = colorsdate;
            }
            isSelected = false;
            pnlMain.ResumeLayout();
            // Update repaints the panel's invalidated area at once instead of waiting for the next
            // paint message.
            pnlMain.Update();
        }

        /// <summary>
        /// 选中
        /// </summary>
        public void SelectedStatus()
        {
            pnlMain.SuspendLayout();
            // All labels turn white before the type switch, whatever the type.
            lbCouponName.ForeColor = Color.White;
            lbMoney.ForeColor = Color.White;
            lbCouponType.ForeColor = Color.White;
            lbMaxUsed.ForeColor = Color.White;
            lbDate.ForeColor = Color.White;
            switch (couponType)
            {
                case EnumClass.CouponType.FullCoupon:
                    pnlMain.Image = ImageResources.Verification_FullCoupon_Selected;
                    break;
                case EnumClass.CouponType.DiscountCoupon:
                    pnlMain.Image = ImageResources.Verification_DiscountCoupon_Selected;
                    break;
                // For ordinary coupons the panel keeps whatever image it already has; only the
                // text turns white.
                case EnumClass.CouponType.OrdinaryCoupon:
                    break;
                case EnumClass.CouponType.GiftCoupon:
                    pnlMain.Image = ImageResources.Verification_GiftCoupon_Selected;
                    break;
            }
            isSelected = true;
            pnlMain.ResumeLayout();
            pnlMain.Update();
        }

        /// <summary>
        /// 设置优惠券信息
        /// </summary>
        /// <param name="couponMoney"></param>
        /// <param name="validityDateBegin"></param>
        /// <param name="validityDateEnd"></param>
        /// <param name="couponName"></param>
        /// <param name="applyMoney"></param>
        /// <param name="couponType"></param>
        public void SetInfo(decimal couponMoney, string validityDateBegin, string validityDateEnd, string couponName,
            decimal applyMoney, EnumClass.CouponType couponType, string couponDiscount, string couponCode)
        {
            // Stored here for DefaultStatus and SelectedStatus, which switch on it later.
            this.couponType = couponType;

            lbCouponName.Text = couponName;
            //满减券
            if (couponType == EnumClass.CouponType.FullCoupon)
            {
                // "0.##" drops trailing zeros, so 100.00 shows as "100" and 12.50 as "12.5".
                lbMoney.Text = couponMoney.ToString("0.##");
                lbCouponType.Text = "元券";
                lbMaxUsed.Text = string.Format("消费满{0}元可用", applyMoney.ToString("0.##"));
                // Puts the date back at its designer position, since the ordinary and gift
                // branches move it elsewhere.
                lbDate.Location = new Point(52, 80);
            }
            else if (couponType == EnumClass.CouponType.DiscountCoupon) //折扣券
            {

                decimal discount = 0;
                // A blank or non-numeric discount leaves the value at 0 and shows "0"; otherwise
                // the value is divided by ten, so "85" shows "8.5" and "80" shows "8".
                decimal.TryParse(couponDiscount,out discount);
                lbMoney.Text = (discount / Convert.ToDecimal(10)).ToString("0.#");
                lbCouponType.Text = "折券";
                lbMaxUsed.Text = string.Format("消费满{0}元可用", applyMoney.ToString("0.##"));
                lbDate.Location = new Point(52, 80);
            }
            else if (couponType == EnumClass.CouponType.OrdinaryCoupon) //普通券
            {
                // Ordinary and gift coupons hide the amount and use the freed left column for a
                // taller type label.
                lbMoney.Visible = false;
                lbCouponType.Text = "普通券";
                lbCouponType.Location = new Point(10, 20);
                lbCouponType.Size = new Size(30, 90);
                lbCouponName.Size = new Size(215, 42);
                lbCouponName.Location = new Point(52, 10);
                lbCouponName.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                lbMaxUsed.Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                lbDate.Location = new Point(52, 60);
                lbMaxUsed.Location = new Point(52, 85);
                // On ordinary coupons the second line shows the coupon code instead of a spending
                // threshold.
                lbMaxUsed.Text = string.Format("NO.{0}", couponCode);
            }
            else if (couponType == EnumClass.CouponType.GiftCoupon)
            {
                lbMoney.Visible = false;
                lbMaxUsed.Visible = true;
                // Cleared so SetDishName can fill it later; if SetDishName runs before SetInfo,
                // this line erases the dish name.
                lbMaxUsed.Text = "";
                lbCouponType.Text = "赠品券";
                lbCouponType.Location = new Point(10, 20);
                lbCouponType.Size = new Size(30, 90);
                lbDate.Location = new Point(52, 55);
                lbMaxUsed.Location = new Point(52, 80);
            }
            // Written for every type, including a type that matches none of the branches above;
            // the two date strings are shown exactly as passed.
            lbDate.Text = string.Format("有效期: {0}至{1}", validityDateBegin, validityDateEnd);
        }
        /// <summary>
        /// 设置赠菜的菜名
        /// </summary>
        /// <param name="dishName"></param>
        public void SetDishName(string dishName)
        {
            // Overwrites whatever SetInfo put in this label, whatever the coupon type.
            lbMaxUsed.Text = dishName;
        }

        /// <summary>
        /// Raises this control's Click with the child's event args, so subscribers get one Click
        /// whichever child was hit.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        #region 组件设计器生成的代码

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new MyControl.MyPicture();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbCouponName = new System.Windows.Forms.Label();
            this.lbCouponType = new System.Windows.Forms.Label();
            this.lbMaxUsed = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.lbUseNotice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lbDate);
            this.pnlMain.Controls.Add(this.lbCouponName);
            this.pnlMain.Controls.Add(this.lbCouponType);
            this.pnlMain.Controls.Add(this.lbMaxUsed);
            this.pnlMain.Controls.Add(this.lbMoney);
            this.pnlMain.Controls.Add(this.lbUseNotice);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(302, 116);
            this.pnlMain.TabIndex = 6;
            this.pnlMain.TabStop = false;
            // 
            // lbDate
            // 
            this.lbDate.BackColor = System.Drawing.Color.Transparent;
            this.lbDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDate.ForeColor = System.Drawing.Color.FromArgb(250, 130, 75);
            this.lbDate.Location = new System.Drawing.Point(52, 80);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(215, 20);
            this.lbDate.TabIndex = 1;
            this.lbDate.Text = "有效期：2016-11-12至2016-11-12";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCouponName
            // 
            this.lbCouponName.BackColor = System.Drawing.Color.Transparent;
            this.lbCouponName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponName.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbCouponName.Location = new System.Drawing.Point(52, 15);
            this.lbCouponName.Name = "lbCouponName";
            this.lbCouponName.Size = new System.Drawing.Size(215, 21);
            this.lbCouponName.TabIndex = 12;
            this.lbCouponName.Text = "生礼券生日礼券生日礼券";
            this.lbCouponName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCouponType
            // 
            this.lbCouponType.BackColor = System.Drawing.Color.Transparent;
            this.lbCouponType.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponType.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbCouponType.Location = new System.Drawing.Point(10, 45);
            this.lbCouponType.Name = "lbCouponType";
            this.lbCouponType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbCouponType.Size = new System.Drawing.Size(30, 60);
            this.lbCouponType.TabIndex = 11;
            this.lbCouponType.Text = "元券";
            this.lbCouponType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbMaxUsed
            // 
            this.lbMaxUsed.BackColor = System.Drawing.Color.Transparent;
            this.lbMaxUsed.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbMaxUsed.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbMaxUsed.Location = new System.Drawing.Point(52, 55);
            this.lbMaxUsed.Name = "lbMaxUsed";
            this.lbMaxUsed.Size = new System.Drawing.Size(215, 20);
            this.lbMaxUsed.TabIndex = 5;
            this.lbMaxUsed.Text = "满200元可用";
            this.lbMaxUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoney
            // 
            this.lbMoney.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbMoney.ForeColor = System.Drawing.Color.FromArgb(246, 105, 37);
            this.lbMoney.Location = new System.Drawing.Point(2, 15);
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.Size = new System.Drawing.Size(48, 27);
            this.lbMoney.TabIndex = 0;
            this.lbMoney.Text = "100";
            this.lbMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbUseNotice
            // 
            this.lbUseNotice.BackColor = System.Drawing.Color.Transparent;
            this.lbUseNotice.Location = new System.Drawing.Point(272, 0);
            this.lbUseNotice.Name = "lbUseNotice";
            this.lbUseNotice.Size = new System.Drawing.Size(30, 116);
            this.lbUseNotice.TabIndex = 7;
            // 
            // BtnCoupon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMain);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "BtnCoupon";
            this.Size = new System.Drawing.Size(302, 116);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Label lbDate;
        private Label lbMoney;
        private Label lbMaxUsed;
        private MyPicture pnlMain;
        private Label lbCouponType;
        private Label lbCouponName;
        /// <summary>
        /// Unlike the other labels this one is public; it is a full-height, 30-pixel strip on the
        /// right edge, and this class never sets its text.
        /// </summary>
        public Label lbUseNotice;
    }
}
