/*
 * Lets the user pick remarks for one dish from tabs of remark classes, keeping the picks both as a
 * list of remark objects and as two comma-separated id strings. The constructor seeds
 * dishRemarkList from the two incoming id strings, matching shared remarks first and this dish's
 * own remarks second. On load, GetDishRemarkClassSumRecord pages the remark classes six per page.
 * DisplayDishGroup then draws the tabs and auto-clicks the first one, so btnDishGroup_Click calls
 * DisplayRemark to fill the dish-only panel and the shared panel. Each remark button's MouseDown
 * toggles that remark in dishRemarkList and in whichever id string matches its isPrice flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyResources;

namespace PelroRen
{
    public partial class FrmMoreRemark : MyFrmBox
    {
        /// <summary>
        /// Remarks currently picked. Membership is tested by cdrId through justContainsDishRemark,
        /// and btnRemark_MouseDown adds or removes entries as the user toggles.
        /// </summary>
        public List<CmDishRemark> dishRemarkList = new List<CmDishRemark>();
        List<CmDishRemark> individualDishRemarkList = null;
        /// <summary>
        /// Holds cdrId values of picked remarks whose isPrice is not "1". btnRemark_MouseDown
        /// appends "id," when picking and removes the id through CharClass when unpicking.
        /// </summary>
        string rdcIdArray = "";//当前被选中的所有备注Id
        /// <summary>
        /// For remarks with isPrice "1", the selection is kept in this separate string by the
        /// remark's dishId instead of its cdrId.
        /// </summary>
        string rdcIdArrayPrice = "";//当前被选中的所有备注Id
        /// <summary>
        /// Paging state for the class tabs, six classes per page.
        /// </summary>
        int sumPage = 1, currentPage = 1;
        /// <summary>
        /// The tab button currently highlighted. The field keeps it after pnlGroup is cleared, so
        /// the next click can restore its colours.
        /// </summary>
        public MyButton selDishGroupBtn = null;
        List<CmDishRemarkClass> cmDishRemarkClassList = null;
        public FrmMoreRemark(int locationX, int locationY, string dishId, string dishName, string rdcIdArray, string rdcIdArrayPrice)
        {
            InitializeComponent();
            Location = new Point(locationX, locationY);
            // Width is the main dish form's width minus 310, and height matches that form.
            // Placement comes from the caller's coordinates.
            Size = new Size(BasicClass.Instance().myFrmDish.Width-310, BasicClass.Instance().myFrmDish.Height);
            // Remarks that belong only to this dish. DisplayRemark lists them in their own panel
            // above the shared ones.
            individualDishRemarkList = CmDishRemark_BLL.Instance().GetIndividualDishRemarkList(dishId);
            this.rdcIdArray = rdcIdArray;
            this.rdcIdArrayPrice = rdcIdArrayPrice;
            SetTitle(dishName + " 一 设置备注");
            btnGroupPage.BackColor = Color.Transparent;
            btnGroupPage.Text = "";
            btnGroupPage.MouseDownImage = ImageResources.Group_PageRight;
            btnGroupPage.MouseUpImage = ImageResources.Group_PageRight;
            // When both strings are empty nothing is preselected, so dishRemarkList stays empty.
            if (!string.IsNullOrEmpty(rdcIdArray) || !string.IsNullOrEmpty(rdcIdArrayPrice))
            {
                // Shared remarks are added without a duplicate check. Priced ones match on dishId,
                // others on cdrId.
                foreach (CmDishRemark item in BasicClass.Instance().cmDishRemarkList)//首先加载公用备注
                {
                    if (item.isPrice == "1")
                    {
                        if (CharClass.ContainsId(rdcIdArrayPrice, item.dishId))
                        {
                            dishRemarkList.Add(item);
                        }
                    }
                    else
                    {
                        if (CharClass.ContainsId(rdcIdArray, item.cdrId))
                        {
                            dishRemarkList.Add(item);
                        }
                    }
                }
                // Dish-only remarks are added second and skip any cdrId already added from the
                // shared list, so a remark present in both appears once.
                foreach (CmDishRemark item in individualDishRemarkList)
                {
                    if (item.isPrice == "1")
                    {
                        if (CharClass.ContainsId(rdcIdArrayPrice, item.dishId))
                        {
                            if (!justContainsDishRemark(item.cdrId))
                            {
                                dishRemarkList.Add(item);
                            }
                        }
                    }
                    else
                    {
                        if (CharClass.ContainsId(rdcIdArray, item.cdrId))
                        {
                            if (!justContainsDishRemark(item.cdrId))
                            {
                                dishRemarkList.Add(item);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan of dishRemarkList by cdrId, returning true on the first match.
        /// </summary>
        bool justContainsDishRemark(string cdrId)
        {
            bool re = false;
            foreach (var item in dishRemarkList)
            {
                if (item.cdrId == cdrId)
                {
                    re = true;
                    break;
                }
            }
            return re;
        }
        /// <summary>
        /// Reads the global class list and computes pages by ceiling division: 14 classes give 14/6
        /// = 2, plus 1 for the remainder of 2, so 3 pages. Always restarts at page 1, and the page
        /// arrow is shown only when there is more than one page.
        /// </summary>
        void GetDishRemarkClassSumRecord()
        {
            cmDishRemarkClassList = BasicClass.Instance().cmDishRemarkClassList;
            sumRecord = cmDishRemarkClassList.Count;
            sumPage = sumRecord / 6;
            if (sumRecord % 6 > 0)
            {
                sumPage++;
            }
            currentPage = 1;
            btnGroupPage.Visible = sumPage > 1;
            DisplayDishGroup();
        }
        /// <summary>
        /// Number of remark classes, set by GetDishRemarkClassSumRecord before DisplayDishGroup
        /// uses it.
        /// </summary>
        int sumRecord = 0;
        /// <summary>
        /// 分页显示菜系信息
        /// </summary>
        void DisplayDishGroup()
        {
            try
            {
                // The arrow points forward on every page but the last. On the last of several
                // pages it points back, and btnGroupPage_Click then jumps to page 1.
                if (currentPage == 1 || currentPage < sumPage)
                {
                    btnGroupPage.Tag = "+";
                    btnGroupPage.MouseDownImage = ImageResources.Group_PageRight;
                    btnGroupPage.MouseUpImage = ImageResources.Group_PageRight;
                }
                else
                {
                    btnGroupPage.Tag = "-";
                    btnGroupPage.MouseDownImage = ImageResources.Group_PageLeft;
                    btnGroupPage.MouseUpImage = ImageResources.Group_PageLeft;
                }
                pnlGroup.SuspendLayout();
                pnlGroup.Controls.Clear();
                int j = 1;
                // Six tab slots are always created, 119 pixels apart. With a 118-pixel width this
                // leaves a 1-pixel gap between tabs. Slot i shows class index
                // (currentPage-1)*6+i-1, so page 3, slot 2 is index 13.
                for (int i = 1; i <= 6; i++)
                {
                    MyButton btnDishGroup = new MyButton();
                    btnDishGroup.Parent = pnlGroup;
                    btnDishGroup.Top = 0;
                    btnDishGroup.Left = ((120 - 1) * (j - 1));
                    btnDishGroup.BackColor = Color.FromArgb(245, 245, 245);
                    btnDishGroup.FlatAppearance.BorderSize = 0;
                    btnDishGroup.FlatAppearance.MouseDownBackColor = Color.FromArgb(245, 245, 245);
                    btnDishGroup.FlatAppearance.MouseOverBackColor = Color.FromArgb(245, 245, 245);
                    btnDishGroup.Size = new Size(118, 50);
                    btnDishGroup.BringToFront();
                    // Slots past the last class stay as blank buttons with no click handler. With
                    // 14 classes, page 3 fills slots 1 and 2 and leaves slots 3 to 6 blank.
                    if ((((currentPage - 1) * 6) + i) > sumRecord)
                    {
                        j++;
                        continue;
                    }
                    btnDishGroup.Click += new EventHandler(btnDishGroup_Click);
                    btnDishGroup.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
                    btnDishGroup.Font = new System.Drawing.Font("微软雅黑", 15.0F, FontStyle.Regular, GraphicsUnit.Pixel);
                    btnDishGroup.Text = cmDishRemarkClassList[(((currentPage - 1) * 6) + i) - 1].className;
                    btnDishGroup.Tag = cmDishRemarkClassList[(((currentPage - 1) * 6) + i) - 1].cdrcId;
                    btnDishGroup.Name = i.ToString();
                    // Adds a 2-pixel green strip at the top-left of each filled tab.
                    Label line = new Label();
                    line.Name = "line" + i.ToString();
                    line.BackColor = Color.FromArgb(46, 204, 94);
                    line.AutoSize = false;
                    line.Size = new Size(btnDishGroup.Width, 2);
                    line.Location = new System.Drawing.Point((120 - 1) * (j - 1), 0);
                    line.SendToBack();
                    pnlGroup.Controls.Add(line);
                    // Clicking the first tab of each drawn page selects it and shows its remarks,
                    // so every page change also changes the class shown.
                    if (i == 1)
                        btnDishGroup_Click(btnDishGroup, null);
                    j++;
                }
                pnlGroup.ResumeLayout();
            }
            catch { }
        }
        #region 切换分类
        /// <summary>
        /// 选择菜系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDishGroup_Click(object sender, EventArgs e)
        {
            // The selected tab turns white and goes to the back, while the previously selected one
            // gets its grey (245) back and comes to the front.
            MyButton tempBtn = sender as MyButton;
            if (selDishGroupBtn == null)
            {
                tempBtn.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                tempBtn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                tempBtn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                tempBtn.SendToBack();
                selDishGroupBtn = tempBtn;
            }
            else
            {
                // Tags are compared as objects, that is, by reference. Clicking the
                // already-selected tab skips the colour swap but still redraws its remarks.
                if (tempBtn.Tag != selDishGroupBtn.Tag)
                {
                    selDishGroupBtn.BackColor = Color.FromArgb(245, 245, 245);
                    selDishGroupBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(245, 245, 245);
                    selDishGroupBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(245, 245, 245);
                    selDishGroupBtn.BringToFront();
                    tempBtn.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    tempBtn.FlatAppearance.MouseDownBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    tempBtn.FlatAppearance.MouseOverBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    tempBtn.SendToBack();
                    selDishGroupBtn = tempBtn;
                }
            }
            // Tag holds the class's cdrcId, set in DisplayDishGroup.
            string cdrcId = Convert.ToString(tempBtn.Tag);
            DisplayRemark(cdrcId);
        }

        /// <summary>
        /// 菜系展示切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGroupPage_Click(object sender, EventArgs e)
        {
            // Tag "+" means the button pages forward. On the last page it turns into a back
            // button that returns to page 1.
            if (Convert.ToString(btnGroupPage.Tag) == "+")
            {
                // Guard for the single-page case, where the tag is also "+".
                if ((currentPage + 1) > sumPage)
                {
                    return;
                }
                currentPage++;
                DisplayDishGroup();

            }
            else
            {
                if ((currentPage - 1) < 1)
                {
                    return;
                }
                // Going back always returns to the first page, not one page back.
                currentPage = 1;
                DisplayDishGroup();
            }
        }
        #endregion
        void DisplayRemark(string cdrcId)
        {
            int i = 0;
            // Each remark button is given a 100-pixel slot per row. At the designer width of 705,
            // that gives 7 buttons per row.
            int countPerRow = flpindIvidualDishRemark.Width / 100;//计算每行多少个
            int cPage = 0;
            #region 单品独立备注
            // Collects the cdrIds of dish-only remarks shown for this class, so the shared loop
            // can skip them.
            ArrayList remarkIdArrayList = new ArrayList();
            if (individualDishRemarkList.Count > 0)
            {
                flpindIvidualDishRemark.SuspendLayout();
                // The panel is emptied only when the dish has its own remarks. Otherwise it is
                // hidden further down.
                flpindIvidualDishRemark.Controls.Clear();
                flpindIvidualDishRemark.AutoScroll = false;
                foreach (CmDishRemark item in individualDishRemarkList)
                {
                    if (item.cdrcId != cdrcId)
                    {
                        continue;
                    }
                    i++;
                    MoreRemarkButton btnRemark = new MoreRemarkButton();
                    btnRemark.Name = "btnIndividualRemark" + i.ToString();
                    decimal price = 0;
                    // Only priced remarks show a price; all others pass 0.
                    if ((item.isPrice ?? "") == "1")
                    {
                        price = item.price;
                        btnRemark.isPrice = true;
                    }
                    btnRemark.SetRemarkInfo(item.name, price);
                    btnRemark.cmDishRemark = item;
                    btnRemark.MouseDown += new MouseEventHandler(btnRemark_MouseDown);
                    btnRemark.Margin = new System.Windows.Forms.Padding(0, 0, 10, 5);
                    // The preselected look comes from the id strings as they stand now, so picks
                    // made under another tab still show when returning to it.
                    if (item.isPrice == "1")
                    {
                        if (CharClass.ContainsId(rdcIdArrayPrice, item.dishId))
                        {
                            
                            btnRemark.SetSelectedStatus();
                        }
                    }
                    else
                    {
                        if (CharClass.ContainsId(rdcIdArray, item.cdrId))
                        {
                            
                            btnRemark.SetSelectedStatus();
                        }
                    }
                    remarkIdArrayList.Add(item.cdrId);
                    flpindIvidualDishRemark.Controls.Add(btnRemark);
                }
                flpindIvidualDishRemark.ResumeLayout();
            }
            // Positions are reset to their designer values before the offset is added, so repeated
            // calls don't accumulate shifts.
            if (i > 0)
            {
                flpindIvidualDishRemark.Visible = true;
                lbInfo1.Visible = true;
                lbInfo2.Location = new Point(8, 220);
                flpMain.Location = new Point(5, 250);
                cPage = i / countPerRow;
                if (i % countPerRow > 0)
                    cPage++;
                // hh is the height beyond one 62-pixel row, counting 5-pixel spacing between rows.
                // For 10 remarks at 7 per row: 2 rows, hh = 124+5-62 = 67, panel height 129, and
                // the shared section moves down by 67.
                int hh = cPage * (62) + (cPage - 1) * (5)-62;
                flpindIvidualDishRemark.Height = (62 + hh);
                // Leaves 130 pixels plus a 10-pixel margin above the confirm button for the shared
                // section. Beyond that the panel scrolls, and hh shrinks to the clamped extra
                // height.
                if ((flpindIvidualDishRemark.Location.Y + flpindIvidualDishRemark.Height) > (BtnYes.Location.Y - 10 - 130))
                {
                    flpindIvidualDishRemark.AutoScroll = true;
                    flpindIvidualDishRemark.Height = BtnYes.Location.Y - 10 - 130 - flpindIvidualDishRemark.Location.Y;
                    hh = flpindIvidualDishRemark.Height - (62);
                }
                lbInfo2.Location = new Point(8, lbInfo2.Location.Y + hh);
                flpMain.Location = new Point(5, flpMain.Location.Y + hh);
                // Restarts the counter so the next loop counts only shared remarks.
                i = 0;
            }
            else
            {
                // With no dish-only remarks for this class, the shared section moves up into their
                // place.
                flpindIvidualDishRemark.Visible = false;
                lbInfo1.Visible = false;
                lbInfo2.Location = new Point(8, lbInfo1.Location.Y);
                flpMain.Location = new Point(5, flpindIvidualDishRemark.Location.Y);
            }
            #endregion
            flpMain.SuspendLayout();
            flpMain.Controls.Clear();
            flpMain.AutoScroll = false;
            lbInfo2.Visible = true;
            foreach (CmDishRemark item in BasicClass.Instance().cmDishRemarkList)
            {
                if (item.cdrcId != cdrcId)
                {
                    continue;
                }
                // Skips remarks already shown in the dish-only panel.
                if (remarkIdArrayList.Contains(item.cdrId))
                {
                    continue;
                }
                i++;
                MoreRemarkButton btnRemark = new MoreRemarkButton();
                btnRemark.Name = "btnRemark" + i.ToString();
                decimal price = 0;
                if ((item.isPrice ?? "") == "1")
                {
                    price = item.price;
                    btnRemark.isPrice = true;
                }
                btnRemark.SetRemarkInfo(item.name, price);
                btnRemark.cmDishRemark = item;
                btnRemark.MouseDown += new MouseEventHandler(btnRemark_MouseDown);
                btnRemark.Margin = new System.Windows.Forms.Padding(0, 0, 10, 5);
                if (item.isPrice == "1")
                {
                    if (CharClass.ContainsId(rdcIdArrayPrice, item.dishId))
                    {
                        btnRemark.SetSelectedStatus();
                    }
                }
                else
                {
                    if (CharClass.ContainsId(rdcIdArray, item.cdrId))
                    {
                        btnRemark.SetSelectedStatus();
                    }
                }
                flpMain.Controls.Add(btnRemark);
            }
            flpMain.ResumeLayout();
            flpMain.Update();
            // When there are no shared remarks, their label is hidden. The dish-only panel can
            // then grow up to 10 pixels above the confirm button, no longer reserving 130.
            if (i == 0)
            {
                lbInfo2.Visible = false;
                flpindIvidualDishRemark.Height = cPage * (62) + (cPage - 1) * (5);
                flpindIvidualDishRemark.AutoScroll = false;
                if ((flpindIvidualDishRemark.Location.Y + flpindIvidualDishRemark.Height) > (BtnYes.Location.Y - 10))
                {
                    flpindIvidualDishRemark.AutoScroll = true;
                    flpindIvidualDishRemark.Height = BtnYes.Location.Y - 10 - flpindIvidualDishRemark.Location.Y;
                }
            }
            else
            {
                // Uses the same row calculation as above. The shared panel scrolls when it would
                // reach within 10 pixels of the confirm button.
                cPage = i / countPerRow;
                if (i % countPerRow > 0)
                    cPage++;
                flpMain.Height = cPage * (62) + (cPage - 1) * (5);
                if ((flpMain.Location.Y + flpMain.Height) > (BtnYes.Location.Y - 10))
                {
                    flpMain.AutoScroll = true;
                    flpMain.Height = BtnYes.Location.Y - 10 - flpMain.Location.Y;
                }
            }
            // Processes pending window messages so the rebuilt panels paint before returning.
            Application.DoEvents();
        }
        /// <summary>
        /// Toggles the remark by whether its cdrId is in dishRemarkList, not by the id strings. The
        /// id string matching the isPrice flag is updated in the same direction.
        /// </summary>
        void btnRemark_MouseDown(object sender, MouseEventArgs e)
        {
            MoreRemarkButton btnRemark = sender as MoreRemarkButton;
            if (justContainsDishRemark(btnRemark.cmDishRemark.cdrId))
            {
                if ((btnRemark.cmDishRemark.isPrice ?? "") == "1")
                {
                    if (CharClass.ContainsId(rdcIdArrayPrice, btnRemark.cmDishRemark.dishId))
                    {
                        rdcIdArrayPrice = CharClass.RemoveId(rdcIdArrayPrice, btnRemark.cmDishRemark.dishId);
                    }
                }
                else
                {
                    if (CharClass.ContainsId(rdcIdArray, btnRemark.cmDishRemark.cdrId))
                    {
                        rdcIdArray = CharClass.RemoveId(rdcIdArray, btnRemark.cmDishRemark.cdrId);
                    }
                }
                // The break ends the loop right after Remove, because continuing to enumerate a
                // modified List throws.
                foreach (CmDishRemark item in dishRemarkList)
                {
                    if (item.cdrId == btnRemark.cmDishRemark.cdrId)
                    {
                        dishRemarkList.Remove(item);
                        break;
                    }
                }
            }
            else
            {
                if ((btnRemark.cmDishRemark.isPrice ?? "") == "1")
                {
                    if (!CharClass.ContainsId(rdcIdArrayPrice, btnRemark.cmDishRemark.dishId))
                    {
                        // Ids are appended with a trailing comma, and a priced remark contributes
                        // its dishId.
                        rdcIdArrayPrice = rdcIdArrayPrice + btnRemark.cmDishRemark.dishId + ",";
                    }
                }
                else
                {
                    if (!CharClass.ContainsId(rdcIdArray, btnRemark.cmDishRemark.cdrId))
                    {
                        rdcIdArray = rdcIdArray + btnRemark.cmDishRemark.cdrId + ",";
                    }
                }
                dishRemarkList.Add(btnRemark.cmDishRemark);
            }
            
        }
        /// <summary>
        /// Closes the form without setting DialogResult here.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally also closes it.
            DialogResult = DialogResult.OK;
        }

        private void FrmMoreRemark_Load(object sender, EventArgs e)
        {
            // Tabs and remarks are built on Load, after the constructor has filled the
            // preselection.
            GetDishRemarkClassSumRecord();
        }

    }
}
