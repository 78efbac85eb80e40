/*
 * A borderless WinForms dialog lets the user choose, for each slot of a set meal, either the
 * slot's default dish or one of its replacements, and then rewrites the set's bill lines to match.
 * The constructor loads the slots, snapshots the current picks and draws the first page of four
 * slots. DisplaySetDishes builds one panel of buttons per slot and marks each slot's current pick.
 * setDishButton_MouseDown writes each new pick into a hashtable keyed by slot id, and that table
 * is shared with the caller. On confirm, BtnYes compares the picks with the snapshot, adjusts the
 * parent line's prices, then rewrites, removes or inserts the child lines through GetBillDishes
 * and applies stock changes for limited dishes.
 */
namespace PelroRen
{
    using MyBLL;
    using MyCommon;
    using MyControl;
    using MyModel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// This is the set-meal slot picker. Before confirming, the caller must fill norralinBillDishesList
    /// so that the parent set line is at setIndex and its child lines follow it.
    /// </summary>
    public class FrmSetDish : Form
    {
        /// <summary>
        /// The slots of the set dish, as returned by GetTheSetDish. Paging reads it by index, and
        /// it may be null if the lookup returns nothing.
        /// </summary>
        public List<CmSetDish> listSetDish = null;
        /// <summary>
        /// The bill lines that BtnYes edits in place. It reads the parent line at setIndex, then
        /// walks, removes and inserts child lines right after it.
        /// </summary>
        public List<NorralinBillDishes> norralinBillDishesList = new List<NorralinBillDishes>();
        /// <summary>
        /// These paging fields are 1-based. setDishSumPage is recomputed in the constructor only
        /// when slots were loaded.
        /// </summary>
        private int setDishPageCurrent = 1;
        private int setDishSumPage = 1;
        /// <summary>
        /// Four slots per page matches the 152-pixel slot height and the 608-pixel panel.
        /// </summary>
        private int setDishPageSize = 4;
        private int setIndex = 0;
        /// <summary>
        /// The number of sets ordered. GetBillDishes multiplies each slot's portion count by it to
        /// get a child line's quantity.
        /// </summary>
        private decimal setUnitNum = 0;
        /// <summary>
        /// Maps a slot id (sdId) to the CmSetReplaceDish picked for it, so each slot has at most
        /// one entry.
        /// </summary>
        private Hashtable hsSelectSetDishes = new Hashtable();
        /// <summary>
        /// A copy of the picks taken at construction. BtnYes compares against it, and its Count is
        /// used as the number of child lines under the parent.
        /// </summary>
        private Hashtable hsOldSelectSetDishes = new Hashtable();
        private IContainer components = null;
        private ImageButton btnBillLeftPage;
        private ImageButton btnBillRigthPage;
        private Label lbDishName;
        private MyPanel pnlSetDish;
        public MyButton BtnCancle;
        public MyButton BtnYes;
        private Label label1;

        /// <summary>
        /// setIndex is the position of the parent set line in norralinBillDishesList, and locationX
        /// and locationY place the form on screen.
        /// </summary>
        public FrmSetDish(int locationX, int locationY, Hashtable hsSelectSetDishes, string dishId, string dishName, int setIndex, decimal setUnitNum)
        {
            this.InitializeComponent();
            // Setting Location here takes effect because InitializeComponent sets StartPosition to
            // Manual.
            base.Location = new Point(locationX, locationY);
            // The width follows the main dish form, 310 pixels narrower.
            base.Size = new Size(BasicClass.Instance().myFrmDish.Width - 310, BasicClass.Instance().myFrmDish.Height);
            // The dish name plus a fixed suffix replaces the placeholder title set in
            // InitializeComponent.
            this.lbDishName.Text = dishName + "-备餐详情";
            this.setUnitNum = setUnitNum;
            this.hsSelectSetDishes = hsSelectSetDishes;
            this.setIndex = setIndex;
            // The table is kept by reference, so the caller's table sees every pick made here. The
            // deep clone is the baseline that BtnYes compares against.
            this.hsOldSelectSetDishes = (Hashtable)CloneObject.Clone(hsSelectSetDishes);

            this.btnBillRigthPage.BackColor = Color.Transparent;
            this.btnBillRigthPage.Text = "";
            this.btnBillRigthPage.MouseDownImage = MyResources.ImageResources.Bill_PageRight;
            this.btnBillRigthPage.MouseUpImage = MyResources.ImageResources.Bill_PageRight;

            this.btnBillLeftPage.BackColor = Color.Transparent;
            this.btnBillLeftPage.Text = "";
            this.btnBillLeftPage.MouseDownImage = MyResources.ImageResources.Bill_PageLeft;
            this.btnBillLeftPage.MouseUpImage = MyResources.ImageResources.Bill_PageLeft;
            // If the lookup returns null, no slots are drawn and setDishSumPage keeps its default
            // of 1.
            this.listSetDish = CmDishKey_BLL.Instance().GetTheSetDish(dishId);
            if (this.listSetDish != null)
            {
                // The page count rounds up. For example, 9 slots at 4 per page give 9/4 = 2 plus
                // 1, so 3 pages. An empty list gives 0 pages, and nothing is drawn.
                this.setDishSumPage = this.listSetDish.Count / this.setDishPageSize;
                if ((this.listSetDish.Count % this.setDishPageSize) > 0)
                {
                    this.setDishSumPage++;
                }
                this.setDishPageCurrent = 1;
                this.DisplaySetDishes();
            }
        }

