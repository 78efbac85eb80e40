/*
 * Lets the user pick order-wide remarks from the shared remark lists held by the BasicClass
 * singleton. The constructor preselects remarks from an incoming id list, then Load works out how
 * many pages of three class tabs there are and draws the first page. Drawing a page selects its
 * first tab automatically, which fills the remark area with that class's buttons; later tab taps
 * refill it. Each remark tap updates SelectedRemark and remarkId together: remarkId decides which
 * buttons are highlighted, and SelectedRemark is what confirm turns into the results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MyControl;
using MyModel;
using PelroRen;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// Whole-order remark dialog. Remark classes appear as tabs and remarks as toggle buttons. On
    /// confirm, remarkName and remarkId hold the chosen remarks; priced remarks are never offered
    /// or kept.
    /// </summary>
    public class frmNote : MyFrmBox
    {
        /// <summary>
        /// Number of remark classes, set on Load; every slot index on a page is checked against it.
        /// </summary>
        private int sumRecord = 0;
        private Label label2;
        public MyButton BtnYes;
        public MyButton BtnCancle;
        private FlowLayoutPanel flpMain;
        private ImageButton btnGroupPage;
        private MyPanel pnlGroup;
        /// <summary>
        /// Pages of three tabs; 0 when there are no classes, so no tab is drawn.
        /// </summary>
        private int sumPage = 1;
        /// <summary>
        /// One-based page shown in the tab strip, kept between 1 and sumPage by btnGroupPage_Click.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// The tab currently styled as selected. It stays set when a page is redrawn, so it can
        /// point at a tab that has already been cleared from pnlGroup.
        /// </summary>
        public MyButton selDishGroupBtn = null;
        /// <summary>
        /// The same list object as the singleton's; it is never copied or changed here.
        /// </summary>
        private List<CmDishRemarkClass> cmDishRemarkClassList = null;
        /// <summary>
        /// Output only: filled by BtnYes_Click and left as it is on cancel.
        /// </summary>
        public StringBuilder remarkName = new StringBuilder();
        /// <summary>
        /// Comma-terminated ids of the current selection. Taps keep it in step with SelectedRemark,
        /// and DisplayRemark reads it for highlighting.
        /// </summary>
        public StringBuilder remarkId = new StringBuilder();
        /// <summary>
        /// Remarks that will make up the result. Preselected ones come first, in shared-list order;
        /// tapped ones follow in tap order.
        /// </summary>
        private List<CmDishRemark> SelectedRemark = new List<CmDishRemark>();
        private System.ComponentModel.IContainer components = null;

        //菜单窗体有参构造函数
        public frmNote(int locationX, int locationY, string remarkIds)
        {
            InitializeComponent();
            this.Location = new System.Drawing.Point(locationX, locationY);
            // The dialog takes the main dish form's height and its width less 310 px.
            this.Size = new System.Drawing.Size(BasicClass.Instance().myFrmDish.Width - 310, BasicClass.Instance().myFrmDish.Height);
            this.SetTitle("整单备注");

            // The designer's ">>" text is cleared so only the arrow image shows. Page 1 starts
            // with the right arrow, and DisplayDishGroup swaps the image on later pages.
            btnGroupPage.BackColor = System.Drawing.Color.Transparent;
            btnGroupPage.Text = "";
            btnGroupPage.MouseDownImage = MyResources.ImageResources.Group_PageRight;
            btnGroupPage.MouseUpImage = MyResources.ImageResources.Group_PageRight;
            btnGroupPage.Click += new EventHandler(btnGroupPage_Click);


            foreach (CmDishRemark cdr in BasicClass.Instance().cmDishRemarkList)
            {
                // Priced remarks are skipped before the id check, so they are never preselected
                // even if their id is in remarkIds.
                if ((cdr.isPrice ?? "") == "1")
                {
                    continue;
                }
                // remarkIds is a comma-terminated id list, so each id is searched with its
                // trailing comma; for example, "3,7," preselects remarks 3 and 7.
                if (MyCommon.CharClass.ContainsId(remarkIds, cdr.cdrId))
                {
                    SelectedRemark.Add(cdr);
                }
            }
            // remarkId starts as the incoming list so DisplayRemark can highlight preselected
            // remarks before anything is tapped.
            this.remarkId.Append(remarkIds);
        }

        /// <summary>
        /// 取菜单分组的总记录，总页码数
        /// </summary>
        private void GetDishRemarkClassSumRecord()
        {
            // If this list is null, Count throws from the Load handler, and no try block catches
            // it here.
            this.cmDishRemarkClassList = BasicClass.Instance().cmDishRemarkClassList;
            this.sumRecord = cmDishRemarkClassList.Count;

            // Page count is the ceiling of classes / 3 (three tabs fit the strip); for example, 7
            // classes give 3 pages, and 0 classes give 0 pages.
            this.sumPage = sumRecord / 3;
            if (sumRecord % 3 > 0) { this.sumPage = this.sumPage + 1; }
            // The arrow is hidden for zero or one page, because there is nowhere to move.
            btnGroupPage.Visible = this.sumPage > 1;

            // Each load starts on the first page; DisplayDishGroup then selects its first tab.
            this.currentPage = 1;
            DisplayDishGroup();
        }

        #region  菜单分组

        /// <summary>
        /// 显示菜单分组函数
        /// </summary> 
        private void DisplayDishGroup()
        {
            // Any exception while building tabs is swallowed, which can leave the tab strip partly
            // drawn.
            try
            {
                // Page 1 shows a forward arrow and any later page shows a back arrow;
                // btnGroupPage_Click reads the Tag to choose the direction.
                if (currentPage == 1)
                {
                    btnGroupPage.Tag = "+";
                    btnGroupPage.MouseDownImage = MyResources.ImageResources.Group_PageRight;
                    btnGroupPage.MouseUpImage = MyResources.ImageResources.Group_PageRight;
                }
                else
                {
                    btnGroupPage.Tag = "-";
                    btnGroupPage.MouseDownImage = MyResources.ImageResources.Group_PageLeft;
                    btnGroupPage.MouseUpImage = MyResources.ImageResources.Group_PageLeft;
                }

                // Clear drops the previous page's tabs and strips before the three slots are
                // rebuilt. SuspendLayout batches the relayout until ResumeLayout.
                pnlGroup.SuspendLayout();
                pnlGroup.Controls.Clear();
                // j goes up in both branches, so it always equals i. Slots sit at 0, 119 and 238
                // px, and each button is 118 px wide, leaving a 1 px gap of pnlGroup's grey
                // between tabs. Three slots span 357 px, the panel's width.
                int j = 1;
                for (int i = 1; i <= 3; i++)
                {
                    MyButton btn = new MyButton();
                    btn.Parent = pnlGroup;
                    btn.Top = 0;
                    btn.Left = 119 * (j - 1);
                    btn.BackColor = Color.FromArgb(245, 245, 245);
                    btn.FlatAppearance.BorderSize = 0;
                    btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(245, 245, 245);
                    btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(245, 245, 245);
                    btn.Size = new Size(118, 50);
                    // A new tab starts in front, so it covers the 2 px strip added after it until
                    // it becomes the selected tab.
                    btn.BringToFront();

                    // A slot past the last class stays as a blank button with no click handler. j
                    // still advances, so the later slots keep their fixed 119 px positions.
                    if ((currentPage - 1) * 3 + i > this.sumRecord)
                    {
                        j++;
                        continue;
                    }
                    else
                    {
                        btn.Click += new EventHandler(btnDishGroup_Click);
                        btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
                        btn.Font = new System.Drawing.Font("微软雅黑", 15, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

                        // A class index is (currentPage - 1) * 3 + i - 1; for example, page 2,
                        // slot 1 shows class 3.
                        btn.Text = this.cmDishRemarkClassList[(currentPage - 1) * 3 + i - 1].className;
                        btn.Tag = this.cmDishRemarkClassList[(currentPage - 1) * 3 + i - 1].cdrcId;
                        // Name holds the slot number 1–3, not the class id; the class id is in
                        // Tag.
                        btn.Name = i.ToString();


                        // The green strip lies along the top 2 px of the slot and has the tab's
                        // width. It is visible only when the tab is behind it in z-order.
                        Label line = new Label();
                        line.Name = "line" + i.ToString();
                        line.BackColor = System.Drawing.Color.FromArgb(46, 204, 94);
                        line.AutoSize = false;
                        line.Size = new System.Drawing.Size(btn.Width, 2);
                        line.Location = new System.Drawing.Point(119 * (j - 1), 0);
                        line.SendToBack();
                        this.pnlGroup.Controls.Add(line);
                        if (i == 1)
                        {
                            // The first tab on each page is selected automatically so the remark
                            // area is filled without a tap.
                            btnDishGroup_Click(btn, null);
                        }
                        j++;
                    }
                }
                pnlGroup.ResumeLayout();
            }
            catch
            { }
        }

        /// <summary>
        /// 分组按钮单击事件
        /// </summary>
        private void btnDishGroup_Click(object sender, EventArgs e)
        {
            MyButton btn = (MyButton)sender;
            // selDishGroupBtn is null only before the first selection. After that this branch is
            // never taken again, even when pages are redrawn.
            if (selDishGroupBtn == null) //首次
            {
                btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                // Sending the selected tab to the back puts it under its green strip, so the strip
                // marks the selection. An unselected tab is brought to the front and covers its
                // strip.
                btn.SendToBack();
                this.selDishGroupBtn = btn;
            }
            else
            {
                // Tags are compared as object references. Tapping the tab that is already selected
                // skips the restyle, but it still falls through and rebuilds the remark area.
                if (btn.Tag != selDishGroupBtn.Tag)
                {
                    selDishGroupBtn.BackColor = Color.FromArgb(245, 245, 245);
                    selDishGroupBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(245, 245, 245);
                    selDishGroupBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(245, 245, 245);
                    selDishGroupBtn.BringToFront();


                    btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    btn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    btn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    btn.SendToBack();
                    this.selDishGroupBtn = btn;
                }
            }

            // string.Concat turns a null Tag into an empty string instead of throwing.
            string cdrcId = string.Concat(btn.Tag);

            DisplayRemark(cdrcId);
        }

        private void btnGroupPage_Click(object sender, EventArgs e)
        {
            // The Tag was set by DisplayDishGroup: "+" on page 1 and "-" on any other page.
            if (string.Concat(btnGroupPage.Tag) == "+")
            {
                // The bounds checks keep currentPage within 1..sumPage; a tap at either end does
                // nothing.
                if (this.currentPage + 1 <= this.sumPage)
                {
                    this.currentPage++;
                    DisplayDishGroup();
                }
            }
            else
            {
                if (this.currentPage - 1 >= 1)
                {
                    this.currentPage--;
                    DisplayDishGroup();
                }
            }
        }

        #endregion

        #region 做法

        /// <summary>
        /// Rebuilds every remark button for one class each time a tab is selected. No button state
        /// is kept between tabs, so highlighting is worked out again from remarkId.
        /// </summary>
        private void DisplayRemark(string cdrcId)
        {

            try
            {
                flpMain.SuspendLayout();
                this.flpMain.Controls.Clear();
                // i counts the buttons actually added, after both filters. It names each button
                // and feeds the 42-button check below.
                int i = 0;
                foreach (CmDishRemark remark in BasicClass.Instance().cmDishRemarkList)
                {
                    // Only remarks of the chosen class are listed, and priced ones are dropped
                    // again here.
                    if (remark.cdrcId != cdrcId)
                    {
                        continue;
                    }
                    if ((remark.isPrice ?? "") == "1")
                    {
                        continue;
                    }
                    i++;
                    MyButton btn = new MyButton();
                    btn.Name = "btnRemark" + i.ToString();
                    btn.FlatAppearance.BorderSize = 1;
                    btn.Size = new Size(100, 62);
                    btn.Margin = new Padding(0, 0, 10, 10);
                    btn.Font = new System.Drawing.Font("微软雅黑", 15, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    btn.Click += new EventHandler(btn_Click);

                    // btn_Click reads this remark object back to toggle it.
                    btn.Tag = remark;
                    btn.Text = remark.name;
                    // Highlighting follows remarkId, so selections made on other tabs show again
                    // when their tab is reopened.
                    if (MyCommon.CharClass.ContainsId(this.remarkId.ToString(), remark.cdrId))
                    {
                        btn.BackColor = ColorTranslator.FromHtml("#2ecc5e");
                        btn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                        btn.ForeColor = ColorTranslator.FromHtml("#ffffff");
                        btn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#2ecc5e");
                        btn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#2ecc5e");
                    }
                    else
                    {
                        btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                        btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                        btn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                        btn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                        btn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                    }
                    this.flpMain.Controls.Add(btn);
                }
                // The panel's left offset depends on whether more than 42 remark buttons were
                // added.
                if (i > 42)
                {
                    flpMain.Location = new Point(20, 125);
                }
                else
                {
                    flpMain.Location = new Point(35, 125);
                }
                flpMain.ResumeLayout();
            }
            catch
            { }
        }

        /// <summary>
        /// Toggles one remark. Whether the remark is in SelectedRemark decides the direction, and
        /// remarkId is updated to match so DisplayRemark highlights it correctly later. Each tap
        /// recolours only the tapped button.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            MyButton btn = (MyButton)sender;
            CmDishRemark remark = (CmDishRemark)btn.Tag;
            // Buttons carry the same CmDishRemark objects as the shared list, so a remark found
            // there compares equal to the one already in SelectedRemark.
            if (!this.SelectedRemark.Contains(remark))
            {
                btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#2ecc5e");
                btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                btn.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
                btn.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#2ecc5e");
                btn.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#2ecc5e");

                // This guard keeps each id in remarkId at most once, even after repeated toggles.
                if (!MyCommon.CharClass.ContainsId(this.remarkId.ToString(), remark.cdrId))
                {
                    this.remarkId.Append(remark.cdrId + ",");
                }


                this.SelectedRemark.Add(remark);
            }
            else
            {
                btn.BackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                btn.ForeColor = System.Drawing.ColorTranslator.FromHtml("#555555");
                btn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");
                btn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#fafafa");

                if (MyCommon.CharClass.ContainsId(this.remarkId.ToString(), remark.cdrId))
                {
                    // Only the whole id is removed, not the tail of a longer id.
                    this.remarkId = new StringBuilder(MyCommon.CharClass.RemoveId(this.remarkId.ToString(), remark.cdrId));
                }

                // Remove uses the same object equality as Contains above, so it takes out the
                // matching entry.
                this.SelectedRemark.Remove(remark);
            }
        }

        #endregion


        /// <summary>
        /// Toggles made before cancel have already changed remarkId and SelectedRemark. Closing
        /// does not undo them.
        /// </summary>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            // Cancel closes without rebuilding the results, so remarkName stays as it was.
            this.Close();
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {

            // On confirm, both results are rebuilt from SelectedRemark only, in tap order. Names
            // end with a full-width semicolon and ids with a comma; for example, two remarks give
            // "A；B；" and "3,7,".
            this.remarkId = new StringBuilder();
            this.remarkName = new StringBuilder();
            // Ids from the incoming list that did not enter SelectedRemark, such as priced
            // remarks, are dropped here. For example, remarkIds "3," preselects remark 3; tapping
            // remark 7 then gives SelectedRemark [3, 7] and a result of "3,7,".
            foreach (CmDishRemark remark in this.SelectedRemark)
            {
                this.remarkName.Append(remark.name + "；");
                this.remarkId.Append(remark.cdrId + ",");
            }

            // Setting DialogResult closes a modal dialog; the caller then reads remarkName and
            // remarkId.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Load runs after the constructor, so SelectedRemark and remarkId are already seeded when
        /// the first tab's buttons are highlighted.
        /// </summary>
        private void frmNote_Load(object sender, EventArgs e)
        {
            GetDishRemarkClassSumRecord();
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form's
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the design-time layout on a 716×768 client area. The constructor then replaces
        /// the form's size with one based on the main dish form. Confirm, cancel and the page arrow
        /// sit on the bottom row, and the arrow starts hidden. flpMain is anchored on all four
        /// sides, so it stretches with the new size.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnCancle = new MyControl.MyButton();
            this.BtnYes = new MyControl.MyButton();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGroupPage = new MyControl.ImageButton();
            this.pnlGroup = new MyControl.MyPanel();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupPage)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancle
            // 
            this.BtnCancle.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(69)))));
            this.BtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = System.Drawing.Color.White;
            this.BtnCancle.Location = new System.Drawing.Point(350, 680);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(100, 56);
            this.BtnCancle.TabIndex = 2;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // BtnYes
            // 
            this.BtnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(94)))));
            this.BtnYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnYes.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = System.Drawing.Color.White;
            this.BtnYes.Location = new System.Drawing.Point(220, 680);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(100, 56);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Text = "确定";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new System.EventHandler(this.BtnYes_Click);
            // 
            // flpMain
            // 
            this.flpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flpMain.AutoScroll = true;
            this.flpMain.Location = new System.Drawing.Point(20, 125);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(678, 502);
            this.flpMain.TabIndex = 4;
            // 
            // btnGroupPage
            // 
            this.btnGroupPage.BorderColor = System.Drawing.Color.Empty;
            this.btnGroupPage.ClickImage = null;
            this.btnGroupPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGroupPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGroupPage.Font = new System.Drawing.Font("宋体", 12F);
            this.btnGroupPage.Location = new System.Drawing.Point(572, 680);
            this.btnGroupPage.MouseDownImage = null;
            this.btnGroupPage.MouseUpImage = null;
            this.btnGroupPage.MouseUpImageName = null;
            this.btnGroupPage.Name = "btnGroupPage";
            this.btnGroupPage.Size = new System.Drawing.Size(84, 50);
            this.btnGroupPage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnGroupPage.TabIndex = 14;
            this.btnGroupPage.TabStop = false;
            this.btnGroupPage.Text = ">>";
            this.btnGroupPage.TextAlignment = 1;
            this.btnGroupPage.Visible = false;
            // 
            // pnlGroup
            // 
            this.pnlGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.pnlGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.pnlGroup.BorderSize = 1;
            this.pnlGroup.BorderVisbile = false;
            this.pnlGroup.Location = new System.Drawing.Point(2, 56);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(357, 50);
            this.pnlGroup.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.label2.Location = new System.Drawing.Point(0, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(357, 1);
            this.label2.TabIndex = 15;
            this.label2.Text = "label2";
            // 
            // frmNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(716, 768);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnGroupPage);
            this.Controls.Add(this.pnlGroup);
            this.Controls.Add(this.flpMain);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmNote";
            this.Load += new System.EventHandler(this.frmNote_Load);
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.Controls.SetChildIndex(this.BtnYes, 0);
            this.Controls.SetChildIndex(this.flpMain, 0);
            this.Controls.SetChildIndex(this.pnlGroup, 0);
            this.Controls.SetChildIndex(this.btnGroupPage, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.btnGroupPage)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
