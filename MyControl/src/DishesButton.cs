//菜品按钮
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using MyCommon;
using MyModel;

namespace MyControl
{
	/// <summary>
	/// 菜品按钮
	/// </summary>
	public class DishesButton : UserControl
	{
        /// <summary>
        /// The five DishTypeLable tags sit in a row along the top edge, 20 px apart. SetDishesType
        /// shows a tag by moving its Y to 0 and hides it by moving its Y to -100, so no Visible
        /// flag is used.
        /// </summary>
        private DishTypeLable lbNew;
        private Label lbDishName;
        private Label lbCurrentPrice;
        private Label lbOldPrice;
        /// <summary>
        /// A 30x30 panel in the bottom-right corner that holds the three bars line1 to line3. It
        /// shares that corner with lbEstimate, and the isEstimate setter decides which of the two
        /// is visible.
        /// </summary>
        private MyPanel pnlAssistUnit;
        private Panel line3;
        private Panel line2;
        private Panel line1;
        private DishTypeLable lbPush;
        private DishTypeLable lbDiscount;
        private DishTypeLable lbOnSale;
        private DishTypeLable lbGive;
        private MyPanel pnlMain;
        private EstimateLable lbEstimate;

        private int _rowIndex;
        private int _columnIndex;
        private bool _isSearchDish;
        private bool _isWeight;
        /// <summary>
        /// Read by the isEstimate setter and by OnPaint. Changing it alone does not update the
        /// display.
        /// </summary>
        private int _estimateAmount;

        private IContainer components = null;

        /// <summary>
        /// These three fields cache the last values given to SetDishesName and SetDishesPrice.
        /// GetDishesName, GetCurrentPrice and GetOldPrice return them.
        /// </summary>
        private string dishesName = "";
        private string currentPrice = "";
        private string oldPrice = "";
        private bool _isAssistUnit = false;
        private bool _isEstimate = false;
        private SolidBrush semiTransBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
        /// <summary>
        /// Configured in the constructor to centre the text on both axes. OnPaint uses it to draw
        /// the remaining estimate count in the middle of the button.
        /// </summary>
        private StringFormat charFormat = new StringFormat();