        /// <summary>
        /// Draws the slots of the current page into pnlSetDish. For each slot it places the default
        /// dish button first and then up to ten replacement buttons. It selects the button whose
        /// daId equals the stored pick and clears the pick when nothing matches. Both paging
        /// handlers call it again, so every page change rebuilds that page's controls from scratch.
        /// </summary>
        private void DisplaySetDishes()
        {
            this.pnlSetDish.SuspendLayout();
            // This removes the previous page's slot panels before the new ones are added.
            this.pnlSetDish.Controls.Clear();
            int index = 0;
            for (int i = 0; i < this.setDishPageSize; i++)
            {
                // This is the global slot index. For example, page 2 with i = 1 gives (2-1)*4+1 =
                // 5.
                index = ((this.setDishPageCurrent - 1) * this.setDishPageSize) + i;
                // This ends a partial last page. For example, with 9 slots the third page shows
                // index 8, then index 9 is past the last slot and the loop stops.
                if ((this.listSetDish.Count - 1) < index)
                {
                    break;
                }
                CmSetDish setDish = this.listSetDish[index];
                string setDaId = "";
                // A slot with no stored pick keeps setDaId empty, and DisplaySetDishes then looks
                // for no particular button to select.
                if (this.hsSelectSetDishes.ContainsKey(setDish.sdId))
                {
                    CmSetReplaceDish cmSetReplace = (CmSetReplaceDish)this.hsSelectSetDishes[setDish.sdId];
                    setDaId = cmSetReplace.daId;
                }
                // This tracks whether any button in this slot was marked selected. It is checked
                // after the replacements to decide whether the stored pick survives.
                bool isHave = false;
                SetDishPanel pnlSetDishes = new SetDishPanel();
                // 0x98 is 152 pixels per slot, and 4 slots fill the 608-pixel panel.
                pnlSetDishes.Location = new Point(0, (0x98 * i));
                pnlSetDishes.Size = new Size(this.pnlSetDish.Width, 0x98);
                // The slot panel name uses the global slot index, while the default button name
                // below uses the page-local i. Button names only need to be unique within one
                // slot.
                pnlSetDishes.Name = "setDishPanel" + index.ToString();

                SetDishButton setDishBtn = new SetDishButton();
                CmDishKey cmDishKey = null;
                CmDishAssist cmDishAssist = null;
                // The default dish is looked up by its dish id and daId. When cmDishAssist is
                // returned, its daId and name take precedence over the dish key's own.
                CmDishKey_BLL.Instance().GetCmSetDishKey(setDish.setDishId, setDish.setDaId, ref cmDishKey, ref cmDishAssist);
                // If the dish can't be found, the slot shows an empty panel and its stored pick is
                // left alone, because continue skips the removal below.
                if (cmDishKey == null)
                {
                    this.pnlSetDish.Controls.Add(pnlSetDishes);
                    continue;
                }

                string daName = "";
                string daId = cmDishKey.daId;
                if (cmDishAssist != null)
                {
                    daName = string.Format("({0})", cmDishAssist.daName);
                    daId = cmDishAssist.daId;
                }

                setDishBtn.SdId = setDish.sdId;
                setDishBtn.SetDaId = daId;
                setDishBtn.SetDishId = cmDishKey.dishId;
                setDishBtn.Name = "setDishBtn" + i.ToString();
                setDishBtn.PriceChange = 0;
                setDishBtn.PortionNum = setDish.portionNum;
                setDishBtn.SetDishesName(daName + cmDishKey.dishName);

                // The default button is preselected when its daId equals the slot's stored pick.
                if (setDaId == daId)
                {
                    setDishBtn.IsSelected = true;
                    isHave = true;
                }
                else
                {
                    setDishBtn.IsSelected = false;
                }

                // Stock counts are used only when the setting is "1". Otherwise they are shown as
                // 0.
                if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                {
                    setDishBtn.estimateAmount = cmDishKey.estimateAmount;
                }
                else
                {
                    setDishBtn.estimateAmount = 0;
                }
                setDishBtn.isEstimate = cmDishKey.isEstimate;
                setDishBtn.Dock = DockStyle.Fill;
                // The default and replacement buttons share this handler. It tells them apart by
                // their parent control's name.
                setDishBtn.MouseDown += new MouseEventHandler(this.setDishButton_MouseDown);

                //加被选中的菜
                pnlSetDishes.pnlDefaultSetDish.Controls.Add(setDishBtn);

                //加替换菜
                List<CmSetReplaceDish> listSetReplaceDish = CmDishKey_BLL.Instance().GetTheSetReplaceDish(setDish.sdId);
                // Row 0 column 0 of the slot's table is never given to a replacement button,
                // because column indexes for row 0 start at 1.
                if (listSetReplaceDish.Count > 0)
                {
                    int rowIndex = 0;
                    // At most 10 replacements are shown. j 1 to 5 go to row 0, columns 1 to 5. At
                    // j 6 the row becomes 1, so j 6 to 10 go to columns 0 to 4.
                    for (int j = 1; j < 11; j++)
                    {
                        if (j > listSetReplaceDish.Count)
                        {
                            break;
                        }

                        if (j % 6 == 0)
                        {
                            rowIndex++;
                        }

                        // listSetReplaceDish is 0-based while j starts at 1, hence j - 1.
                        CmSetReplaceDish setReplaceDish = listSetReplaceDish[j - 1];
                        SetDishButton setReplaceBtn = new SetDishButton();
                        setReplaceBtn.Name = "setReplaceBtn" + j.ToString();
                        // The second row gets a 10-pixel bottom margin instead of 6. Buttons with
                        // j of 5 or 10 get no right margin.
                        int tempBottom = 6;
                        if (rowIndex == 1)
                        {
                            tempBottom = 10;
                        }
                        int tempRight = 6;
                        if (j % 5 == 0)
                        {
                            tempRight = 0;
                        }
                        setReplaceBtn.Margin = new Padding(0, 0, tempRight, tempBottom);
                        setReplaceBtn.Dock = DockStyle.Fill;

                        CmDishKey cmDishKey1 = null;
                        CmDishAssist cmDishAssist1 = null;
                        CmDishKey_BLL.Instance().GetCmSetDishKey(setReplaceDish.dishId, setReplaceDish.daId, ref cmDishKey1, ref cmDishAssist1);

                        string daName1 = "";
                        // A replacement whose dish can't be found still gets a blank button in its
                        // cell, so later buttons keep their grid positions. That button gets no
                        // MouseDown handler, so it can never be picked.
                        if (cmDishKey1 == null)
                        {
                            pnlSetDishes.tlpSetDish.Controls.Add(setReplaceBtn, j - (rowIndex * 6), rowIndex);
                            continue;
                        }

                        string daId1 = cmDishKey1.daId;
                        if (cmDishAssist1 != null)
                        {
                            daName1 = string.Format("({0})", cmDishAssist1.daName);
                            daId1 = cmDishAssist1.daId;
                        }

                        // Replacement buttons carry their own priceChange and portionNum. The
                        // default button carries 0 and the slot's portionNum.
                        setReplaceBtn.SdId = setDish.sdId;
                        setReplaceBtn.SetDaId = daId1;
                        setReplaceBtn.SetDishId = cmDishKey1.dishId;
                        setReplaceBtn.Name = "setReplaceBtn" + j.ToString();
                        setReplaceBtn.PriceChange = setReplaceDish.priceChange;
                        setReplaceBtn.PortionNum = setReplaceDish.portionNum;
                        setReplaceBtn.SetDishesName(daName1 + cmDishKey1.dishName);

                        // The !isHave test keeps a single selection per slot when the default and
                        // a replacement share a daId.
                        if (setDaId == daId1 && !isHave)
                        {
                            setReplaceBtn.IsSelected = true;
                            isHave = true;
                        }
                        else
                        {
                            setReplaceBtn.IsSelected = false;
                        }

                        if ((BasicClass.Instance().estimateAmountSetting.setInformation ?? "") == "1")
                        {
                            setReplaceBtn.estimateAmount = cmDishKey1.estimateAmount;
                        }
                        else
                        {
                            setReplaceBtn.estimateAmount = 0;
                        }

                        setReplaceBtn.isEstimate = cmDishKey1.isEstimate;
                        setReplaceBtn.MouseDown += new MouseEventHandler(this.setDishButton_MouseDown);
                        pnlSetDishes.tlpSetDish.Controls.Add(setReplaceBtn, j - (rowIndex * 6), rowIndex);
                    }
                }

                // If no button matches the stored pick, that slot's pick is dropped. Only slots on
                // the current page are checked, and a dropped pick makes the count differ from the
                // snapshot, which BtnYes treats as a change.
                if (!isHave)
                {
                    this.hsSelectSetDishes.Remove(setDish.sdId);
                }

                this.pnlSetDish.Controls.Add(pnlSetDishes);
            }

            // The panel's layout resumes only after all slot panels are added, so it is laid out
            // once for the whole page.
            this.pnlSetDish.ResumeLayout();
            this.pnlSetDish.Update();
        }

