/*
 * A small row that shows a coupon name on the left and a right-aligned count on the right.
 */
using System.Windows.Forms;

namespace MyControl
{
    public class btnCardCoupon : UserControl
    {
        public btnCardCoupon()
        {
            InitializeComponent();
        }

        //优惠券名称
        public string CouponName
        {
            get
            {
                return lbCouponName.Text;
            }
            set
            {
                lbCouponName.Text = value;
            }
        }

        /// <summary>
        /// The count is kept in this field rather than read back from the label, so the getter
        /// returns the number itself.
        /// </summary>
        private int _couponCount = 0;
        //优惠券数量
        public int CouponCount
        {
            get
            {
                return _couponCount;
            }
            set
            {
                _couponCount = value;
                // Every assignment rewrites the label, so setting 3 shows "×3张"; negative values
                // are shown as given.
                lbCouponCount.Text = string.Format("×{0}张", _couponCount.ToString());
            }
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
            this.lbCouponName = new System.Windows.Forms.Label();
            this.lbCouponCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbCouponName
            // 
            this.lbCouponName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbCouponName.Location = new System.Drawing.Point(0, 0);
            this.lbCouponName.Name = "lbCouponName";
            this.lbCouponName.Size = new System.Drawing.Size(180, 20);
            this.lbCouponName.TabIndex = 0;
            this.lbCouponName.Text = "优惠券优惠券优惠券优惠券";
            // 
            // lbCouponCount
            // 
            this.lbCouponCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCouponCount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbCouponCount.Location = new System.Drawing.Point(181, 0);
            this.lbCouponCount.Name = "lbCouponCount";
            this.lbCouponCount.Size = new System.Drawing.Size(57, 20);
            this.lbCouponCount.TabIndex = 1;
            this.lbCouponCount.Text = "×100张";
            this.lbCouponCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnCardCoupon
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lbCouponCount);
            this.Controls.Add(this.lbCouponName);
            this.Name = "btnCoupon";
            this.Size = new System.Drawing.Size(240, 20);
            this.ResumeLayout(false);
        }

        #endregion

        private Label lbCouponName;
        private Label lbCouponCount;
    }
}
