/*
 * Shows a coupon picker dialog with three mutually exclusive tabs (full-reduction, discount and
 * gift coupons) and lets the user choose coupons from a paged grid. The caller builds the form
 * with the four lists, can preset the public selection fields, then calls FillData, which opens a
 * tab and goes through SetCouponStatusTab and InitData to DisplayInfo, the method that draws the
 * grid. Clicking grid buttons changes the shared selection state: selFullCouponList,
 * selDiscountCoupon and selGiftCoupon. On OK, btnOK_Click keeps only the current tab's selection
 * and clears the other two, so the caller reads back exactly one coupon type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;

namespace PelroRen
{
    public partial class frmCanUseCouponList : MyFrmBox
    {
        /// <summary>
        /// Source list for the full-reduction tab; InitData copies this reference into copuonList.
        /// </summary>
        List<MemberCoupon> memberCopuonList = null;
        /// <summary>
        /// The list shown by the current tab; DisplayInfo and the page count read only this field,
        /// and InitData must set it first.
        /// </summary>
        List<MemberCoupon> copuonList = null;
        List<MemberCoupon> canUseDiscountCouponList = null;
        List<MemberCoupon> canUseGiftCouponList = null;
        List<NorralinBillDishes> billDishesList = null;

        /// <summary>
        /// Comma-separated mcoId values of the chosen full-reduction coupons, rebuilt by
        /// DisplaySelFullCoupon each time the selection changes.
        /// </summary>
        public string mcoId = "";
        public decimal totalCoupon = 0;//抵扣总金额
        public List<MemberCoupon> selFullCouponList = new List<MemberCoupon>();
        /// <summary>
        /// Maps a gift coupon's mcoId to the dish name picked for it; DisplayInfo shows that name
        /// on the matching button.
        /// </summary>
        public Hashtable selGiftCoupon = new Hashtable();

        public EnumClass.CouponType SelectedCouponType = EnumClass.CouponType.FullCoupon;//优惠券类型
        /// <summary>
        /// Holds the grid button of the chosen discount coupon. An empty BtnCoupon whose
        /// memberCoupon is null means none is chosen, so code tests memberCoupon, not the field
        /// itself.
        /// </summary>
        public BtnCoupon selDiscountCoupon = new BtnCoupon();//选中的折扣券
        /// <summary>
        /// Ceiling of copuonList.Count / pageSize, set by InitData; 0 when the list is empty.
        /// </summary>
        int sumPage = 0;//总共页数
        int pageSize = 6;//总共一页6个
        int pageCurrent = 1;//当前第几页
        int columnCount = 3;//一排3个
        int btnGapWidth = 20;//按钮间横向宽度
        int btnGapHeight = 20;//按钮间纵向高度
        /// <summary>
        /// 116 high with a 20 gap gives 2 rows in 252 px (full tab) and 3 rows in 388 px (other
        /// tabs); 3 columns of 302 plus 2 gaps of 20 give plMain's width of 946.
        /// </summary>
        int btnHeight = 116; //按钮高
        int btnWidth = 302;//按钮宽

        /// <summary>
        /// Passed by ref to FrmSelectGiftDish on each gift coupon click, and reset by btnOK_Click
        /// when the chosen tab is full-reduction or discount.
        /// </summary>
        public Hashtable hsSelectGiftDishes = new Hashtable();


        /// <summary>
        /// Only stores the lists and styles the tabs; nothing is drawn until FillData runs. The
        /// full-reduction tab starts highlighted to match the default SelectedCouponType.
        /// </summary>
        public frmCanUseCouponList(List<MemberCoupon> memberCopuonList, List<MemberCoupon> canUseDiscountCouponList, List<MemberCoupon> canUseGiftCouponList, List<NorralinBillDishes> billDishesList)
        {
            InitializeComponent();

            this.billDishesList = billDishesList;
            this.memberCopuonList = memberCopuonList;
            this.canUseDiscountCouponList = canUseDiscountCouponList;
            this.canUseGiftCouponList = canUseGiftCouponList;
            
            this.SetTitle("选择优惠券");

            btnFullCoupon.SelectedStatus();
            btnFullCoupon.IsUseBottomLine = false;
            this.btnFullCoupon.Text = "满减券";

            btnDiscountCoupon.DefaultStatus();
            btnDiscountCoupon.IsUseBottomLine = false;
            this.btnDiscountCoupon.Text = "折扣券";

            btnGiftCoupon.DefaultStatus();
            btnGiftCoupon.IsUseBottomLine = false;
            this.btnGiftCoupon.Text = "赠品券";

            this.picNoSelCoupon.Image = MyResources.ImageResources.Verification_NoSelect_FullCoupon;

            this.btnPrev.BackgroundImage = MyResources.ImageResources.Bill_PageLeft;
            this.btnNext.BackgroundImage = MyResources.ImageResources.Bill_PageRight;
        } 

        /// <summary>
        /// 初始化及拿到数据信息
        /// </summary> 
        public void FillData()
        {
            // Draws the chosen full-reduction strip first, so its total and mcoId are current
            // whichever tab opens next.
            this.DisplaySelFullCoupon();

            // With the field's default, a non-null empty BtnCoupon, this branch runs and the
            // discount tab opens. The else branch is reached only when a caller has set
            // selDiscountCoupon to null.
            if (this.selDiscountCoupon != null)
            {
                // This switches tabs only because SelectedCouponType is not already
                // DiscountCoupon; the click handler ignores a click on the current tab.
                this.btnDiscountCoupon_Click(null, null);
            }
            else
            {
                this.selDiscountCoupon = new BtnCoupon();
                if (this.hsSelectGiftDishes.Count > 0)
                {
                    // Opens the gift tab when gift dishes are already recorded; otherwise InitData
                    // draws whatever tab SelectedCouponType names.
                    this.btnGiftCoupon_Click(null, null);
                }
                else
                {
                    InitData();//订单全部优惠券信息
                }

            }
             

        } 


        /// <summary>
        /// 显示选择的满减券
        /// </summary> 
        public void DisplaySelFullCoupon()
        {
            // Rebuilds the strip from scratch and, in the same pass, recomputes totalCoupon and
            // mcoId. Example: coupons with couponMoney "5" and "10.5" give buttons "5元" at x=0 and
            // "10.5元" at x=80, a total shown as "15.5", and mcoId "id1,id2".
            int i = 0; 
            this.mcoId = "";
            this.totalCoupon = 0;
            pnlSelectedFullCoupon.SuspendLayout();
            this.pnlSelectedFullCoupon.Controls.Clear();
            if (selFullCouponList == null)
            {
                selFullCouponList = new List<MemberCoupon>();
            }
            foreach (MemberCoupon mc in selFullCouponList)
            { 
                MyButton btn = new MyButton();
                decimal couponMoney = 0;
                // A couponMoney that does not parse counts as 0, both in the total and on the
                // button.
                decimal.TryParse(mc.couponMoney, out couponMoney);
                this.totalCoupon += couponMoney;
                btn.Text = couponMoney.ToString("0.##") + "元";
                btn.Name = "btnFullCoupon" + i.ToString();
                btn.Tag = mc;

                btn.BackgroundImage = MyResources.ImageResources.Verification_Del_FullCoupon;
                btn.ForeColor = Color.FromArgb(51, 51, 51);
                btn.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.Size = new Size(70, 70);
                btn.Location = new Point(i * 80, 0);
                // Each strip button removes its own coupon, which it finds through the
                // MemberCoupon stored in Tag.
                btn.Click += new EventHandler(this.btnDelFullCoupon_Click);
                this.pnlSelectedFullCoupon.Controls.Add(btn);
                this.mcoId += mc.mcoId + ",";
                i++;
            }
            pnlSelectedFullCoupon.ResumeLayout();
            pnlSelectedFullCoupon.Update();
            // Drops the trailing comma that the loop adds after the last id; an empty selection
            // leaves an empty string.
            this.mcoId = this.mcoId.TrimEnd(new char[] {',' });
            // With nothing selected, the "delete all" link is disabled and the placeholder image
            // is brought over the strip area.
            if (selFullCouponList.Count == 0)
            {
                this.lbDelAllSelectedFullCoupon.Enabled = false;
                this.picNoSelCoupon.Visible = true;
                this.picNoSelCoupon.BringToFront();
            }
            else
            {
                this.lbDelAllSelectedFullCoupon.Enabled = true;
                this.picNoSelCoupon.Visible = false;
            } 
            this.lbFullCouponMoney.Text = this.totalCoupon.ToString("0.##");  
        } 

        private void btnDelFullCoupon_Click(object sender, EventArgs e)
        {
            // After removing the coupon, the strip is redrawn and the grid is redrawn too, so the
            // matching grid button also shows as unselected.
            MemberCoupon mc = (MemberCoupon)(sender as Control).Tag;
            this.RemoveselFullCouponKey(mc.mcoId);
            this.DisplaySelFullCoupon();
            this.DisplayInfo();
        } 

        /// <summary>
        /// 选择券类型
        /// </summary> 
        private void SetCouponStatusTab()
        {
            // Highlights exactly one tab button to match SelectedCouponType, then reloads the
            // grid, which also goes back to page 1.
            switch (SelectedCouponType)
            {
                case EnumClass.CouponType.FullCoupon:
                    btnFullCoupon.SelectedStatus();
                    btnDiscountCoupon.DefaultStatus();
                    btnGiftCoupon.DefaultStatus();

                    break;


                case EnumClass.CouponType.DiscountCoupon:
                    btnFullCoupon.DefaultStatus();
                    btnDiscountCoupon.SelectedStatus();
                    btnGiftCoupon.DefaultStatus();
                    break;

                case EnumClass.CouponType.GiftCoupon:
                    btnFullCoupon.DefaultStatus();
                    btnDiscountCoupon.DefaultStatus();
                    btnGiftCoupon.SelectedStatus();
                    break;

            }

            this.InitData();
        }



        public void InitData()
        {

            // Each branch sets the page size, layout and info texts for one tab and points
            // copuonList at that tab's list. The full tab shows 6 per page because its upper panel
            // of chosen coupons takes space; the other tabs hide that panel and fit 9.
            if (SelectedCouponType == EnumClass.CouponType.FullCoupon)
            {//全部满减券
                pageSize = 6;
                copuonList = memberCopuonList;
                lbInfo.Text = "张 满减券可用";
                this.pnlFullCouponTop.Visible = true;
                lbLine5.Visible = true;
                lbInfo2.Visible = false;

                this.label4.Location = new Point(35, 300);
                this.lbNum.Location = new Point(58, 300);
                this.lbInfo.Location =new Point(75, 300);

                this.plMain.Size = new System.Drawing.Size(946, 252);
                this.plMain.Location = new System.Drawing.Point(35, 330);
            }
            else if (SelectedCouponType == EnumClass.CouponType.DiscountCoupon)
            {//折扣券
                pageSize = 9;
                lbLine5.Visible = false;
                this.pnlFullCouponTop.Visible = false;
                this.plMain.Location = new System.Drawing.Point(35, 190);
                this.plMain.Size = new System.Drawing.Size(946, 388);
                this.label4.Location = new Point(35, 150);
                this.lbNum.Location = new Point(58, 150);
                this.lbInfo.Location = new Point(75, 150);
                this.lbInfo2.Location = new Point(175, 150);
                copuonList = canUseDiscountCouponList;
                lbInfo.Text = "张 折扣券可用";
                lbInfo2.Visible = true;
                lbInfo2.Text = "（注：只能选择一张折扣券）";

                plMain.BringToFront();
            }
            else if (SelectedCouponType == EnumClass.CouponType.GiftCoupon)
            {//赠品券
                pageSize = 9;
                lbLine5.Visible = false;
                this.pnlFullCouponTop.Visible = false;
                this.plMain.Location = new System.Drawing.Point(35, 190);
                this.plMain.Size = new System.Drawing.Size(946, 388);


                this.label4.Location = new Point(35, 150);
                this.lbNum.Location = new Point(58, 150);
                this.lbInfo.Location = new Point(75, 150);
                this.lbInfo2.Location = new Point(175, 150);

                copuonList = canUseGiftCouponList;
                lbInfo.Text = "张 赠品券可用";
                lbInfo2.Visible = true;
                lbInfo2.Text = "（注：可选多张券）";

                
                plMain.BringToFront();
            }


            // The count label's width depends on its text, so lbInfo and then lbInfo2 are moved to
            // follow it. This must happen after lbNum.Text is set.
            lbNum.Text = copuonList.Count.ToString();
            lbInfo.Location = new Point(lbNum.Location.X + lbNum.Width, lbInfo.Location.Y);
            lbInfo2.Location = new Point(lbInfo.Location.X + lbInfo.Width,lbInfo2.Location.Y);
            // Rounds up: 13 coupons with pageSize 6 give 13/6 = 2 plus 1 for the remainder, so 3
            // pages.
            sumPage = copuonList.Count / pageSize;
            if ((copuonList.Count % pageSize) > 0)
            {
                sumPage++;
            }
            pageCurrent = 1;
            DisplayInfo();
        }

        /// <summary>
        /// Linear search of the chosen full-reduction coupons by mcoId; DisplayInfo uses it to mark
        /// grid buttons as selected.
        /// </summary>
        private bool ContainsKey(string mcoId)
        {
            bool flag = false; 
            foreach (MemberCoupon mc in this.selFullCouponList)
            {
                if (mc.mcoId == mcoId)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        } 
        
        /// <summary>
        /// 移除满减券
        /// </summary>
        /// <param name="mcoId"></param>
        private void RemoveselFullCouponKey(string mcoId)
        {
            // Removes only the first matching entry. The break is required because changing the
            // list inside foreach would throw on the next iteration.
            int i = 0; 
            foreach (MemberCoupon mc in this.selFullCouponList)
            {
                if (mc.mcoId == mcoId)
                {
                    this.selFullCouponList.RemoveAt(i);
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 显示优惠券数据
        /// </summary> 
        private void DisplayInfo()
        {
            // Fills plMain with the current page as a 3-column grid. z is the slot on the page, k
            // the row and j the column, and n is the index in copuonList. Example: page 2,
            // pageSize 6, z=4 gives n=(2-1)*6+4-1=9, k=1, j=1, so Top=1*116+20=136 and Left=0.
            plMain.SuspendLayout();
            this.plMain.Controls.Clear();
            int j = 1; //列数
            int k = -1; //行数
            int n = 0;
            for (int z = 1; z <= pageSize; z++)
            {
                //1.判断行列
                if (((z - 1) % columnCount) == 0)
                {
                    k++;
                    j = 1;
                }
                n = (pageCurrent - 1) * pageSize + z - 1;

                // Stops at the end of the list, so the last page may be partly filled; an empty
                // list draws nothing.
                if (n > (copuonList.Count - 1))
                { //此处为当前页 
                    break;
                }

                MemberCoupon item = (MemberCoupon)copuonList[n];
                BtnCoupon btn = new BtnCoupon();
                btn.Name = "btnCoupon" + (z).ToString();
                btn.BackColor = Color.Transparent;
                btn.Top = k * btnHeight + btnGapHeight * k;
                btn.Left = btnWidth * (j - 1) + btnGapWidth * (j - 1);

                // Coupons whose isCanBeUse is not "1" (null counts as "") are shown but have no
                // click handler, so they cannot be selected. The usage-notice label stays
                // clickable for all of them.
                if ((item.isCanBeUse ?? "") == "1")
                {
                    btn.Click += new EventHandler(this.btn_Click);

                }

                btn.lbUseNotice.Tag = item;
                btn.lbUseNotice.Click += new EventHandler(lbUseNotice_Click);
                btn.Parent = plMain;
                decimal m = 0;
                // Amount and threshold strings that fail to parse are passed to SetInfo as 0.
                decimal.TryParse(item.couponMoney, out m);
                decimal couponTriggerPrice = 0;
                decimal.TryParse(item.applyMoney, out couponTriggerPrice);
                
                btn.SetInfo(m, item.validityDateBegin, item.validityDateEnd, item.couponName, couponTriggerPrice, this.SelectedCouponType, item.couponDiscount,item.couponCode);

                btn.memberCoupon = item;
                //判断是否已经选中
                if (SelectedCouponType == EnumClass.CouponType.FullCoupon)
                {
                    if (ContainsKey(item.mcoId))
                    {
                        btn.SelectedStatus();
                    }
                    else
                    {
                        btn.DefaultStatus();
                    }
                }
                else if (SelectedCouponType == EnumClass.CouponType.DiscountCoupon)
                {
                    if (selDiscountCoupon.memberCoupon == null)
                    {
                        btn.DefaultStatus();
                    }
                    else
                    {
                        // The grid buttons are rebuilt on every redraw, so selDiscountCoupon is
                        // pointed at the new button for the same coupon. Later clicks then reset
                        // the visible button and not a discarded one.
                        if ((selDiscountCoupon.memberCoupon.mcoId) == item.mcoId)
                        {
                            btn.SelectedStatus();
                            selDiscountCoupon = btn;
                        }
                        else
                        {
                            btn.DefaultStatus();
                        }
                    }

                }
                else if (SelectedCouponType == EnumClass.CouponType.GiftCoupon)
                {
                    // For gift coupons, the selected state and the dish name both come from
                    // selGiftCoupon, keyed by mcoId.
                    if (!selGiftCoupon.ContainsKey(item.mcoId))
                    {
                        btn.DefaultStatus();
                        btn.SetDishName("");

                    }
                    else
                    {
                        btn.SelectedStatus();
                        btn.SetDishName(selGiftCoupon[item.mcoId] + "");
                    }
                }
                j++;
            }
            plMain.ResumeLayout();
            plMain.Update();
            

        }

        private void lbUseNotice_Click(object sender, EventArgs e)
        {
            Label lba = (System.Windows.Forms.Label)sender;
            MemberCoupon mc = (MemberCoupon)lba.Tag;

            // Opens the usage notice for the coupon stored in the label's Tag by DisplayInfo,
            // modal over this form.
            FrmCouponUseNotice frm = new FrmCouponUseNotice(mc.mcoId, "", "使用须知");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
        }

        private void btn_Click(object sender, EventArgs e)
        {
            BtnCoupon btn = (BtnCoupon)sender;

            // Updates the selection for the current tab. Full-reduction buttons toggle, discount
            // buttons allow one choice at a time, and gift buttons go through a dish-picking
            // dialog.
            switch (SelectedCouponType)
            {
                case EnumClass.CouponType.FullCoupon://满减券
                    if (btn.isSelected)
                    {
                        btn.DefaultStatus();
                        RemoveselFullCouponKey(btn.memberCoupon.mcoId);
                    }
                    else
                    {
                        // When adding would exceed 10, the error is shown and the break skips the
                        // strip redraw, because nothing changed.
                        if (selFullCouponList.Count == 10)
                        {
                            BasicClass.Instance().ErrorBox("一单最多可以选择10张满减券！");
                            break;
                        } 
                        btn.SelectedStatus();
                        selFullCouponList.Add(btn.memberCoupon);
                    }
                    this.DisplaySelFullCoupon();

                    break;
                case EnumClass.CouponType.DiscountCoupon://折扣券  
                    // No discount coupon is chosen yet, so this one becomes the selection.
                    if (selDiscountCoupon.memberCoupon == null)
                    {
                        btn.SelectedStatus();
                        selDiscountCoupon = btn;
                    }
                    else
                    {
                        // Clicking the chosen coupon again toggles it off and resets the field to
                        // an empty placeholder.
                        if ((selDiscountCoupon.memberCoupon.mcoId) == btn.memberCoupon.mcoId)
                        {
                            if (btn.isSelected)
                            {
                                btn.DefaultStatus();
                                selDiscountCoupon = new BtnCoupon();
                            }
                            else
                            {
                                btn.SelectedStatus();
                                selDiscountCoupon = btn;
                            }
                        }
                        else
                        {
                            // Choosing a different coupon first resets the previous button, which
                            // keeps the one-coupon rule.
                            selDiscountCoupon.DefaultStatus();
                            btn.SelectedStatus();
                            selDiscountCoupon = btn;
                        }
                    }
                    break;
                case EnumClass.CouponType.GiftCoupon:
                    // The limit applies only to adding; a coupon already selected can still be
                    // opened to change or cancel its dish.
                    if (selGiftCoupon.Count == 10 && !btn.isSelected)
                    {
                        BasicClass.Instance().ErrorBox("一单最多可用10张赠品券！");
                        break;
                    }
                    FrmSelectGiftDish frm = new FrmSelectGiftDish(btn.memberCoupon, this.billDishesList, btn.isSelected, ref this.hsSelectGiftDishes); 

                    // The dish dialog is built before it is shown, so an empty candidate list can
                    // be reported without opening it.
                    if (frm.newBillDishesList.Count == 0)
                    {
                        BasicClass.Instance().ErrorBox("没有符合用券的产品！");
                        break;
                    }
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        if (!btn.isSelected)
                        {
                            btn.SelectedStatus();
                        }
                        // Adds the mcoId or overwrites it, so a coupon opened again keeps one
                        // entry with the newest dish name.
                        if (!selGiftCoupon.ContainsKey(btn.memberCoupon.mcoId))
                        {
                            this.selGiftCoupon.Add(btn.memberCoupon.mcoId, frm.selectedDishName);
                        }
                        else
                        {
                            this.selGiftCoupon[btn.memberCoupon.mcoId] = frm.selectedDishName;
                        }
                        btn.SetDishName(frm.selectedDishName);
                    }
                    else
                    {//取消用券
                        // A dialog closed without OK clears the coupon only when it reports
                        // isCancelCoupon; otherwise the previous selection stays as it was.
                        if (frm.isCancelCoupon)
                        {
                            if (btn.isSelected)
                            {
                                btn.DefaultStatus();
                            }

                            btn.SetDishName("");
                            if (selGiftCoupon.ContainsKey(btn.memberCoupon.mcoId))
                            {
                                this.selGiftCoupon.Remove(btn.memberCoupon.mcoId);
                            }
                        }
                    }
                    break;

            }



        }

        private void btnBillPageNext_Click(object sender, EventArgs e)
        {
            // Moves only within 1..sumPage; when sumPage is 0, next does nothing and the empty
            // grid stays.
            if ((pageCurrent + 1) <= (sumPage))
            {
                pageCurrent++;
                DisplayInfo();
            }
        }

        private void btnBillPagePrev_Click(object sender, EventArgs e)
        {
            if ((pageCurrent - 1) > 0)
            {
                pageCurrent--;
                DisplayInfo();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the selection fields, so any changes made in the dialog stay
            // in the public fields for the caller to ignore or read.
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The tabs are mutually exclusive, so the tab open when OK is pressed decides which
            // selection survives and the other two are cleared. For example, pressing OK on the
            // discount tab empties selFullCouponList and zeroes totalCoupon and mcoId.
            switch (SelectedCouponType)
            {
                case EnumClass.CouponType.FullCoupon:
                    this.selGiftCoupon = new Hashtable();
                    this.hsSelectGiftDishes = new Hashtable();
                    this.selDiscountCoupon = new BtnCoupon();

                    break;
                case EnumClass.CouponType.DiscountCoupon:
                    this.selGiftCoupon = new Hashtable();
                    this.hsSelectGiftDishes = new Hashtable();
                    this.selFullCouponList.Clear();
                    this.mcoId = "";
                    this.totalCoupon = 0;
                    break;
                case EnumClass.CouponType.GiftCoupon:
                    this.selDiscountCoupon = new BtnCoupon();
                    this.selFullCouponList.Clear();
                    this.mcoId = "";
                    this.totalCoupon = 0;
                    break;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnFullCoupon_Click(object sender, EventArgs e)
        {
            // Each tab handler returns early if its tab is already active, so clicking the open
            // tab keeps the current page.
            if (SelectedCouponType != EnumClass.CouponType.FullCoupon)
            {
                SelectedCouponType = EnumClass.CouponType.FullCoupon;

                SetCouponStatusTab();
            }
        }

        private void btnDiscountCoupon_Click(object sender, EventArgs e)
        {
            if (SelectedCouponType != EnumClass.CouponType.DiscountCoupon)
            {
                SelectedCouponType = EnumClass.CouponType.DiscountCoupon;

                 SetCouponStatusTab();
            }
        }

        private void lbDelAllSelectedFullCoupon_Click(object sender, EventArgs e)
        {
            // Clears every chosen full-reduction coupon, then redraws both the strip and the grid
            // so no grid button stays highlighted.
            this.selFullCouponList.Clear();
            this.DisplaySelFullCoupon();
            this.DisplayInfo();
        }

        private void btnGiftCoupon_Click(object sender, EventArgs e)
        {
            if (SelectedCouponType != EnumClass.CouponType.GiftCoupon)
            {
                SelectedCouponType = EnumClass.CouponType.GiftCoupon;

                 SetCouponStatusTab();
            }
        }
    }
}