        /// <summary>
        /// 按下备餐菜
        /// </summary>
        private void setDishButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast assumes the sender is a SetDishButton, which holds because the handler is
            // attached only to SetDishButton instances.
            SetDishButton btn = (SetDishButton)sender;
            // With the stock setting off, estimateAmount is 0 (see DisplaySetDishes), so every
            // limited item refuses selection here. An already-selected button is ignored.
            if ((btn.isEstimate && btn.estimateAmount <= 0) || btn.IsSelected) return;

            // If a button's parent has neither expected name, tlpPanel stays null and the click is
            // ignored.
            TableLayoutPanel tlpPanel = null;
            // The default button sits inside pnlDefaultSetDish, which sits in the slot's table, so
            // its grandparent is the table. Replacement buttons sit in the table directly.
            if (btn.Parent.Name == "pnlDefaultSetDish")
            {
                tlpPanel = (TableLayoutPanel)btn.Parent.Parent;
            }
            else if (btn.Parent.Name == "tlpSetDish")
            {
                tlpPanel = (TableLayoutPanel)btn.Parent;
            }

            if (tlpPanel == null)
            {
                return;
            }

            // This walks every control in the clicked slot's table. It selects the clicked button,
            // clears any other selected button, and writes the clicked button's values into the
            // pick table under its slot id.
            foreach (Control item in tlpPanel.Controls)
            {
                SetDishButton setDishBtn = null;
                // A SetDishButton child is a replacement. A panel named pnlDefaultSetDish holding
                // exactly one control is unwrapped to reach the default button inside it.
                if (item is SetDishButton)
                {
                    setDishBtn = (SetDishButton)item;
                }
                else if (item is Panel && item.Name == "pnlDefaultSetDish" && item.Controls.Count == 1)
                {
                    setDishBtn = (SetDishButton)item.Controls[0];
                }

                if (setDishBtn == null)
                {
                    continue;
                }

                // Buttons are matched by Name, which is unique within one slot: "setDishBtn{i}"
                // for the default, "setReplaceBtn{j}" for replacements.
                if (btn.Name == setDishBtn.Name)
                {
                    setDishBtn.IsSelected = true;
                    setDishBtn.isEstimate = setDishBtn.isEstimate;
                    CmSetReplaceDish setReplaceDish = new CmSetReplaceDish();
                    setReplaceDish.dishId = btn.SetDishId;
                    setReplaceDish.daId = btn.SetDaId;
                    setReplaceDish.priceChange = btn.PriceChange;
                    setReplaceDish.portionNum = btn.PortionNum;
                    // Each slot keeps one entry, so a new pick overwrites the old one. Only the
                    // dish id, daId, price change and portion count are stored.
                    if (this.hsSelectSetDishes.ContainsKey(btn.SdId))
                    {
                        this.hsSelectSetDishes[btn.SdId] = setReplaceDish;
                    }
                    else
                    {
                        this.hsSelectSetDishes.Add(btn.SdId, setReplaceDish);
                    }
                }
                else if (setDishBtn.IsSelected)
                {
                    setDishBtn.IsSelected = false;
                    setDishBtn.isEstimate = setDishBtn.isEstimate;
                }
            }
        }