        public DishesButton()
        {
            InitializeComponent();
            menu.BackColor = System.Drawing.ColorTranslator.FromHtml("#4a4a4a");
            menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

            // A press on the assist-unit panel or on any of its bars raises this control's
            // MouseDown and then opens the context menu.
            pnlAssistUnit.MouseDown += DishesButton_MouseDown;
            line1.MouseDown += DishesButton_MouseDown;
            line2.MouseDown += DishesButton_MouseDown;
            line3.MouseDown += DishesButton_MouseDown;

            // A press on the name, the prices, the estimate label or the background panel is
            // raised as this control's MouseUp. The event carries the child's MouseEventArgs, so
            // its coordinates are relative to that child.
            lbCurrentPrice.MouseDown += DishesButton_MouseUp;
            lbOldPrice.MouseDown += DishesButton_MouseUp;
            lbDishName.MouseDown += DishesButton_MouseUp;
            lbEstimate.MouseDown += DishesButton_MouseUp;
            pnlMain.MouseDown += DishesButton_MouseUp;

            charFormat.Alignment = StringAlignment.Center; 
            charFormat.LineAlignment = StringAlignment.Center;
            charFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            // UserPaint and ResizeRedraw make OnPaint run again after each resize. DoubleBuffer
            // and AllPaintingInWmPaint draw into a buffer first. UpdateStyles applies the new
            // styles.
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.ResizeRedraw |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The texts set here are samples that SetDishesName and SetDishesPrice overwrite. Controls
        /// added earlier sit higher in the z-order. pnlMain is added last with Dock Fill, so it
        /// lies behind all the other children.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbDishName = new Label();
            this.lbCurrentPrice = new Label();
            this.lbOldPrice = new Label();
            this.pnlAssistUnit = new MyPanel();
            this.line3 = new Panel();
            this.line2 = new Panel();
            this.line1 = new Panel();
            this.lbEstimate = new EstimateLable();
            this.lbDiscount = new DishTypeLable();
            this.lbOnSale = new DishTypeLable();
            this.lbGive = new DishTypeLable();
            this.lbPush = new DishTypeLable();
            this.lbNew = new DishTypeLable();
            this.pnlMain = new MyPanel();
            this.pnlAssistUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDishName
            // 
            this.lbDishName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbDishName.BackColor = Color.Transparent;
            this.lbDishName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbDishName.Location = new Point(4, 20);
            this.lbDishName.Name = "lbDishName";
            this.lbDishName.Size = new Size(90, 42);
            this.lbDishName.TabIndex = 6;
            this.lbDishName.Text = "玫瑰火龙果雪利顶风水";
            this.lbDishName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbCurrentPrice
            // 
            this.lbCurrentPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbCurrentPrice.BackColor = Color.Transparent;
            this.lbCurrentPrice.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbCurrentPrice.Location = new Point(10, 64);
            this.lbCurrentPrice.Name = "lbCurrentPrice";
            this.lbCurrentPrice.Size = new Size(60, 17);
            this.lbCurrentPrice.TabIndex = 7;
            this.lbCurrentPrice.Text = "2854.6";
            // 
            // lbOldPrice
            // 
            this.lbOldPrice.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbOldPrice.BackColor = Color.Transparent;
            this.lbOldPrice.Font = new Font("微软雅黑", 12F, FontStyle.Strikeout, GraphicsUnit.Pixel);
            this.lbOldPrice.Location = new Point(10, 81);
            this.lbOldPrice.Name = "lbOldPrice";
            this.lbOldPrice.Size = new Size(60, 15);
            this.lbOldPrice.TabIndex = 8;
            this.lbOldPrice.Text = "2854.6";
            this.lbOldPrice.TextAlign = ContentAlignment.BottomLeft;
            // 
            // pnlAssistUnit
            // 
            this.pnlAssistUnit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnlAssistUnit.BackColor = Color.Transparent;
            this.pnlAssistUnit.BorderColor = Color.FromArgb(221, 230, 230);
            this.pnlAssistUnit.BorderSize = 1;
            this.pnlAssistUnit.BorderStyle = BorderStyle.Fixed3D;
            this.pnlAssistUnit.BorderVisbile = false;
            this.pnlAssistUnit.Controls.Add(this.line3);
            this.pnlAssistUnit.Controls.Add(this.line2);
            this.pnlAssistUnit.Controls.Add(this.line1);
            this.pnlAssistUnit.Location = new Point(70, 70);
            this.pnlAssistUnit.Name = "pnlAssistUnit";
            this.pnlAssistUnit.Size = new Size(30, 30);
            this.pnlAssistUnit.TabIndex = 9;
            // 
            // line3
            // 
            this.line3.BackColor = Color.FromArgb(44, 44, 44);
            this.line3.Location = new Point(8, 18);
            this.line3.Name = "line3";
            this.line3.Size = new Size(14, 2);
            this.line3.TabIndex = 12;
            // 
            // line2
            // 
            this.line2.BackColor = Color.FromArgb(44, 44, 44);
            this.line2.Location = new Point(8, 13);
            this.line2.Name = "line2";
            this.line2.Size = new Size(14, 2);
            this.line2.TabIndex = 11;
            // 
            // line1
            // 
            this.line1.BackColor = Color.FromArgb(44, 44, 44);
            this.line1.Location = new Point(8, 8);
            this.line1.Name = "line1";
            this.line1.Size = new Size(14, 2);
            this.line1.TabIndex = 10;
            // 
            // lbEstimate
            // 
            this.lbEstimate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lbEstimate.Location = new Point(77, 77);
            this.lbEstimate.Name = "lbEstimate";
            this.lbEstimate.Size = new Size(23, 23);
            this.lbEstimate.TabIndex = 11;
            // 
            // lbDiscount
            // 
            this.lbDiscount.BackColor = Color.White;
            this.lbDiscount.DishTypeBackColor = Color.FromArgb(37, 175, 0);
            this.lbDiscount.DishTypeName = "折";
            this.lbDiscount.DishTypeWidth = 20;
            this.lbDiscount.Location = new Point(80, 0);
            this.lbDiscount.Name = "lbDiscount";
            this.lbDiscount.Size = new Size(20, 20);
            this.lbDiscount.TabIndex = 4;
            // 
            // lbOnSale
            // 
            this.lbOnSale.BackColor = Color.White;
            this.lbOnSale.DishTypeBackColor = Color.FromArgb(232, 72, 208);
            this.lbOnSale.DishTypeName = "特";
            this.lbOnSale.DishTypeWidth = 0;
            this.lbOnSale.Location = new Point(60, 0);
            this.lbOnSale.Name = "lbOnSale";
            this.lbOnSale.Size = new Size(20, 20);
            this.lbOnSale.TabIndex = 3;
            // 
            // lbGive
            // 
            this.lbGive.BackColor = Color.White;
            this.lbGive.DishTypeBackColor = Color.FromArgb(86, 96, 186);
            this.lbGive.DishTypeName = "赠";
            this.lbGive.DishTypeWidth = 0;
            this.lbGive.Location = new Point(40, 0);
            this.lbGive.Name = "lbGive";
            this.lbGive.Size = new Size(20, 20);
            this.lbGive.TabIndex = 2;
            // 
            // lbPush
            // 
            this.lbPush.BackColor = Color.White;
            this.lbPush.DishTypeBackColor = Color.FromArgb(239, 120, 1);
            this.lbPush.DishTypeName = "推";
            this.lbPush.DishTypeWidth = 0;
            this.lbPush.Location = new Point(20, 0);
            this.lbPush.Name = "lbPush";
            this.lbPush.Size = new Size(20, 20);
            this.lbPush.TabIndex = 1;
            // 
            // lbNew
            // 
            this.lbNew.BackColor = Color.White;
            this.lbNew.DishTypeBackColor = Color.FromArgb(227, 1, 0);
            this.lbNew.DishTypeName = "新";
            this.lbNew.DishTypeWidth = 0;
            this.lbNew.Location = new Point(0, 0);
            this.lbNew.Name = "lbNew";
            this.lbNew.Size = new Size(20, 20);
            this.lbNew.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.Transparent;
            this.pnlMain.BorderColor = Color.FromArgb(221, 230, 230);
            this.pnlMain.BorderSize = 1;
            this.pnlMain.BorderVisbile = false;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(100, 100);
            this.pnlMain.TabIndex = 10;
            // 
            // DishesButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveCaption;
            this.Controls.Add(this.pnlAssistUnit);
            this.Controls.Add(this.lbEstimate);
            this.Controls.Add(this.lbDiscount);
            this.Controls.Add(this.lbOnSale);
            this.Controls.Add(this.lbOldPrice);
            this.Controls.Add(this.lbGive);
            this.Controls.Add(this.lbCurrentPrice);
            this.Controls.Add(this.lbPush);
            this.Controls.Add(this.lbNew);
            this.Controls.Add(this.lbDishName);
            this.Controls.Add(this.pnlMain);
            this.Name = "DishesButton";
            this.Size = new Size(100, 100);
            this.pnlAssistUnit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 菜品在按钮表格中的第几行
        /// </summary>
        public int rowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        /// <summary>
        /// 菜品在按钮表格中的第几列
        /// </summary>
        public int columnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }

        /// <summary>
        /// 鼠标按键按下时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DishesButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Raises this control's MouseUp event from a child's MouseDown, passing the child's
            // event data unchanged.
            base.OnMouseUp(e);
        }

        /// <summary>
        /// 是否搜索菜的菜按钮
        /// </summary>
        public bool isSearchDish
        {
            get { return _isSearchDish; }
            set { _isSearchDish = value; }
        }


        /// <summary>
        /// The owner fills this menu's items. DishesButton_MouseDown shows it at the pointer.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip menu = new ContextMenuStrip();

        /// <summary>
        /// The isEstimate setter reads dishId and the colour strings from this object.
        /// SetDishesType(dishNone) replaces it with a new instance.
        /// </summary>
        public CmDishKey cmDishKey = new CmDishKey();

        void DishesButton_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            //右键菜单显示
            Control ctr = (Control)sender;
            // e.X and e.Y are relative to the sender, so the menu opens under the pointer on
            // whichever child was pressed.
            menu.Show(ctr, new Point(e.X,e.Y));
        }

        /// <summary>
        /// 设置菜品类别：赠送，时价，新菜等
        /// </summary>
        /// <param name="dishesType"></param>
        public void SetDishesType(EnumClass.DishesType dishesType)
        {
            // Tags only accumulate: every type except dishNone shows one more tag, and only
            // dishNone clears them, so call it first when rebinding a button.
            switch (dishesType)
            {
                case EnumClass.DishesType.dishNone:
                    // Keeps each tag's X and moves it above the top edge. IsAssistUnit is cleared
                    // before isEstimate is set, so the setter hides the assist panel. The setter
                    // picks colours from the old cmDishKey, which is replaced only afterwards.
                    lbNew.Location = new Point(lbNew.Location.X, -100);
                    lbPush.Location = new Point(lbPush.Location.X, -100);
                    lbGive.Location = new Point(lbGive.Location.X, -100);
                    lbOnSale.Location = new Point(lbOnSale.Location.X, -100);
                    lbDiscount.Location = new Point(lbDiscount.Location.X, -100);
                    IsAssistUnit = false;
                    isEstimate = false;
                    cmDishKey = new CmDishKey();
                    break;
                case EnumClass.DishesType.dishNew:
                    lbNew.Location = new Point(lbNew.Location.X, 0);
                    break;
                case EnumClass.DishesType.dishPush:
                    lbPush.Location = new Point(lbPush.Location.X, 0);
                    break;
                case EnumClass.DishesType.dishDiscount:
                    lbDiscount.Location = new Point(lbDiscount.Location.X, 0);
                    break;
                case EnumClass.DishesType.dishGive:
                    lbGive.Location = new Point(lbGive.Location.X, 0);
                    break;
                case EnumClass.DishesType.dishOnSale:
                    lbOnSale.Location = new Point(lbOnSale.Location.X, 0);
                    break;
            }

            // Update repaints the regions already invalidated, right away.
            this.Update();
        }

        /// <summary>
        /// 是否辅助单位
        /// </summary>
        public bool IsAssistUnit
        {
            get { return this._isAssistUnit; }
            set
            {
                // Sets only the flag. The assist panel's visibility changes on the next isEstimate
                // assignment.
                this._isAssistUnit = value;
            }
        }

        /// <summary>
        /// 设置菜品的名称
        /// </summary>
        /// <param name="dishesName"></param>
        public void SetDishesName(string dishesName)
        {
            lbDishName.Text = dishesName;
            this.dishesName = dishesName;
        }

        /// <summary>
        /// 设置菜品的价格
        /// </summary>
        /// <param name="currentPrice"></param>
        /// <param name="oldPrice"></param>
        public void SetDishesPrice(string currentPrice, string oldPrice)
        {
            lbCurrentPrice.Text = currentPrice;
            this.currentPrice = currentPrice;

            //如果有变价值，则设置原始价格(如果有现做优惠情况，则html里面要求传进来的价格要比原价低)
            //这里设置原始价格，以当前价格和原始价格直接比较，让菜品按钮显示的原始价格更准确
            if (currentPrice!="" && oldPrice!="")
            {
                if (Convert.ToDecimal(currentPrice) == Convert.ToDecimal(oldPrice))
                {
                    oldPrice = "";
                }
            }
            // The cleared value is what gets stored, so GetOldPrice returns "" whenever the two
            // prices matched.
            lbOldPrice.Text = oldPrice;
            this.oldPrice = oldPrice;
        }

        /// <summary>
        /// 设置菜品按钮上面的文字颜色
        /// </summary>
        /// <param name="foreColor"></param>
        public void SetDishesForeColor(Color foreColor)
        {
            // Only the three text labels change colour. The tags and the estimate label keep their
            // own colours.
            lbDishName.ForeColor = foreColor;
            lbCurrentPrice.ForeColor = foreColor;
            lbOldPrice.ForeColor = foreColor;
        }

        /// <summary>
        /// 是否估清的菜
        /// </summary>
        public bool isEstimate
        {
            get { return this._isEstimate; }
            set
            {
                this._isEstimate = value;
                // There are three cases. Estimate with amount 0 or less shows lbEstimate on top
                // and hides the assist panel. Estimate with amount above 0, for example 5, hides
                // the label so OnPaint can draw "5", and shows the panel only if IsAssistUnit is
                // set. Not estimate shows the panel by IsAssistUnit and hides the label. Set
                // estimateAmount and IsAssistUnit before assigning this property.
                if (_isEstimate == true && estimateAmount <= 0)
                {
                    lbEstimate.Visible = true;
                    lbEstimate.BringToFront();
                    pnlAssistUnit.Visible = false;
                }
                if (_isEstimate == true && estimateAmount > 0)
                {
                    lbEstimate.Visible = false;
                    if (IsAssistUnit)
                    {
                        pnlAssistUnit.BringToFront();
                        pnlAssistUnit.Visible = true;
                    }
                    else
                    {
                        pnlAssistUnit.Visible = false;
                    }
                }
                if (_isEstimate == false)
                {
                    if (IsAssistUnit)
                    {
                        pnlAssistUnit.BringToFront();
                        pnlAssistUnit.Visible = true;
                    }
                    else
                    {
                        pnlAssistUnit.Visible = false;
                    }
                    lbEstimate.Visible = false;
                }

                // With no dishId the button turns grey whatever the estimate state. An estimate
                // dish gets a pink background with dark red text. Otherwise the HTML colour
                // strings in cmDishKey are used.
                if (string.IsNullOrEmpty(cmDishKey.dishId))
                {
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml("#e6e6e6");
                }
                else if (_isEstimate == true)
                {
                    this.BackColor = Color.FromArgb(250, 180, 182);
                    this.SetDishesForeColor(System.Drawing.ColorTranslator.FromHtml("#a80101"));
                }
                else
                {
                    //设置菜品按钮颜色
                    this.SetDishesForeColor(System.Drawing.ColorTranslator.FromHtml(cmDishKey.foregroundColor));
                    this.BackColor = System.Drawing.ColorTranslator.FromHtml(cmDishKey.backgroundColor); 
                }
            }
        }

        /// <summary>
        /// 称重菜
        /// </summary>
        public bool isWeight
        {
            get { return _isWeight; }
            set { _isWeight = value; }
        }

        /// <summary>
        /// 获取菜品的名称
        /// </summary>
        /// <returns></returns>
        public string GetDishesName()
        {
            return dishesName;
        }

        /// <summary>
        /// 获取现在的价格
        /// </summary>
        /// <returns></returns>
        public string GetCurrentPrice()
        {
            return currentPrice;
        }

        /// <summary>
        /// 获取原始价格
        /// </summary>
        /// <returns></returns>
        public string GetOldPrice()
        {
            return oldPrice;
        }

        /// <summary>
        /// 估清值,大于0显示,反之,则不显示
        /// </summary>
        public int estimateAmount
        {
            get { return this._estimateAmount; }
            set
            {
                // Does not refresh the display. Assign isEstimate afterwards to apply the value.
                this._estimateAmount = value;
            }
        }

        /// <summary>
        /// 绘制估清剩余数量文本
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Drawing happens only for an estimate dish with a positive amount. In every other
            // case this returns before base.OnPaint, so Paint subscribers are not raised either.
            if (!(estimateAmount > 0 && isEstimate))
            {
                return;
            }
            base.OnPaint(pe);
            var graphics = pe.Graphics;
            graphics.InterpolationMode = InterpolationMode.High;
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Both gradient stops are the same orange, so the brush fills as a single solid
            // colour.
            LinearGradientBrush semiTransBrush = new LinearGradientBrush(this.ClientRectangle, ColorTranslator.FromHtml("#ff6600"), ColorTranslator.FromHtml("#ff6600"), LinearGradientMode.Vertical);
            // Draws the count in 38 px bold, centred over the whole client area through
            // charFormat.
            graphics.DrawString(estimateAmount.ToString(),new Font("微软雅黑", 38F, FontStyle.Bold, GraphicsUnit.Pixel), semiTransBrush, new RectangleF(0F, 0F, this.ClientSize.Width, this.ClientSize.Height), charFormat);
        }
    }
}
