/*
 * Shows a grid of dish buttons for a front-desk lookup and lets the user pick one, either from the
 * list passed in or from a product-code search. The grid is rebuilt by DisplayDishes, five buttons
 * per row. The selection lives in two places that must agree: the 1-based currentRow/currentColumn
 * pair and the highlighted button held in selbtn. Keyboard input flows from FrmFindDish_KeyDown:
 * Enter in the code box runs FindDishMethod, and arrow keys go to SelBtn when the code box is not
 * focused. Whenever dishKeyList changes, sumRow and the row/column pair are recomputed and the
 * grid is redrawn. Setting DialogResult to OK leaves the chosen button in the public selbtn field.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// Dialog for searching dishes by code and returning one selection through selbtn.
    /// </summary>
    public class FrmFindDish : MyFrmBox1
    {
        /// <summary>
        /// Never assigned in InitializeComponent, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;

        private MyFlowLayoutPanel flpMain;

        /// <summary>
        /// Placed at x = -100, outside the client area, so it can hold focus invisibly. While it
        /// has focus, arrow keys move the grid selection instead of the caret in tbCode.
        /// </summary>
        private TextBox tbFocus;

        private MyPanel pnlFindDish;

        /// <summary>
        /// Both this picture and lbDelFindDish clear the search. The label is a larger 50x50 click
        /// area over the 20x20 icon. Both are visible only while tbCode holds non-blank text.
        /// </summary>
        private MyPicture picDelFindDish;

        private WaterTextBox tbCode;

        private MyPicture picSearch;

        public MyButton btnSearch;

        /// <summary>
        /// The empty-result panel is shown with BringToFront and hidden with SendToBack behind
        /// flpMain; its Visible flag is never changed.
        /// </summary>
        private MyPanel pnlNoDish;

        private Label label3;

        private MyPicture picNoDish;

        private Label lbDelFindDish;

        private RoundButton btnYes;

        private RoundButton BtnCancle;

        /// <summary>
        /// Order matches flpMain.Controls, so a grid position maps straight to a list index.
        /// </summary>
        private List<CmDishKey> dishKeyList = null;

        /// <summary>
        /// Both values are 1-based. The button index is columnNum*(currentRow-1)+currentColumn-1;
        /// for example, row 2, column 3 gives 5*1+3-1 = 7.
        /// </summary>
        private int currentRow = 1;

        private int currentColumn = 1;

        /// <summary>
        /// Ceiling of dish count over columnNum; for example, 12 dishes give 2 full rows plus 1
        /// partial row, so 3.
        /// </summary>
        private int sumRow = 0;

        /// <summary>
        /// Drives both the row/column numbers stored on each button and the navigation math. Up and
        /// Down only land on the visually adjacent button if the flow panel also places this many
        /// buttons per row.
        /// </summary>
        private int columnNum = 5;

        /// <summary>
        /// The highlighted button, or null when the grid is empty or has been cleared. BtnYes_Click
        /// refuses to confirm while it is null.
        /// </summary>
        public DishesButton selbtn = null;

        private int dishCount = 0;

        private Color defaultBackColor = Color.FromArgb(226, 230, 255);

        private Color selectedBackColor = Color.FromArgb(191, 205, 244);

        /// <summary>
        /// The size follows the main dish form: 400 pixels narrower, same height. Assigning
        /// prodCode to tbCode raises TextChanged, which shows the clear icons when the code is
        /// non-blank. The grid is not built here; FrmFindDish_Load builds it from the stored list.
        /// </summary>
        public FrmFindDish(List<CmDishKey> dishKeyList, string prodCode, int locationX, int locationY)
        {
            this.InitializeComponent();
            base.SetTitle("查询产品");
            base.Location = new Point(locationX, locationY);
            base.Size = new Size(BasicClass.Instance().myFrmDish.Width - 400, BasicClass.Instance().myFrmDish.Height);
            this.picNoDish.Image = ImageResources.noDish;
            this.picSearch.Image = ImageResources.btnSearch;
            this.picDelFindDish.Image = ImageResources.delFindDish;
            this.tbCode.SetWaterText(ColorTranslator.FromHtml("#999999"));
            this.tbCode.Text = prodCode;
            this.dishKeyList = dishKeyList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Because KeyPreview is true, FrmFindDish_KeyDown sees keys before the
        /// focused child does. The SetChildIndex calls leave pnlNoDish in front of flpMain until
        /// Load sends it back. Both clear controls share one click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbFocus = new TextBox();
            this.flpMain = new MyFlowLayoutPanel();
            this.pnlFindDish = new MyPanel();
            this.picSearch = new MyPicture();
            this.picDelFindDish = new MyPicture();
            this.tbCode = new WaterTextBox();
            this.lbDelFindDish = new Label();
            this.btnSearch = new MyButton();
            this.pnlNoDish = new MyPanel();
            this.label3 = new Label();
            this.picNoDish = new MyPicture();
            this.btnYes = new RoundButton();
            this.BtnCancle = new RoundButton();
            this.pnlFindDish.SuspendLayout();
            ((ISupportInitialize)this.picSearch).BeginInit();
            ((ISupportInitialize)this.picDelFindDish).BeginInit();
            this.pnlNoDish.SuspendLayout();
            ((ISupportInitialize)this.picNoDish).BeginInit();
            base.SuspendLayout();
            this.tbFocus.Location = new Point(-100, 70);
            this.tbFocus.Name = "tbFocus";
            this.tbFocus.Size = new Size(100, 21);
            this.tbFocus.TabIndex = 0;
            this.flpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flpMain.AutoScroll = true;
            this.flpMain.BackColor = Color.White;
            this.flpMain.Location = new Point(40, 170);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new Size(562, 414);
            this.flpMain.TabIndex = 0;
            this.pnlFindDish.BackColor = Color.FromArgb(230, 230, 230);
            this.pnlFindDish.BorderColor = Color.FromArgb(221, 230, 230);
            this.pnlFindDish.BorderSize = 1;
            this.pnlFindDish.BorderVisbile = false;
            this.pnlFindDish.Controls.Add(this.picSearch);
            this.pnlFindDish.Controls.Add(this.picDelFindDish);
            this.pnlFindDish.Controls.Add(this.tbCode);
            this.pnlFindDish.Controls.Add(this.lbDelFindDish);
            this.pnlFindDish.Location = new Point(40, 100);
            this.pnlFindDish.Name = "pnlFindDish";
            this.pnlFindDish.Size = new Size(416, 50);
            this.pnlFindDish.TabIndex = 6;
            this.picSearch.BackColor = Color.Transparent;
            this.picSearch.Cursor = Cursors.Default;
            this.picSearch.Location = new Point(15, 15);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new Size(18, 19);
            this.picSearch.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picSearch.TabIndex = 40;
            this.picSearch.TabStop = false;
            this.picDelFindDish.BackColor = Color.Transparent;
            this.picDelFindDish.Cursor = Cursors.Hand;
            this.picDelFindDish.Location = new Point(370, 15);
            this.picDelFindDish.Name = "picDelFindDish";
            this.picDelFindDish.Size = new Size(20, 20);
            this.picDelFindDish.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picDelFindDish.TabIndex = 39;
            this.picDelFindDish.TabStop = false;
            this.picDelFindDish.Visible = false;
            this.picDelFindDish.Click += new EventHandler(this.picDelFindDish_Click);
            this.tbCode.BackColor = Color.FromArgb(230, 230, 230);
            this.tbCode.BorderStyle = BorderStyle.None;
            this.tbCode.Font = new Font("微软雅黑", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbCode.Location = new Point(40, 12);
            this.tbCode.MaxLength = 20;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size(310, 27);
            this.tbCode.TabIndex = 38;
            this.tbCode.WaterBackColor = Color.FromArgb(230, 230, 230);
            this.tbCode.WaterText = "请输入产品编码";
            this.tbCode.TextChanged += new EventHandler(this.tbCode_TextChanged);
            this.lbDelFindDish.BackColor = Color.Transparent;
            this.lbDelFindDish.Cursor = Cursors.Hand;
            this.lbDelFindDish.Location = new Point(350, 0);
            this.lbDelFindDish.Name = "lbDelFindDish";
            this.lbDelFindDish.Size = new Size(50, 50);
            this.lbDelFindDish.TabIndex = 41;
            this.lbDelFindDish.Visible = false;
            this.lbDelFindDish.Click += new EventHandler(this.picDelFindDish_Click);
            this.btnSearch.BackColor = Color.FromArgb(25, 202, 186);
            this.btnSearch.Cursor = Cursors.Hand;
            this.btnSearch.FlatAppearance.BorderColor = Color.FromArgb(25, 202, 186);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatAppearance.MouseDownBackColor = Color.FromArgb(25, 202, 186);
            this.btnSearch.FlatAppearance.MouseOverBackColor = Color.FromArgb(25, 202, 186);
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(456, 100);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(100, 50);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.pnlNoDish.Anchor = AnchorStyles.None;
            this.pnlNoDish.BorderColor = Color.FromArgb(221, 230, 230);
            this.pnlNoDish.BorderSize = 1;
            this.pnlNoDish.BorderVisbile = false;
            this.pnlNoDish.Controls.Add(this.label3);
            this.pnlNoDish.Controls.Add(this.picNoDish);
            this.pnlNoDish.Location = new Point(182, 270);
            this.pnlNoDish.Name = "pnlNoDish";
            this.pnlNoDish.Size = new Size(260, 240);
            this.pnlNoDish.TabIndex = 11;
            this.label3.Anchor = AnchorStyles.None;
            this.label3.Font = new Font("微软雅黑", 18f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label3.Location = new Point(0, 210);
            this.label3.Name = "label3";
            this.label3.Size = new Size(260, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "没有符合条件的数据";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.picNoDish.Anchor = AnchorStyles.None;
            this.picNoDish.Location = new Point(0, 0);
            this.picNoDish.Name = "picNoDish";
            this.picNoDish.Size = new Size(260, 205);
            this.picNoDish.TabIndex = 0;
            this.picNoDish.TabStop = false;
            this.btnYes.Anchor = AnchorStyles.Bottom;
            this.btnYes.BeginColor = Color.FromArgb(25, 202, 186);
            this.btnYes.Cursor = Cursors.Hand;
            this.btnYes.EndColor = Color.FromArgb(25, 202, 186);
            this.btnYes.FlatAppearance.BorderSize = 0;
            this.btnYes.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnYes.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnYes.FlatStyle = FlatStyle.Flat;
            this.btnYes.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnYes.ForeColor = Color.White;
            this.btnYes.Location = new Point(177, 644);
            this.btnYes.Name = "btnYes";
            this.btnYes.Radius = 16;
            this.btnYes.Size = new Size(120, 50);
            this.btnYes.TabIndex = 12;
            this.btnYes.Text = "确定（Enter）";
            this.btnYes.TextAlignment = 1;
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new EventHandler(this.BtnYes_Click);
            this.BtnCancle.Anchor = AnchorStyles.Bottom;
            this.BtnCancle.BeginColor = Color.FromArgb(119, 119, 119);
            this.BtnCancle.Cursor = Cursors.Hand;
            this.BtnCancle.EndColor = Color.FromArgb(119, 119, 119);
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.BtnCancle.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.BtnCancle.FlatStyle = FlatStyle.Flat;
            this.BtnCancle.Font = new Font("微软雅黑", 16f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = Color.White;
            this.BtnCancle.Location = new Point(325, 644);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Radius = 16;
            this.BtnCancle.Size = new Size(120, 50);
            this.BtnCancle.TabIndex = 13;
            this.BtnCancle.Text = "取消（Esc）";
            this.BtnCancle.TextAlignment = 1;
            this.BtnCancle.UseVisualStyleBackColor = true;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(624, 768);
            base.ControlBox = false;
            base.Controls.Add(this.BtnCancle);
            base.Controls.Add(this.btnYes);
            base.Controls.Add(this.pnlNoDish);
            base.Controls.Add(this.btnSearch);
            base.Controls.Add(this.pnlFindDish);
            base.Controls.Add(this.tbFocus);
            base.Controls.Add(this.flpMain);
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmFindDish";
            base.StartPosition = FormStartPosition.Manual;
            base.Load += new EventHandler(this.FrmFindDish_Load);
            base.KeyDown += new KeyEventHandler(this.FrmFindDish_KeyDown);
            base.Controls.SetChildIndex(this.flpMain, 0);
            base.Controls.SetChildIndex(this.tbFocus, 0);
            base.Controls.SetChildIndex(this.pnlFindDish, 0);
            base.Controls.SetChildIndex(this.btnSearch, 0);
            base.Controls.SetChildIndex(this.pnlNoDish, 0);
            base.Controls.SetChildIndex(this.btnYes, 0);
            base.Controls.SetChildIndex(this.BtnCancle, 0);
            this.pnlFindDish.ResumeLayout(false);
            this.pnlFindDish.PerformLayout();
            ((ISupportInitialize)this.picSearch).EndInit();
            ((ISupportInitialize)this.picDelFindDish).EndInit();
            this.pnlNoDish.ResumeLayout(false);
            ((ISupportInitialize)this.picNoDish).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// keyCode is "Up", "Down", "Left", "Right", or any other string. Another string moves
        /// nothing but repaints the highlight at the current row and column, which is how a click
        /// selects a button.
        /// </summary>
        private void SelBtn(string keyCode)
        {
            // Without buttons, the index lookup at the end would throw.
            if (this.flpMain.Controls.Count == 0)
            {
                return;
            }
            bool isDirection = (keyCode == "Up") || (keyCode == "Down") || keyCode == "Left" || (keyCode == "Right");
            if (isDirection)
            {
                string direction = keyCode;
                if (direction != null)
                {
                    if (!(direction == "Up"))
                    {
                        if (!(direction == "Down"))
                        {
                            if (!(direction == "Left"))
                            {
                                if (direction == "Right")
                                {
                                    // Compares the 1-based position with the button count. With 12
                                    // dishes, row 3 column 2 gives 10+2 = 12, so Right stops
                                    // there.
                                    bool isLastDish = this.columnNum * (this.currentRow - 1) + this.currentColumn >= this.flpMain.Controls.Count;
                                    if (isLastDish)
                                    {
                                        return;
                                    }
                                    // Right from the last column continues on the next row: row 1
                                    // column 5 goes to row 2 column 1.
                                    bool wrapToNextRow = this.currentColumn == this.columnNum && this.currentRow < this.sumRow;
                                    if (wrapToNextRow)
                                    {
                                        this.currentColumn = 1;
                                        this.currentRow++;
                                    }
                                    else
                                    {
                                        bool canMoveRight = this.currentColumn < this.columnNum;
                                        if (canMoveRight)
                                        {
                                            this.currentColumn++;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Row 1 column 1 is the first button, so Left does nothing.
                                bool canMoveLeft = this.currentRow != 1 || this.currentColumn != 1;
                                if (!canMoveLeft)
                                {
                                    return;
                                }
                                // Left from column 1 goes to the last column of the row above.
                                bool wrapToPreviousRow = this.currentColumn == 1 && this.currentRow > 1;
                                if (wrapToPreviousRow)
                                {
                                    this.currentColumn = this.columnNum;
                                    this.currentRow--;
                                }
                                else
                                {
                                    bool inRange = this.currentColumn <= this.columnNum;
                                    if (inRange)
                                    {
                                        this.currentColumn--;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Down is tried first and undone if no button exists below. With 12
                            // dishes, row 2 column 4 gives row 3 at 5*2+4 = 14 > 12, so the row
                            // goes back to 2.
                            bool canMoveDown = this.currentRow < this.sumRow;
                            if (canMoveDown)
                            {
                                this.currentRow++;
                                bool beyondLastDish = this.columnNum * (this.currentRow - 1) + this.currentColumn > this.flpMain.Controls.Count;
                                if (beyondLastDish)
                                {
                                    this.currentRow--;
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        bool canMoveUp = this.currentRow > 1;
                        if (canMoveUp)
                        {
                            this.currentRow--;
                        }
                    }
                }
            }
            // Clears the old highlight first; Refresh repaints it at once instead of waiting for
            // the next paint cycle.
            bool hasSelection = !object.ReferenceEquals(null, this.selbtn);
            if (hasSelection)
            {
                this.selbtn.BackColor = this.defaultBackColor;
                this.selbtn.Refresh();
            }
            // The cast relies on DisplayDishes adding only DishesButton controls.
            // ScrollControlIntoView keeps a selection on a lower row visible in the scrolling
            // panel.
            DishesButton dishesButton = (DishesButton)this.flpMain.Controls[this.columnNum * (this.currentRow - 1) + this.currentColumn - 1];
            this.flpMain.ScrollControlIntoView(dishesButton);
            dishesButton.BackColor = this.selectedBackColor;
            this.selbtn = dishesButton;
        }

        /// <summary>
        /// Replaces every button with one per entry of dishKeyList. Layout is suspended during the
        /// rebuild so the panel is laid out once. The first button is highlighted and stored in
        /// selbtn; callers reset currentRow/currentColumn to 1 to match.
        /// </summary>
        private void DisplayDishes()
        {
            try
            {
                this.flpMain.SuspendLayout();
                this.flpMain.Controls.Clear();
                int index = 0;
                int rowIndex = 1;
                int columnIndex = 1;
                foreach (CmDishKey dishKey in this.dishKeyList)
                {
                    DishesButton dishesButton = new DishesButton();
                    dishesButton.Margin = new Padding(0, 0, 4, 4);
                    dishesButton.SetDishesType(EnumClass.DishesType.dishNone);
                    // A dish with an assist entry shows the assist name in parentheses before the
                    // dish name and uses the assist prices instead of the dish prices.
                    bool noAssist = dishKey.cmDishAssist == null;
                    if (noAssist)
                    {
                        dishesButton.SetDishesName(dishKey.dishName);
                        dishesButton.SetDishesPrice(dishKey.currentUnitPrice, dishKey.baseUnitPrice);
                    }
                    else
                    {
                        dishesButton.SetDishesName("(" + dishKey.cmDishAssist.daName + ")" + dishKey.dishName);
                        dishesButton.SetDishesPrice(dishKey.cmDishAssist.currentUnitPrice, dishKey.cmDishAssist.baseUnitPrice);
                    }
                    // Each flag that is set overwrites the type, so when several are set the last
                    // one wins. The order of precedence is gift, then push, then new, then
                    // discount, then day special.
                    bool isMarketingActivityDaySpecial = dishKey.isMarketingActivityDaySpecial;
                    if (isMarketingActivityDaySpecial)
                    {
                        dishesButton.SetDishesType(EnumClass.DishesType.dishOnSale);
                    }
                    bool isMarketingActivityDiscount = dishKey.isMarketingActivityDiscount;
                    if (isMarketingActivityDiscount)
                    {
                        dishesButton.SetDishesType(EnumClass.DishesType.dishDiscount);
                    }
                    bool isNewDish = dishKey.isNewDish;
                    if (isNewDish)
                    {
                        dishesButton.SetDishesType(EnumClass.DishesType.dishNew);
                    }
                    bool isPushDish = dishKey.isPushDish;
                    if (isPushDish)
                    {
                        dishesButton.SetDishesType(EnumClass.DishesType.dishPush);
                    }
                    bool isGiveDish = dishKey.isGiveDish;
                    if (isGiveDish)
                    {
                        dishesButton.SetDishesType(EnumClass.DishesType.dishGive);
                    }
                    dishesButton.cmDishKey = dishKey;
                    // The remaining amount is shown only when the setting equals "1". Otherwise it
                    // is -1. isEstimate is copied either way.
                    bool showEstimate = BasicClass.Instance().estimateAmountSetting.setInformation == "1";
                    if (showEstimate)
                    {
                        dishesButton.estimateAmount = dishKey.estimateAmount;
                    }
                    else
                    {
                        dishesButton.estimateAmount = -1;
                    }
                    dishesButton.isEstimate = dishKey.isEstimate;
                    // Converts the 0-based index to a 1-based row and column. Index 4 gives 5%5 ==
                    // 0, so column 5, row 1. Index 5 gives row 6/5+1 = 2, column 6%5 = 1.
                    bool lastInRow = (index + 1) % this.columnNum == 0;
                    if (lastInRow)
                    {
                        columnIndex = this.columnNum;
                        rowIndex = (index + 1) / this.columnNum;
                    }
                    else
                    {
                        rowIndex = (index + 1) / this.columnNum + 1;
                        columnIndex = (index + 1) % this.columnNum;
                    }
                    dishesButton.rowIndex = rowIndex;
                    dishesButton.columnIndex = columnIndex;
                    // Wired to MouseUp, so a button is selected when the mouse is released.
                    dishesButton.MouseUp += new MouseEventHandler(this.dishBtn_MouseDown);
                    bool isFirst = index == 0;
                    if (isFirst)
                    {
                        dishesButton.BackColor = this.selectedBackColor;
                        this.selbtn = dishesButton;
                    }
                    else
                    {
                        dishesButton.BackColor = this.defaultBackColor;
                    }
                    this.flpMain.Controls.Add(dishesButton);
                    index++;
                }
                this.flpMain.ResumeLayout();
                this.flpMain.Update();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds selection state from the list passed to the constructor. sumRow is a ceiling
        /// division; for example, 7 dishes give 7/5 = 1, plus 1 for the remainder, so 2.
        /// </summary>
        private void FrmFindDish_Load(object sender, EventArgs e)
        {
            this.flpMain.VerticalScroll.Minimum = 0;
            this.flpMain.VerticalScroll.SmallChange = 104;
            this.flpMain.VerticalScroll.Maximum = 100000;
            this.dishCount = this.dishKeyList.Count;
            this.sumRow = this.dishKeyList.Count / this.columnNum;
            // Hides the empty-result panel behind the grid.
            this.pnlNoDish.SendToBack();
            bool hasPartialRow = this.dishKeyList.Count % this.columnNum > 0;
            if (hasPartialRow)
            {
                this.sumRow++;
            }
            this.DisplayDishes();
            // Focus goes to the hidden box so arrow keys navigate the grid at once. The row and
            // column reset to 1, matching the first button that DisplayDishes highlighted.
            this.tbFocus.Focus();
            this.currentColumn = 1;
            this.currentRow = 1;
        }

        /// <summary>
        /// Runs for Enter in tbCode and for the search button. The trimmed text is only used to
        /// detect a blank entry; the search receives the text untrimmed.
        /// </summary>
        private void FindDishMethod()
        {
            bool isEmptyCode = string.IsNullOrEmpty(this.tbCode.Text.Trim());
            if (isEmptyCode)
            {
                this.tbCode.Focus();
            }
            else
            {
                this.dishKeyList = CmDishKey_BLL.Instance().SearchCmDishKey(this.tbCode.Text);
                // No match: the empty-result panel covers the grid. The text is selected for
                // retyping, and selbtn is cleared so confirming reports that nothing is chosen.
                bool noResult = this.dishKeyList.Count == 0;
                if (noResult)
                {
                    this.tbCode.SelectAll();
                    this.pnlNoDish.BringToFront();
                    this.flpMain.Controls.Clear();
                    this.selbtn = null;
                }
                else
                {
                    // A single match is taken at once unless it is sold out. A sold-out match
                    // is shown in the grid and an error is raised.
                    bool singleResult = this.dishKeyList.Count == 1;
                    if (singleResult)
                    {
                        this.pnlNoDish.SendToBack();
                        CmDishKey cmDishKey = this.dishKeyList[0];
                        // A limited dish is refused only when nothing is left, as in BtnYes_Click.
                        bool isEstimate = cmDishKey.isEstimate && cmDishKey.estimateAmount <= 0;
                        // Sold-out path. It rebuilds the grid exactly as in the multi-result path.
                        // Focus then ends in tbCode with the text selected, and the error box
                        // appears last.
                        if (isEstimate)
                        {
                            this.pnlNoDish.SendToBack();
                            this.selbtn = null;
                            this.dishCount = this.dishKeyList.Count;
                            this.sumRow = this.dishKeyList.Count / this.columnNum;
                            bool hasPartialRow = this.dishKeyList.Count % this.columnNum > 0;
                            if (hasPartialRow)
                            {
                                this.sumRow++;
                            }
                            this.DisplayDishes();
                            this.tbFocus.Focus();
                            this.currentColumn = 1;
                            this.currentRow = 1;
                            this.tbCode.Focus();
                            this.tbCode.SelectAll();
                            BasicClass.Instance().ErrorBox("选择的产品已沽清，不能加入菜单！");
                        }
                        else
                        {
                            // This button is never added to flpMain. It only carries the dish data
                            // out through selbtn. Unlike DisplayDishes, it also applies the dish's
                            // foregroundColor. Setting DialogResult ends a ShowDialog call on this
                            // form.
                            DishesButton dishesButton = new DishesButton();
                            dishesButton.SetDishesType(EnumClass.DishesType.dishNone);
                            dishesButton.SetDishesName(cmDishKey.dishName);
                            dishesButton.SetDishesForeColor(ColorTranslator.FromHtml(cmDishKey.foregroundColor));
                            dishesButton.SetDishesPrice(cmDishKey.currentUnitPrice, cmDishKey.baseUnitPrice);
                            bool isMarketingActivityDaySpecial = cmDishKey.isMarketingActivityDaySpecial;
                            if (isMarketingActivityDaySpecial)
                            {
                                dishesButton.SetDishesType(EnumClass.DishesType.dishOnSale);
                            }
                            bool isMarketingActivityDiscount = cmDishKey.isMarketingActivityDiscount;
                            if (isMarketingActivityDiscount)
                            {
                                dishesButton.SetDishesType(EnumClass.DishesType.dishDiscount);
                            }
                            bool isNewDish = cmDishKey.isNewDish;
                            if (isNewDish)
                            {
                                dishesButton.SetDishesType(EnumClass.DishesType.dishNew);
                            }
                            bool isPushDish = cmDishKey.isPushDish;
                            if (isPushDish)
                            {
                                dishesButton.SetDishesType(EnumClass.DishesType.dishPush);
                            }
                            bool isGiveDish = cmDishKey.isGiveDish;
                            if (isGiveDish)
                            {
                                dishesButton.SetDishesType(EnumClass.DishesType.dishGive);
                            }
                            dishesButton.cmDishKey = cmDishKey;
                            bool showEstimate = BasicClass.Instance().estimateAmountSetting.setInformation == "1";
                            if (showEstimate)
                            {
                                dishesButton.estimateAmount = cmDishKey.estimateAmount;
                            }
                            else
                            {
                                dishesButton.estimateAmount = -1;
                            }
                            dishesButton.isEstimate = cmDishKey.isEstimate;
                            this.selbtn = dishesButton;
                            base.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        // Several matches: recompute sumRow, rebuild the grid, and put the
                        // selection on the first button for keyboard navigation.
                        this.pnlNoDish.SendToBack();
                        this.selbtn = null;
                        this.dishCount = this.dishKeyList.Count;
                        this.sumRow = this.dishKeyList.Count / this.columnNum;
                        bool hasPartialRow = this.dishKeyList.Count % this.columnNum > 0;
                        if (hasPartialRow)
                        {
                            this.sumRow++;
                        }
                        this.DisplayDishes();
                        this.tbFocus.Focus();
                        this.currentColumn = 1;
                        this.currentRow = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the row and column the button received in DisplayDishes. It then calls SelBtn
        /// with an empty code so only the highlight moves. Focus goes back to the hidden box so
        /// arrow keys keep working after a click.
        /// </summary>
        private void dishBtn_MouseDown(object sender, MouseEventArgs e)
        {
            DishesButton dishesButton = (DishesButton)sender;
            this.currentColumn = dishesButton.columnIndex;
            this.currentRow = dishesButton.rowIndex;
            this.SelBtn("");
            this.tbFocus.Focus();
        }

        /// <summary>
        /// Closes without setting DialogResult to OK.
        /// </summary>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Also reached by Enter when tbCode is not focused, with null arguments that are not read.
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            bool noSelection = object.ReferenceEquals(null, this.selbtn);
            if (noSelection)
            {
                BasicClass.Instance().ErrorBox("请选择产品！");
            }
            else
            {
                // Checks the key's own amount, not the button's estimateAmount, which is -1 when
                // display is off. An amount of 0 is refused; an amount of 1 is accepted.
                bool soldOut = this.selbtn.cmDishKey.isEstimate && this.selbtn.cmDishKey.estimateAmount <= 0;
                if (soldOut)
                {
                    BasicClass.Instance().ErrorBox("选择的产品已沽清，不能加入菜单！");
                }
                else
                {
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Tab is handled here and base is not called, so normal tab-order navigation never runs.
        /// Focus only alternates between tbCode, with the caret at the end of the text, and the
        /// hidden box.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool isTab = keyData == Keys.Tab;
            bool result;
            if (isTab)
            {
                bool codeNotFocused = !this.tbCode.Focused;
                if (codeNotFocused)
                {
                    this.tbCode.Focus();
                    this.tbCode.SelectionStart = this.tbCode.Text.Length;
                }
                else
                {
                    this.tbFocus.Focus();
                }
                result = false;
            }
            else
            {
                result = base.ProcessDialogKey(keyData);
            }
            return result;
        }

        /// <summary>
        /// Enter searches when tbCode has focus and confirms otherwise. Escape cancels. Direction
        /// keys act only when tbCode is not focused, so inside the box they still move the caret.
        /// </summary>
        private void FrmFindDish_KeyDown(object sender, KeyEventArgs e)
        {
            bool isEnter = e.KeyCode == Keys.Return;
            if (isEnter)
            {
                bool focused = this.tbCode.Focused;
                if (focused)
                {
                    this.FindDishMethod();
                }
                else
                {
                    this.BtnYes_Click(null, null);
                }
            }
            else
            {
                bool isEscape = e.KeyCode == Keys.Escape;
                if (isEscape)
                {
                    this.BtnCancle_Click(null, null);
                }
                else
                {
                    bool codeNotFocused = !this.tbCode.Focused;
                    if (codeNotFocused)
                    {
                        string direction = "";
                        // Page Up and Volume Up act as Up; Page Down and Volume Down act as Down;
                        // End acts as Left; Home acts as Right. Each key code matches at most one
                        // group, so the later checks never overwrite an earlier match.
                        bool isUp = e.KeyCode == Keys.Prior || e.KeyCode == Keys.Up || e.KeyCode == Keys.VolumeUp;
                        if (isUp)
                        {
                            direction = "Up";
                        }
                        bool isDown = e.KeyCode == Keys.Next || e.KeyCode == Keys.Down || e.KeyCode == Keys.VolumeDown;
                        if (isDown)
                        {
                            direction = "Down";
                        }
                        bool isLeft = e.KeyCode == Keys.Left || e.KeyCode == Keys.End;
                        if (isLeft)
                        {
                            direction = "Left";
                        }
                        bool isRight = e.KeyCode == Keys.Right || e.KeyCode == Keys.Home;
                        if (isRight)
                        {
                            direction = "Right";
                        }
                        bool hasDirection = !string.IsNullOrEmpty(direction);
                        if (hasDirection)
                        {
                            this.SelBtn(direction);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clearing Text also raises TextChanged, which hides the icons as well. The grid is
        /// emptied and selbtn cleared, but dishKeyList and the row/column pair are left as they
        /// were.
        /// </summary>
        private void picDelFindDish_Click(object sender, EventArgs e)
        {
            this.tbCode.Text = "";
            this.picDelFindDish.Visible = false;
            this.lbDelFindDish.Visible = false;
            this.pnlNoDish.BringToFront();
            this.flpMain.Controls.Clear();
            this.selbtn = null;
            this.tbCode.Focus();
        }

        private void tbCode_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text is replaced by "". That assignment raises TextChanged once
            // more, and the second pass finds the box already empty. Setting "" again does not
            // change Text, so the handler does not loop.
            bool hasText = !string.IsNullOrEmpty(this.tbCode.Text.Trim());
            if (hasText)
            {
                this.picDelFindDish.Visible = true;
                this.lbDelFindDish.Visible = true;
            }
            else
            {
                this.tbCode.Text = "";
                this.picDelFindDish.Visible = false;
                this.lbDelFindDish.Visible = false;
            }
        }

        /// <summary>
        /// Runs the same search as Enter typed in tbCode.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.FindDishMethod();
        }
    }
}
