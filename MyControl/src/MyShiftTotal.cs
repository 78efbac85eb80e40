/*
 * Shows one payment method's row in a shift summary: its name, the recorded amount, the counted
 * amount in a read-only public text box, and the difference between the two amounts. The five
 * properties only store values and never touch the labels. FillData copies them to the screen, so
 * it must be called after they are set and again after any change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace MyControl
{
    public class MyShiftTotal : UserControl
    {
        #region 构造及初始化
        public MyShiftTotal()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint |     //控件将自行绘制，而不是通过操作系统来绘制 
                ControlStyles.ResizeRedraw |       //在调整控件大小时重绘控件
                ControlStyles.AllPaintingInWmPaint |//忽略 WM_ERASEBKGND 窗口消息以减少闪烁，-----同UserPaint使用
                ControlStyles.DoubleBuffer, //双缓冲
                true);//应用设置

        }

        #endregion
        #region 成员变量
        private System.ComponentModel.IContainer components = null;
        private Label lbPaymentName;
        private Label lbCarryingMoney;
        private Label lbOverflowMoney;
        public TextBox tbStocktakingMoney;
        private string _cptId;
        private string _cptName;
        private decimal _payMoney;
        private string _paymentType;
        private decimal _stocktakingMoney;

        #endregion
        #region 属性
        /// <summary>付款方式ID</summary>
        public string cptId
        {
            get { return _cptId; }
            set { _cptId = value; }
        }
        /// <summary>付款方式名称</summary>
        public string cptName
        {
            get { return _cptName; }
            set { _cptName = value; }
        }
        /// <summary>付款流水金额</summary>
        public decimal payMoney
        {
            get { return _payMoney; }
            set { _payMoney = value; }
        }
        /// <summary>付款方式</summary>
        public string paymentType
        {
            get { return _paymentType; }
            set { _paymentType = value; }
        }
        /// <summary>盘点金额</summary>
        public decimal stocktakingMoney
        {
            get { return _stocktakingMoney; }
            set { _stocktakingMoney = value; }
        }
        #endregion
        #region 方法
        public void FillData()
        {
            // The "0.##" format drops trailing zeros, so 12.50 becomes "12.5" and 100 becomes
            // "100". GetChar then limits the text to 8 with a "..." suffix.
            this.lbCarryingMoney.Text = MyCommon.CharClass.GetChar(this.payMoney.ToString("0.##"), 8, "...");
            this.tbStocktakingMoney.Text = MyCommon.CharClass.GetChar(this.stocktakingMoney.ToString("0.##"), 8, "...");
            // A full-width colon is appended before the limit of 17 is applied, so a long name can
            // lose its colon to the truncation.
            this.lbPaymentName.Text = MyCommon.CharClass.GetChar(this.cptName + "：", 17, "...");
            // The difference is counted minus recorded. For example, counted 100 and recorded
            // 120.5 gives "-20.5", and equal amounts give "0".
            this.lbOverflowMoney.Text = MyCommon.CharClass.GetChar((this.stocktakingMoney - this.payMoney).ToString("0.##"), 8, "...");
        }
        #endregion
        #region 自动生成的代码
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPaymentName = new System.Windows.Forms.Label();
            this.lbCarryingMoney = new System.Windows.Forms.Label();
            this.lbOverflowMoney = new System.Windows.Forms.Label();
            this.tbStocktakingMoney = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbPaymentName
            // 
            this.lbPaymentName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPaymentName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbPaymentName.Location = new System.Drawing.Point(0, 5);
            this.lbPaymentName.Name = "lbPaymentName";
            this.lbPaymentName.Size = new System.Drawing.Size(136, 20);
            this.lbPaymentName.TabIndex = 0;
            this.lbPaymentName.Text = "现在刷卡支支付方：";
            this.lbPaymentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCarryingMoney
            // 
            this.lbCarryingMoney.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbCarryingMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbCarryingMoney.Location = new System.Drawing.Point(137, 5);
            this.lbCarryingMoney.Name = "lbCarryingMoney";
            this.lbCarryingMoney.Size = new System.Drawing.Size(68, 20);
            this.lbCarryingMoney.TabIndex = 1;
            this.lbCarryingMoney.Text = "12345.67";
            this.lbCarryingMoney.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbOverflowMoney
            // 
            this.lbOverflowMoney.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbOverflowMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbOverflowMoney.Location = new System.Drawing.Point(291, 5);
            this.lbOverflowMoney.Name = "lbOverflowMoney";
            this.lbOverflowMoney.Size = new System.Drawing.Size(68, 20);
            this.lbOverflowMoney.TabIndex = 3;
            this.lbOverflowMoney.Text = "12345.67";
            this.lbOverflowMoney.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbStocktakingMoney
            // 
            this.tbStocktakingMoney.BackColor = System.Drawing.Color.White;
            this.tbStocktakingMoney.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbStocktakingMoney.Location = new System.Drawing.Point(212, 2);
            this.tbStocktakingMoney.Name = "tbStocktakingMoney";
            this.tbStocktakingMoney.ReadOnly = true;
            this.tbStocktakingMoney.Size = new System.Drawing.Size(68, 26);
            this.tbStocktakingMoney.TabIndex = 4;
            this.tbStocktakingMoney.Text = "12345.67";
            this.tbStocktakingMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MyShiftTotal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbStocktakingMoney);
            this.Controls.Add(this.lbOverflowMoney);
            this.Controls.Add(this.lbCarryingMoney);
            this.Controls.Add(this.lbPaymentName);
            this.Name = "MyShiftTotal";
            this.Size = new System.Drawing.Size(370, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