        /// <summary>
        /// Cancel only closes the form. Picks already written into the shared table by clicks stay
        /// there, and the bill lines are not touched.
        /// </summary>
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 更改做法按钮
        /// </summary>
        private void BtnYes_Click(object sender, EventArgs e)
        {
            // Confirms the picks. If nothing changed, it closes without touching the bill.
            // Otherwise it reprices the parent line, reconciles the child lines with the picks,
            // applies stock changes and returns OK. It must run with norralinBillDishesList
            // already holding the parent at setIndex followed by its children.
            bool isChange = false;

            #region 记录比较更改前后选中菜元素
            // A change means a different number of slots, or a slot whose daId differs.
            // priceChange alone is not compared.
            if (hsOldSelectSetDishes.Count == hsSelectSetDishes.Count)
            {
                foreach (DictionaryEntry de in this.hsOldSelectSetDishes)
                {
                    //删除原有的相应做法
                    if (!hsSelectSetDishes.ContainsKey(de.Key))
                    {
                        isChange = true;
                        break;
                    }

                    //变量改变
                    CmSetReplaceDish setReplaceDish1 = (CmSetReplaceDish)de.Value;
                    CmSetReplaceDish setReplaceDish2 = (CmSetReplaceDish)hsSelectSetDishes[de.Key];
                    if (setReplaceDish1.daId != setReplaceDish2.daId)
                    {
                        isChange = true;
                        break;
                    }
                }
            }
            else
            {
                isChange = true;
            }
            #endregion

            //若选中的菜品无变化直接退出,不重新计算小计
            if (!isChange)
            {
                // Nothing in the bill lines or stock is touched, and DialogResult is not set to
                // OK.
                this.Close();
                return;
            }

            //重新计算小计
            decimal setDishChangeMoney = 0;
            // The new surcharge is the sum of priceChange over every picked slot. For example,
            // picks with 0, 3 and 5 give 8.
            foreach (DictionaryEntry de in this.hsSelectSetDishes)
                setDishChangeMoney += ((CmSetReplaceDish)de.Value).priceChange;
            // The old surcharge is swapped for the new one. For example, a unit price of 38 with
            // an old surcharge of 5 and a new one of 8 becomes 41. Totals are then unitPrice ×
            // unitNum rounded to 2 places.
            if (this.norralinBillDishesList[this.setIndex].setDishChangeMoney != setDishChangeMoney)
            {
                this.norralinBillDishesList[this.setIndex].currentUnitPrice = this.norralinBillDishesList[this.setIndex].currentUnitPrice - this.norralinBillDishesList[this.setIndex].setDishChangeMoney + setDishChangeMoney;
                this.norralinBillDishesList[this.setIndex].baseUnitPrice = this.norralinBillDishesList[this.setIndex].baseUnitPrice - this.norralinBillDishesList[this.setIndex].setDishChangeMoney + setDishChangeMoney;
                this.norralinBillDishesList[this.setIndex].setDishChangeMoney = setDishChangeMoney;
                this.norralinBillDishesList[this.setIndex].currentTotalCost = Math.Round(this.norralinBillDishesList[this.setIndex].currentUnitPrice * this.norralinBillDishesList[this.setIndex].unitNum, 2);
                this.norralinBillDishesList[this.setIndex].baseTotalCost = Math.Round(this.norralinBillDishesList[this.setIndex].baseUnitPrice * this.norralinBillDishesList[this.setIndex].unitNum, 2);
            }
            // The count of children is reset to the number of slots picked.
            this.norralinBillDishesList[this.setIndex].childrenDishCount = this.hsSelectSetDishes.Count;

            //套餐做法替换
            int i = 0;
            // The loop below treats the snapshot's count as the number of child lines that follow
            // the parent.
            int setCount = this.hsOldSelectSetDishes.Count;
            // The parent's bdId becomes parentBdId on any child line created below.
            string parentBdId = norralinBillDishesList[this.setIndex].bdId;
            int addIndex = 0;
            Hashtable htEstimateParentDish = new Hashtable();
            // The Tag of the dish group button selected on the dish screen, made a string with +
            // "", is compared with the groups that each stock change returns.
            string dishGroupId = "";
            if (BasicClass.Instance().myFrmDish.selDishGroupBtn != null)
            {
                dishGroupId = BasicClass.Instance().myFrmDish.selDishGroupBtn.Tag + "";
            }
            // This is set when any stock change affects the dish group on screen, and it triggers
            // a refresh of the dish screen at the end.
            bool isChangeEstimate = false;
            //更改份数
            for (i = 1; i <= setCount; i++)
            {
                // Children are read by offset from the parent, so the first child is at setIndex +
                // 1.
                NorralinBillDishes norralinBillDish = this.norralinBillDishesList[this.setIndex + i];
                CmSetReplaceDish cmSetDish = null;

                if (this.hsSelectSetDishes.ContainsKey(norralinBillDish.sdId))
                {
                    cmSetDish = (CmSetReplaceDish)this.hsSelectSetDishes[norralinBillDish.sdId];
                    // A line is rewritten only when the picked daId differs from the line's daId.
                    // A line with the same daId is kept as it is.
                    if (cmSetDish.daId != norralinBillDish.daId)
                    {
                        // The stock change for the old dish must happen before GetBillDishes
                        // overwrites dishId and unitNum, because the call uses the old values.
                        if (norralinBillDish.isEstimate)
                        {
                            ArrayList dishGroupIdList = new ArrayList();
                            // The old item's quantity is passed negated, rounded to a whole number
                            // by "F0". If the returned groups include the dish group now shown on
                            // the dish screen, that screen is refreshed at the end.
                            CmDishKey_BLL.Instance().ChangeDishEstimateAmount(int.Parse(norralinBillDish.unitNum.ToString("F0")) * (-1), norralinBillDish.dishId, ref dishGroupIdList);
                            if (dishGroupIdList.Contains(dishGroupId) && !string.IsNullOrEmpty(dishGroupId))
                            {
                                isChangeEstimate = true;
                            }
                        }
                        // 先暂存做法相关信息
                        int tempEstimateAmount = 0;
                        // An existing line already has a bdId, so GetBillDishes keeps its identity
                        // and header fields and only rewrites the dish-specific fields.
                        GetBillDishes(norralinBillDish.sdId, parentBdId, cmSetDish, ref norralinBillDish, ref tempEstimateAmount);
                        // 若替换做法是估清菜,统计估清菜应购买的份数
                        if (norralinBillDish.isEstimate)
                        {
                            if (htEstimateParentDish.ContainsKey(norralinBillDish.dishId))
                            {
                                string tempBdId = htEstimateParentDish[norralinBillDish.dishId]+"";
                                // Each record holds four fields separated by char code 3: the flag
                                // "TRUE", the dish name, the total quantity, and the stock count.
                                // When two slots pick the same limited dish, their quantities are
                                // added together and the stock count from the first entry is kept.
                                // For example, 2 + 1 gives 3.
                                string[] arrayTemp = tempBdId.Split(Convert.ToChar(3));
                                int tempNum = int.Parse(norralinBillDish.unitNum.ToString("F0")) + int.Parse(arrayTemp[2] ?? "");
                                htEstimateParentDish[norralinBillDish.dishId] = (norralinBillDish.isEstimate.ToString().ToUpper() + Convert.ToChar(3) + arrayTemp[1].ToString() + Convert.ToChar(3) + tempNum.ToString("F0") + Convert.ToChar(3) + arrayTemp[3].ToString());
                            }
                            else
                            {
                                htEstimateParentDish.Add(norralinBillDish.dishId, (norralinBillDish.isEstimate.ToString().ToUpper() + Convert.ToChar(3) + norralinBillDish.dishOriName + Convert.ToChar(3) + norralinBillDish.unitNum.ToString("F0") + Convert.ToChar(3) + tempEstimateAmount));
                            }
                        }

                    }

                    // Slots whose line is kept or reused are removed from the pick table. Whatever
                    // is left after this loop is a slot with no line yet, and the loop below adds
                    // lines only for those.
                    this.hsSelectSetDishes.Remove(norralinBillDish.sdId);
                    // addIndex counts the kept children, so new lines can be inserted right after
                    // them.
                    addIndex++;
                    continue;
                }

                // A slot no longer in the picks loses its line. If the line is a limited dish, its
                // negated quantity is first passed to ChangeDishEstimateAmount, just as on
                // replacement.
                if (norralinBillDish.isEstimate)
                {
                    ArrayList dishGroupIdList = new ArrayList();
                    CmDishKey_BLL.Instance().ChangeDishEstimateAmount(int.Parse(norralinBillDish.unitNum.ToString("F0")) * (-1), norralinBillDish.dishId, ref dishGroupIdList);
                    if (dishGroupIdList.Contains(dishGroupId) && !string.IsNullOrEmpty(dishGroupId))
                    {
                        isChangeEstimate = true;
                    }
                }

                //其余的移除
                this.norralinBillDishesList.Remove(norralinBillDish);
                // Removal shifts the next child into the same index, so i is stepped back and
                // setCount reduced. For example, with children at 11, 12 and 13 and the line at 12
                // removed when i is 2, the old 13 moves to 12, i returns to 2 on the next pass,
                // and the loop ends after it because setCount is now 2.
                i--;
                setCount--;
            }

            //新增加
            foreach (DictionaryEntry de in this.hsSelectSetDishes)
            {
                // A new line starts with no bdId, so GetBillDishes fills its id, parent link, slot
                // id and header fields.
                NorralinBillDishes norralinBillDish = new NorralinBillDishes();
                CmSetReplaceDish setReplaceDish = (CmSetReplaceDish)de.Value;
                int estimateAmount = 0;
                // New lines follow the Hashtable's enumeration order, which is not the order of
                // the slots.
                GetBillDishes(de.Key.ToString(), parentBdId, setReplaceDish, ref norralinBillDish, ref estimateAmount);
                if (norralinBillDish.isEstimate)
                {
                    if (htEstimateParentDish.ContainsKey(norralinBillDish.dishId))
                    {
                        string tempBdId = htEstimateParentDish[norralinBillDish.dishId] + "";
                        string[] arrayTemp = tempBdId.Split(Convert.ToChar(3));
                        int tempNum = int.Parse(norralinBillDish.unitNum.ToString("F0")) + int.Parse(arrayTemp[2] ?? "");
                        htEstimateParentDish[norralinBillDish.dishId] = (norralinBillDish.isEstimate.ToString().ToUpper() + Convert.ToChar(3) + arrayTemp[1].ToString() + Convert.ToChar(3) + tempNum.ToString("F0") + Convert.ToChar(3) + arrayTemp[3].ToString());
                    }
                    else
                    {
                        htEstimateParentDish.Add(norralinBillDish.dishId, (norralinBillDish.isEstimate.ToString().ToUpper() + Convert.ToChar(3) + norralinBillDish.dishOriName + Convert.ToChar(3) + norralinBillDish.unitNum.ToString("F0") + Convert.ToChar(3) + estimateAmount));
                    }
                }
                addIndex++;
                // addIndex counts the child lines already kept, so each new line goes after them
                // and stays inside the parent's block. For example, with setIndex 10 and 2 kept
                // children, the first new line goes to 13.
                this.norralinBillDishesList.Insert(this.setIndex + addIndex, norralinBillDish);
            }

            //估清
            foreach (DictionaryEntry item in htEstimateParentDish)
            {
                string tempBdId = item.Value.ToString();
                string[] array = tempBdId.Split(Convert.ToChar(3));
                // Only records added for limited dishes reach this point.
                // bool.ToString().ToUpper() gives "TRUE" for them.
                if ((array[0] ?? "") != "TRUE")
                {
                    continue;
                }

                // g is the summed quantity in the third field, and estimateAmountTemp is the stock
                // count in the fourth field.
                int g = int.Parse(array[2] ?? "");
                int estimateAmountTemp = int.Parse(array[3] ?? "");
                // The warning doesn't stop anything. The summed quantity is still applied to stock
                // below, and the dialog still returns OK.
                if (g > estimateAmountTemp)
                {
                    string msg = string.Format("{0}份数不足，最多只能购买{1}份！", (array[1] ?? ""), estimateAmountTemp.ToString());
                    BasicClass.Instance().MsgBox(msg);
                }

                // The dish id key is passed as the dish, and dishGroupIdList receives the groups
                // the call reports back.
                ArrayList dishGroupIdList = new ArrayList();
                CmDishKey_BLL.Instance().ChangeDishEstimateAmount(g, item.Key.ToString(), ref dishGroupIdList);
                if (dishGroupIdList.Contains(dishGroupId))
                {
                    isChangeEstimate = true;
                }
            }

            // Both dish screen calls run only when a stock change touched the dish group shown on
            // screen.
            if (isChangeEstimate)
            {
                BasicClass.Instance().myFrmDish.RefreshDishKeyList();
                BasicClass.Instance().myFrmDish.DisplayDish();
            }

            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 获取下单菜元
        /// </summary>
        private void GetBillDishes(string sdId, string parentBdId, CmSetReplaceDish setDish, ref NorralinBillDishes norralinBillDish, ref int estimateAmount)
        {
            // Only new lines get a fresh id, the parent link, the slot id and zeroed price and
            // give fields. dishSetDiv 3 is set only here.
            if (string.IsNullOrEmpty(norralinBillDish.bdId))
            {
                // This header block runs only for a line without a bdId. A line reused by BtnYes
                // keeps its id, parent link, slot id, creator and current price fields.
                norralinBillDish.bdId = Lanvetro8Config.GetGuid();
                norralinBillDish.chainId = BasicClass.Instance().basicInfo.chainId;
                norralinBillDish.restId = BasicClass.Instance().basicInfo.restId;
                norralinBillDish.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
                norralinBillDish.parentBdId = parentBdId;
                norralinBillDish.childrenDishCount = 0;
                norralinBillDish.sdId = sdId;
                norralinBillDish.dishSatus = 0;
                norralinBillDish.giveDishId = "";
                norralinBillDish.giveDishDaId = "";
                norralinBillDish.giveNum = 0;
                norralinBillDish.isGiveDish = false;
                norralinBillDish.currentUnitPrice = 0;
                norralinBillDish.currentTotalCost = 0;
                norralinBillDish.dishSetDiv = 3;
                norralinBillDish.cancelReasonId = "";
                norralinBillDish.cancelReasonName = "";
                norralinBillDish.userId = BasicClass.Instance().basicInfo.userId;
                norralinBillDish.loginUserName = BasicClass.Instance().basicInfo.loginUserName;
                norralinBillDish.name = BasicClass.Instance().basicInfo.name;
                norralinBillDish.createTime = BasicClass.Instance().GetCurrentDateTime();
                norralinBillDish.createBy = BasicClass.Instance().basicInfo.userId;
            }


            //获取做法菜品
            CmDishKey cmDishKey = null; CmDishAssist assist = null;
            // setDish.dishId and setDish.daId come from the pick. When an assist record is
            // returned, most fields below are taken from it instead of from the dish key.
            CmDishKey_BLL.Instance().GetCmSetDishKey(setDish.dishId, setDish.daId, ref cmDishKey, ref assist);
            // If the dish lookup fails, the line keeps only what it had before. For a new line,
            // estimateAmount stays 0 and isEstimate stays false.
            if (cmDishKey == null) return;

            // Every rewrite clears these two fields, both for new lines and for reused ones.
            norralinBillDish.rdcNameArray = "";
            norralinBillDish.rdcNameArraysPrice = "";
            // updateTime and updateBy are stamped on every successful lookup. createTime is set
            // only for new lines.
            norralinBillDish.updateTime = BasicClass.Instance().GetCurrentDateTime();
            norralinBillDish.updateBy = BasicClass.Instance().basicInfo.userId;

            // For example, 2 portions in a set ordered 3 times gives 6.
            norralinBillDish.unitNum = setDish.portionNum * this.setUnitNum;
            norralinBillDish.dishId = cmDishKey.dishId;
            norralinBillDish.categoryId = cmDishKey.categoryId;
            // The slot's own surcharge is stored on the child line. BtnYes sums the picks'
            // surcharges separately to reprice the parent.
            norralinBillDish.setDishChangeMoney = setDish.priceChange;
            norralinBillDish.isEstimate = cmDishKey.isEstimate;
            // The stock count is passed back through the ref parameter. BtnYes stores it as the
            // fourth field of a limited dish's record.
            estimateAmount = cmDishKey.estimateAmount;
            // With an assist record, the shown name becomes "(assist name)dish name", while
            // dishOriName keeps the plain dish name for stock warnings.
            if (assist != null)
            {
                norralinBillDish.dishName = string.Format("({0}){1}", assist.daName, cmDishKey.dishName);
                norralinBillDish.dishOriName = cmDishKey.dishName;
                norralinBillDish.daId = assist.daId;
                norralinBillDish.daName = assist.daName;
                norralinBillDish.giveDishId = assist.giveDishId;
                norralinBillDish.giveDishDaId = assist.giveDishDaId;
                norralinBillDish.giveNum = assist.giveNum;
                norralinBillDish.isGiveDish = assist.isGiveDish;
                // The price is stored as text. Decimal.Parse throws a FormatException if the text
                // is not a number.
                norralinBillDish.baseUnitPrice = Decimal.Parse(assist.baseUnitPrice);
                norralinBillDish.consumeNum = assist.consumeNum;
                norralinBillDish.giveCategoryId = assist.giveCategoryId;
                norralinBillDish.giveDuaId = assist.giveDuaId;
                norralinBillDish.duaId = assist.duaId;
                norralinBillDish.discount = assist.discountRate;
                norralinBillDish.discountType = assist.dishDiscountType;
            }
            else
            {
                norralinBillDish.dishOriName = cmDishKey.dishName;
                norralinBillDish.dishName = cmDishKey.dishName;
                norralinBillDish.daId = cmDishKey.daId;
                norralinBillDish.daName = cmDishKey.daName;
                norralinBillDish.giveDishId = cmDishKey.giveDishId;
                norralinBillDish.giveDishDaId = cmDishKey.giveDishDaId;
                norralinBillDish.giveNum = cmDishKey.giveNum;
                norralinBillDish.baseUnitPrice = Decimal.Parse(cmDishKey.baseUnitPrice);
                norralinBillDish.isGiveDish = cmDishKey.isGiveDish;
                norralinBillDish.consumeNum = cmDishKey.consumeNum;
                norralinBillDish.giveCategoryId = cmDishKey.giveCategoryId;
                norralinBillDish.giveDuaId = cmDishKey.giveDuaId;
                norralinBillDish.duaId = cmDishKey.duaId;
                norralinBillDish.discount = cmDishKey.discountRate;
                norralinBillDish.discountType = cmDishKey.dishDiscountType;
            }

            // currentUnitPrice and currentTotalCost are not set after the header block. They stay
            // 0 on new lines and keep their old values on reused lines, while the base price and
            // total below are recomputed.
            norralinBillDish.dishCode = cmDishKey.dishCode;
            // For example, 6 × 12.50 gives 75.00.
            norralinBillDish.baseTotalCost = Math.Round(norralinBillDish.unitNum * norralinBillDish.baseUnitPrice, 2);
            norralinBillDish.unitId = cmDishKey.unitId;
            norralinBillDish.unitName = cmDishKey.unitName;
            norralinBillDish.isWeigh = cmDishKey.isWeigh;
            norralinBillDish.isDelivery = cmDishKey.isDelivery;
            norralinBillDish.isDiscount = cmDishKey.isDiscount;
        }

        /// <summary>
        /// DisplaySetDishes runs again on each page change, so picks that match no button on the
        /// newly shown page are dropped at that time.
        /// </summary>
        private void btnBillLeftPage_Click(object sender, EventArgs e)
        {
            // This keeps the page at 1 or more.
            if ((this.setDishPageCurrent - 1) <= 0) return;
            this.setDishPageCurrent--;
            this.DisplaySetDishes();
        }

        /// <summary>
        /// With no slots loaded, setDishSumPage is 0, so this returns at once.
        /// </summary>
        private void btnBillRigthPage_Click(object sender, EventArgs e)
        {
            // This keeps the page at setDishSumPage or less.
            if ((this.setDishPageCurrent + 1) > this.setDishSumPage)
            {
                return;
            }
            this.setDishPageCurrent++;
            this.DisplaySetDishes();
        }

        /// <summary>
        /// components is never assigned in this class and stays null, so only base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form's controls with fixed design sizes. The constructor then overrides the
        /// form's Location and Size, the title text and the paging button images. The paging
        /// buttons sit just under pnlSetDish, which spans from 36 to 644 pixels down, and label1 is
        /// a 2-pixel gray strip along the left edge. The two ImageButtons are wrapped in
        /// ISupportInitialize BeginInit and EndInit calls around their setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbDishName = new Label();
            this.label1 = new Label();
            this.BtnYes = new MyButton();
            this.BtnCancle = new MyButton();
            this.btnBillRigthPage = new ImageButton();
            this.btnBillLeftPage = new ImageButton();
            this.pnlSetDish = new MyPanel();
            ((ISupportInitialize)(this.btnBillRigthPage)).BeginInit();
            ((ISupportInitialize)(this.btnBillLeftPage)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDishName
            // 
            this.lbDishName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbDishName.BackColor = Color.White;
            this.lbDishName.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbDishName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbDishName.Location = new Point(0, 3);
            this.lbDishName.Name = "lbDishName";
            this.lbDishName.Size = new Size(714, 26);
            this.lbDishName.TabIndex = 8;
            this.lbDishName.Text = "10.1超强优惠套餐-备餐详情";
            this.lbDishName.TextAlign = ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(225, 225, 225);
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(2, 768);
            this.label1.TabIndex = 32;
            this.label1.Text = "label1";
            // 
            // BtnYes
            // 
            this.BtnYes.Anchor = AnchorStyles.Bottom;
            this.BtnYes.BackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.Cursor = Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.MouseOverBackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatStyle = FlatStyle.Flat;
            this.BtnYes.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = Color.White;
            this.BtnYes.Location = new Point(242, 701);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new Size(100, 56);
            this.BtnYes.TabIndex = 30;
            this.BtnYes.Text = "确定";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            // 
            // BtnCancle
            // 
            this.BtnCancle.Anchor = AnchorStyles.Bottom;
            this.BtnCancle.BackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.Cursor = Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatStyle = FlatStyle.Flat;
            this.BtnCancle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = Color.White;
            this.BtnCancle.Location = new Point(372, 701);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new Size(100, 56);
            this.BtnCancle.TabIndex = 31;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            // 
            // btnBillRigthPage
            // 
            this.btnBillRigthPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBillRigthPage.BorderColor = Color.Empty;
            this.btnBillRigthPage.ClickImage = null;
            this.btnBillRigthPage.Cursor = Cursors.Hand;
            this.btnBillRigthPage.FlatStyle = FlatStyle.Flat;
            this.btnBillRigthPage.Font = new Font("宋体", 12F);
            this.btnBillRigthPage.Location = new Point(646, 648);
            this.btnBillRigthPage.MouseDownImage = null;
            this.btnBillRigthPage.MouseUpImage = null;
            this.btnBillRigthPage.MouseUpImageName = null;
            this.btnBillRigthPage.Name = "btnBillRigthPage";
            this.btnBillRigthPage.Size = new Size(55, 55);
            this.btnBillRigthPage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnBillRigthPage.TabIndex = 29;
            this.btnBillRigthPage.TabStop = false;
            this.btnBillRigthPage.Text = ">>";
            this.btnBillRigthPage.TextAlignment = 1;
            this.btnBillRigthPage.Click += new EventHandler(this.btnBillRigthPage_Click);
            // 
            // btnBillLeftPage
            // 
            this.btnBillLeftPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBillLeftPage.BorderColor = Color.Empty;
            this.btnBillLeftPage.ClickImage = null;
            this.btnBillLeftPage.Cursor = Cursors.Hand;
            this.btnBillLeftPage.FlatStyle = FlatStyle.Flat;
            this.btnBillLeftPage.Font = new Font("宋体", 12F);
            this.btnBillLeftPage.Location = new Point(590, 648);
            this.btnBillLeftPage.MouseDownImage = null;
            this.btnBillLeftPage.MouseUpImage = null;
            this.btnBillLeftPage.MouseUpImageName = null;
            this.btnBillLeftPage.Name = "btnBillLeftPage";
            this.btnBillLeftPage.Size = new Size(55, 55);
            this.btnBillLeftPage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnBillLeftPage.TabIndex = 28;
            this.btnBillLeftPage.TabStop = false;
            this.btnBillLeftPage.Text = "<<";
            this.btnBillLeftPage.TextAlignment = 1;
            this.btnBillLeftPage.Click += new EventHandler(this.btnBillLeftPage_Click);
            // 
            // pnlSetDish
            // 
            this.pnlSetDish.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlSetDish.BackColor = Color.Transparent;
            this.pnlSetDish.BorderColor = Color.FromArgb(221, 230, 230);
            this.pnlSetDish.BorderSize = 1;
            this.pnlSetDish.BorderVisbile = false;
            this.pnlSetDish.Location = new Point(13, 36);
            this.pnlSetDish.Name = "pnlSetDish";
            this.pnlSetDish.Size = new Size(690, 608);
            this.pnlSetDish.TabIndex = 9;
            // 
            // FrmSetDish
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(714, 768);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Controls.Add(this.btnBillRigthPage);
            this.Controls.Add(this.btnBillLeftPage);
            this.Controls.Add(this.pnlSetDish);
            this.Controls.Add(this.lbDishName);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmSetDish";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "FrmSetDish";
            ((ISupportInitialize)(this.btnBillRigthPage)).EndInit();
            ((ISupportInitialize)(this.btnBillLeftPage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
