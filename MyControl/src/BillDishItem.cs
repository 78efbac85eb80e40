/*
 * Shows one ordered dish as a 302x42 row: an index on the left, the dish name, the quantity on the
 * right, and a red remark line under the name. Clicks on any child label are re-raised as this
 * control's own Click, so a parent list needs only one handler. The four string properties write
 * to their labels only when the value changes. DishRemarkName also reads
 * norralinBillDish.dishSetDiv, so that object must be filled before the remark is assigned. The
 * two color methods switch the row between highlighted and plain.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using MyModel;
using MyCommon;

namespace MyControl
{
    /// <summary>
    /// 点菜中的消费清单中的菜品子项
    /// </summary>
    public class BillDishItem : UserControl
    {
        #region 构造及初始化
        public BillDishItem()
        {
            InitializeComponent();

            // The labels cover nearly the whole surface, so without these handlers most clicks
            // would never reach this control's Click.
            lbDishName.Click += new EventHandler(BillDishItem_Click);
            lbDishRemark.Click += new EventHandler(BillDishItem_Click);
            lbID.Click += new EventHandler(BillDishItem_Click);
            lbNum.Click += new EventHandler(BillDishItem_Click);
            SetStyle(ControlStyles.UserPaint |     //控件将自行绘制，而不是通过操作系统来绘制 
                ControlStyles.ResizeRedraw |       //在调整控件大小时重绘控件
                ControlStyles.AllPaintingInWmPaint |//忽略 WM_ERASEBKGND 窗口消息以减少闪烁，-----同UserPaint使用
                ControlStyles.DoubleBuffer, //双缓冲
                true);//应用设置
        }
        #endregion

        #region 成员变量
        private System.ComponentModel.IContainer components = null;
        private Label lbID;
        private Label lbDishName;
        private Label lbNum;
        private Label lbDishRemark;
        /// <summary>
        /// DishRemarkName reads dishSetDiv from this object, so it must be set or replaced before
        /// the remark is assigned.
        /// </summary>
        public NorralinBillDishes norralinBillDish = new NorralinBillDishes();
        private string _dishName;
        private string _dishRemarkName;
        private string _dishNum;
        private string _dishUnitNum;
        #endregion

        #region 方法
        public void SetSelectedBackColor() 
        {
            this.SuspendLayout();
            this.BackColor = ColorTranslator.FromHtml("#fcbc7c");
            this.ResumeLayout();
            // Update repaints at once instead of waiting for the next paint cycle, so the
            // highlight shows immediately.
            this.Update();
        }
        public void SetDefaultBackColor()
        {
            this.SuspendLayout();
            this.BackColor = ColorTranslator.FromHtml("#ffffff");
            this.ResumeLayout();
            this.Update();
        }
        #endregion
        #region 控件内部事件
        private void BillDishItem_Click(object sender, EventArgs e)
        {
            // Re-raises the child label's click as this control's Click with the same arguments.
            OnClick(e);
        }
        #endregion
        #region 属性
        /// <summary>菜品名称</summary>
        [Category("Appearance"), Description("菜品名称")]
        public string DishName
        {
            get { return _dishName; }
            set
            {
                // Assigning the same text again skips the label update and the repaint.
                if (_dishName != value)
                {
                    _dishName = value;
                    lbDishName.Text = _dishName;
                    this.Invalidate();
                }
            }
        }
        /// <summary>菜品备注</summary>
        [Category("Appearance"), Description("菜品备注")]
        public string DishRemarkName
        {
            get { return _dishRemarkName; }
            set
            {
                if (_dishRemarkName != value)
                {
                    // When dishSetDiv is 3, the remark is limited by GetChar to 26 with a "..."
                    // suffix and shown after six leading spaces; any other value uses a limit of
                    // 30 and no indent.
                    if (norralinBillDish.dishSetDiv == 3)
                    {
                        _dishRemarkName = CharClass.GetChar(value, 26, "...");
                        lbDishRemark.Text = "      " + _dishRemarkName;
                    }
                    else
                    {
                        _dishRemarkName = CharClass.GetChar(value, 30, "...");
                        lbDishRemark.Text = _dishRemarkName;
                    }
                    // The remark label sits at y=21. A non-blank remark shrinks the name to the
                    // top 21 px so both lines show. Trim makes the six-space indent alone count as
                    // blank, and then the name takes the full 42 px and is brought in front of the
                    // empty remark label.
                    if (lbDishRemark.Text.Trim() != "")
                        lbDishName.Size = new Size(210, 21);
                    else
                    {
                        lbDishName.Size = new Size(210, 42);
                        lbDishName.BringToFront();
                    }
                    this.Invalidate();
                }
            }
        }
        /// <summary>菜品序号</summary>
        [Category("Appearance"), Description("菜品序号")]
        public string DishNum
        {
            get { return _dishNum; }
            set
            {
                if (_dishNum != value)
                {
                    _dishNum = value;
                    lbID.Text = _dishNum;
                    this.Invalidate();
                }
            }
        }
        /// <summary>菜品数量</summary>
        [Category("Appearance"), Description("菜品数量")]
        public string DishUnitNum
        {
            get { return _dishUnitNum; }
            set
            {
                if (_dishUnitNum != value)
                {
                    _dishUnitNum = value;
                    lbNum.Text = _dishUnitNum;
                    this.Invalidate();
                }
            }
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
            this.lbID = new System.Windows.Forms.Label();
            this.lbDishName = new System.Windows.Forms.Label();
            this.lbNum = new System.Windows.Forms.Label();
            this.lbDishRemark = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbID
            // 
            this.lbID.BackColor = System.Drawing.Color.Transparent;
            this.lbID.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbID.Location = new System.Drawing.Point(0, 0);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(34, 42);
            this.lbID.TabIndex = 0;
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbDishName
            // 
            this.lbDishName.BackColor = System.Drawing.Color.Transparent;
            this.lbDishName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDishName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbDishName.Location = new System.Drawing.Point(34, 0);
            this.lbDishName.Name = "lbDishName";
            this.lbDishName.Size = new System.Drawing.Size(210, 42);
            this.lbDishName.TabIndex = 1;
            this.lbDishName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNum
            // 
            this.lbNum.BackColor = System.Drawing.Color.Transparent;
            this.lbNum.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbNum.Location = new System.Drawing.Point(244, 0);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(58, 42);
            this.lbNum.TabIndex = 2;
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDishRemark
            // 
            this.lbDishRemark.BackColor = System.Drawing.Color.Transparent;
            this.lbDishRemark.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDishRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbDishRemark.Location = new System.Drawing.Point(34, 21);
            this.lbDishRemark.Name = "lbDishRemark";
            this.lbDishRemark.Size = new System.Drawing.Size(210, 21);
            this.lbDishRemark.TabIndex = 3;
            this.lbDishRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BillDishItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbDishRemark);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.lbDishName);
            this.Controls.Add(this.lbID);
            this.Name = "BillDishItem";
            this.Size = new System.Drawing.Size(302, 42);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
