/*
 * Runs the dish-ordering screen of a restaurant front desk. The constructor builds the parts not
 * laid out at design time: seven preset remark buttons, six dish-group buttons, and a 6×5 dish
 * grid whose last cell is a page-forward picture. It also adds bill-row separators and several
 * hidden overlay controls, wires every handler, and finally loads the dish groups. The handlers
 * share form-level state: the bill dish list, the selected bill row (selBillDishItem), page
 * counters and the right-key mode (rigthKeyStatus). A system-clock listener resyncs the clock when
 * it jumps. Other handlers edit the selected dish's remarks, set the bill remark, open the cash
 * drawer, and lock the screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using MyModel;
using MyCommon;
using MyControl;
using PelroRen.canyin_frontdesk;
using PelroRen.canyin_frontdesk.control;
using System.Threading;
using Newtonsoft.Json;
using MyBLL;
using MyPrint;
using static MyCommon.JDAPI;
using System.Net.NetworkInformation;
using MyResources;

namespace PelroRen
{
    public partial class frmDish : Form
    {
        /// <summary>
        /// Control fields used by the constructor right after InitializeComponent, so that call has
        /// to assign them before any other constructor line runs, or the first property access
        /// throws.
        /// </summary>
        private System.Windows.Forms.Label line1;
        private MyControl.MyPanel pnlTitle;
        private System.Windows.Forms.Label lbCurrentTime;
        private System.Windows.Forms.Label lbUserName;
        private MyControl.MyPanel pnlBill;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private MyControl.ImageButton btnGroupPage;
        private MyControl.MyButton btnLockScreen;
        private MyControl.MyButton btnOpenDraw;
        private MyControl.MyButton btnMain;
        private MyControl.MyButton btnMin;
        private MyControl.MyButton btnPack;
        private MyControl.MyButton btnEat;
        private MyControl.ImageButton btnCheckOut;
        private MyControl.MyButton btnGuaDan;
        private MyControl.MyButton btnJieGua;
        private MyControl.MyButton btnSelBill;
        private MyControl.MyButton btnMember;
        private MyControl.MyButton btnDelivery;
        private MyControl.MyButton btnCancelRemark;
        private MyControl.MyButton btnDelDish;
        private MyControl.MyButton btnVoucherDish;
        private MyControl.MyButton btnSetDish;
        private MyControl.MyPanel pnlBottom;
        private MyControl.MyButton btnClear;
        private MyControl.MyButton btn7;
        private MyControl.MyButton btnReturnDish;
        private MyControl.MyButton btnEstimate;
        private MyControl.MyButton btnClearData;
        private MyControl.MyButton btnCallNum;
        private MyControl.MyButton btnOK;
        private MyControl.MyButton btnDot;
        private MyControl.MyButton btn6;
        private MyControl.MyButton btn5;
        private MyControl.MyButton btn4;
        private MyControl.MyButton btn0;
        private MyControl.MyButton btn9;
        private MyControl.MyButton btn8;
        private MyControl.MyButton btn3;
        private MyControl.MyButton btn2;
        private MyControl.MyButton btn1;
        private System.Windows.Forms.Label lbDishCout;
        private MyControl.MyPanel pnlBottom1;
        private MyControl.ImageButton btnBillRigthPage;
        private MyControl.ImageButton btnBillLeftPage;
        private MyControl.MyButton btnBillRemark;
        private System.Windows.Forms.Label lbTotalNum;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbCurrentTotalCost;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbCallNum;
        private MyControl.MyButton btnOrder;
        private System.Windows.Forms.Label lbTemp1;
        private System.Windows.Forms.Label lbGuaDanCount;
        private MyControl.MyPanel myPanel2;
        private MyControl.MyPicture picMin;
        private MyControl.RemarkButton btnDishRemark7;
        private MyControl.RemarkButton btnDishRemark6;
        private MyControl.RemarkButton btnDishRemark5;
        private MyControl.RemarkButton btnDishRemark4;
        private MyControl.RemarkButton btnDishRemark3;
        private MyControl.RemarkButton btnDishRemark2;
        private MyControl.RemarkButton btnDishRemark1;
        private MyControl.MyButton btnMore;
        private MyControl.MyPicture pbStatus4;
        private MyControl.MyPicture pbStatus3;
        private MyControl.MyPicture pbStatus2;
        private MyControl.MyPicture pbStatus1;
        private MyControl.MyPicture pbUser;
        private MyControl.MyPanel pnlCallTel;
        private MyControl.MyPicture picDisplayCallTel;
        private MyControl.MyButton btnIndividualDishRemark;
        private MyControl.MyPicture pbNet;
        private System.Windows.Forms.Label lbProductionLine;
        private System.Windows.Forms.Panel pbProductionLine;
        private MyControl.MyButton btnCloudBill;
        private MyControl.MyPicture pbStatus5;
        private MyControl.MyPicture picNewOnLineBill;
        private System.Windows.Forms.TableLayoutPanel pnlCenter;
        private MyControl.MyPanel myPanel3;
        private System.Windows.Forms.Panel pnlMember;
        private System.Windows.Forms.Label lbMemberName;
        private MyControl.RoundButton btnClearMember;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbMemberMobile;
        private System.Windows.Forms.Label lbMemberBalance;
        private System.Windows.Forms.Label label8;
        private MyControl.RoundButton btnSelMember;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private MyControl.MyPanel pnlFindDish;
        private MyControl.MyPicture picDelFindDish;
        private MyControl.WaterTextBox tbCode;
        private System.Windows.Forms.Label lbDelFindDish;
        private System.Windows.Forms.TableLayoutPanel pnlGroup;
        private System.Windows.Forms.TableLayoutPanel pnlCBottom;
        private System.Windows.Forms.TableLayoutPanel tlpRight;
        private System.Windows.Forms.TableLayoutPanel pnlDishList;
        private System.ComponentModel.IContainer components = null;

        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Starts as DateTime.MinValue, so the first TimeChanged event always sees a gap far above
        /// one second and goes into the resync branch.
        /// </summary>
        DateTime lastDateTime;//上次更改系统时间时间
        int sumDishGroupRecord;
        int sumDishRecord;
        /// <summary>
        /// A new screen starts as a dine-in bill.
        /// </summary>
        MyCommon.EnumClass.BillType billType = MyCommon.EnumClass.BillType.Eat;
        /// <summary>
        /// When this is SelBill, btnBillRemark_Click returns without opening the remark dialog.
        /// </summary>
        MyCommon.EnumClass.DishPageRigthKeyStatus rigthKeyStatus = MyCommon.EnumClass.DishPageRigthKeyStatus.Eat;
        public MyModel.NorralinBillDelivery norralinBillDelivery = new MyModel.NorralinBillDelivery();

        private TelKeyPress CallTelKeyPress;
        private TelReadNo CallTelReadNo;

        MyModel.NorralinBill norralinBillTemp = new NorralinBill();
        public decimal realTotalCost = 0;
        public decimal oriTotalCost = 0;
        private MyControl.MyPanel pnlTemp1 = new MyPanel();
        public MyModel.ApiMember_ReciveMemberInfo reciveMemberInfo = null;//会员对象
        /// <summary>
        /// Overlay controls created with the form; the constructor adds each to this.Controls
        /// hidden, and they only appear when shown later.
        /// </summary>
        PelroRen.canyin_frontdesk.control.SelBill selBill = new PelroRen.canyin_frontdesk.control.SelBill();
        PelroRen.canyin_frontdesk.control.BillPayInfo billPayInfo = new PelroRen.canyin_frontdesk.control.BillPayInfo();
        PelroRen.canyin_frontdesk.control.DeliveryInfo deliveryInfoControl = new PelroRen.canyin_frontdesk.control.DeliveryInfo();
        PelroRen.canyin_frontdesk.control.CancelBill jieGuaBill = new PelroRen.canyin_frontdesk.control.CancelBill();
        public PelroRen.canyin_frontdesk.frmMember myFrmMember = new PelroRen.canyin_frontdesk.frmMember();

        string billTiming = "";

        CallTel callTel = new CallTel();
        private TextBox tbxTelNumber;

        /// <summary>
        /// One-shot flag: true means the next TimeChanged event is ignored and the flag is reset.
        /// </summary>
        bool isProofTime = false;

        #region 菜品分类
        /// <summary>
        /// Group and dish page counters are 1-based; 1 of 1 means a single page.
        /// </summary>
        int sumDishGroupPage = 1;
        int currentDishGroupPage = 1;
        List<MyModel.CmRestDishGroup> cmRestDishGroupList = null;
        public MyButton selDishGroupBtn = null;
        #endregion
        #region 菜品列表
        int sumDishPage = 1;
        int currentDishPage = 1;
        List<MyModel.CmDishKey> cmDishKeyList = new List<MyModel.CmDishKey>();
        #endregion
        #region 账单信息
        public List<NorralinBillDishes> norralinBillDishesList = new List<NorralinBillDishes>();//菜品
        /// <summary>
        /// Rows of bill dishes per page; the constructor also draws one separator line per row from
        /// it.
        /// </summary>
        int dishEachPageRowCout = 8;
        int currentDishListPage = 1;
        int sumDishListPage = 1;
        int dishNumID = 0;

        /// <summary>
        /// Null means no bill row is selected, and btnIndividualDishRemark_MouseDown then does
        /// nothing.
        /// </summary>
        BillDishItem selBillDishItem = null;//鼠标放的菜品控件
        #endregion

        Color defaultBackColor = Color.FromArgb(74, 74, 74);//默认日期的背景色
        Color selectedBackColor = Color.FromArgb(239, 153, 85);//选中日期的背景色

        /// <summary>
        /// th2 is not used in this part of the class.
        /// </summary>
        System.Threading.Thread th2 = null;
        private MyModel.NorralinCallLog norralinCallLog = new MyModel.NorralinCallLog();

        ArrayList alUsedMarketingActivity = new ArrayList();

        bool isOpenCheckOut = false;

        public frmDish()
        {
            // Must run first, because every later line in the constructor reads controls that it
            // sets up.
            InitializeComponent();
            // Owner-drawn, double-buffered painting with a full redraw on resize, which limits
            // flicker when the many buttons repaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Turns off the WinForms check that throws when a control is touched from a thread
            // other than its creator.
            CheckForIllegalCrossThreadCalls = false;

            //监听windows事件(如时间变化)
            SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);

            this.Icon = Program.setIcon;
            this.Text = "连锁门店系统";
            this.lbCurrentTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            myFrmMember.Location = new Point(0, 0);
            this.Controls.Add(myFrmMember);
            myFrmMember.Visible = false;

            picNewOnLineBill.BackColor = btnCloudBill.BackColor;
            picNewOnLineBill.Image = ImageResources._new;
            picNewOnLineBill.Location = new Point(-100, 5);

            pnlFindDish.BackgroundImage = ImageResources.findDishBackGround;
            picDelFindDish.Image = ImageResources.delFindDish;
            tbCode.SetWaterText(ColorTranslator.FromHtml("#999999"));

            picMin.Image = ImageResources.btnMin;

            picDisplayCallTel.Image = ImageResources.displayCallTel;


            // In trial mode all five service status icons show off; otherwise all show on. No
            // other condition is checked here.
            if (BasicClass.Instance().isTrialVesrion)
            {
                pbStatus1.Image = ImageResources.service_statust_off;
                pbStatus2.Image = ImageResources.service_statust_off;
                pbStatus3.Image = ImageResources.service_statust_off;
                pbStatus4.Image = ImageResources.service_statust_off;
                pbStatus5.Image = ImageResources.onLineBill_statust_off;
            }
            else
            {
                pbStatus1.Image = ImageResources.service_statust_on;
                pbStatus2.Image = ImageResources.service_statust_on;
                pbStatus3.Image = ImageResources.service_statust_on;
                pbStatus4.Image = ImageResources.service_statust_on;
                pbStatus5.Image = ImageResources.onLineBill_statust_on;
            }


            pbUser.Image = ImageResources.user;

            pbProductionLine.BackgroundImage = ImageResources.productionLine;

            pbNet.Image = ImageResources.internet_status_on;

            // pnlTemp1 is 100×100 while its label is 100×98, so a 2-pixel strip of the panel's
            // lighter colour shows along the bottom edge; it starts hidden.
            pnlTemp1.BackColor = System.Drawing.ColorTranslator.FromHtml("#6a6969");

            pnlTemp1.Size = new Size(100, 100);
            this.Controls.Add(pnlTemp1);
            Label lb1 = new Label();
            lb1.BackColor = defaultBackColor;
            lb1.Size = new Size(100, 98);
            lb1.Location = new Point(0, 0);
            pnlTemp1.Controls.Add(lb1);
            pnlTemp1.Visible = false;

            // Overlays sit at the form's top-left corner except selBill, which starts 310 pixels
            // in.
            jieGuaBill.Location = new Point(0, 0);
            this.Controls.Add(jieGuaBill);
            jieGuaBill.Visible = false;

            this.Controls.Add(billPayInfo);
            billPayInfo.Visible = false;
            deliveryInfoControl.Location = new Point(0, 0);
            this.Controls.Add(deliveryInfoControl);
            deliveryInfoControl.Visible = false;
            selBill.Location = new Point(310, 0);
            this.Controls.Add(selBill);
            selBill.Visible = false;

            picDisplayCallTel.Visible = false;
            callTel.Name = "callTel1";
            callTel.Location = new Point(2, 2);
            pnlCallTel.Controls.Add(callTel);
            // Takes the caller control's number box so its text changes reach
            // tbxTelNumber_TextChanged on this form.
            tbxTelNumber = callTel.tbxTelNumber;
            tbxTelNumber.TextChanged += new EventHandler(tbxTelNumber_TextChanged);
            pnlCallTel.Visible = false;

            // Each image button gets the same image for pressed and released, so pressing it gives
            // no visual change.
            btnGroupPage.BackColor = System.Drawing.Color.Transparent;
            btnGroupPage.Text = "";
            btnGroupPage.MouseDownImage = ImageResources.Group_PageRight;
            btnGroupPage.MouseUpImage = ImageResources.Group_PageRight;

            btnCheckOut.BackColor = System.Drawing.Color.Transparent;
            btnCheckOut.Text = "";
            btnCheckOut.MouseDownImage = ImageResources.Checkout;
            btnCheckOut.MouseUpImage = ImageResources.Checkout;

            btnBillRigthPage.BackColor = System.Drawing.Color.Transparent;
            btnBillRigthPage.Text = "";
            btnBillRigthPage.MouseDownImage = ImageResources.Bill_PageRight;
            btnBillRigthPage.MouseUpImage = ImageResources.Bill_PageRight;

            btnBillLeftPage.BackColor = System.Drawing.Color.Transparent;
            btnBillLeftPage.Text = "";
            btnBillLeftPage.MouseDownImage = ImageResources.Bill_PageLeft;
            btnBillLeftPage.MouseUpImage = ImageResources.Bill_PageLeft;

            // Draws 8 one-pixel lines at y = i*42+28, for example 70 for the first row and 364 for
            // the eighth, one under each bill row.
            for (int i = 1; i <= dishEachPageRowCout; i++)
            {
                MyPanel line = new MyPanel();
                line.BackColor = ColorTranslator.FromHtml("#dde6e6");
                line.Size = new Size(302, 1);
                line.Location = new System.Drawing.Point(4, i * 42 + 1 + 27);
                pnlBill.Controls.Add(line);
            }

            // The first seven remarks from the cached list fill btnDishRemark1..7. If there are
            // fewer, the rest keep an empty name and price 0 and get no MouseDown handler.
            List<MyModel.CmDishRemark> dishRemarkList = BasicClass.Instance().cmDishRemarkList;
            int rowCount = 7;

            for (int i = 0; i < rowCount; i++)
            {
                // Find searches only pnlCenter's direct children; if any of btnDishRemark1..7 is
                // not there, indexing [0] throws IndexOutOfRangeException.
                MyControl.RemarkButton btn = (MyControl.RemarkButton)pnlCenter.Controls.Find("btnDishRemark" + (i + 1), false)[0];
                btn.SetRemarkInfo("", 0);
                if (dishRemarkList.Count > i)
                {
                    CmDishRemark cmDishRemark = dishRemarkList[i];
                    decimal dreahPrice = 0;
                    // isPrice is the string "1" for a priced remark; any other value shows price 0
                    // and leaves btn.isPrice unset.
                    if (cmDishRemark.isPrice == "1")
                    {
                        dreahPrice = cmDishRemark.price;
                        btn.isPrice = true;
                    }
                    btn.SetRemarkInfo(cmDishRemark.name, dreahPrice);
                    btn.cmDishRemark = cmDishRemark;
                    btn.MouseDown += new MouseEventHandler(Remark_MouseDown);
                }
            }
            #region 菜品分类
            // Six group buttons btnGroup1..btnGroup6 go into columns 0–5 of row 0, all sharing
            // btnDishGroup_Click; they are created without text.
            for (int i = 1; i <= 6; i++)
            {
                MyButton btnGroup = new MyButton();
                btnGroup.Location = new Point(0, 0);
                btnGroup.BackColor = Color.FromArgb(230, 230, 230);
                btnGroup.FlatAppearance.BorderSize = 0;
                btnGroup.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 230, 230);
                btnGroup.FlatAppearance.MouseOverBackColor = Color.FromArgb(230, 230, 230);
                btnGroup.Dock = DockStyle.Fill;
                btnGroup.Margin = new Padding(0, 0, 1, 0);
                btnGroup.Name = "btnGroup" + i.ToString();
                btnGroup.ForeColor = ColorTranslator.FromHtml("#000000");
                btnGroup.Font = new Font("微软雅黑", 15.0F, FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                btnGroup.Click += new System.EventHandler(this.btnDishGroup_Click);
                this.pnlGroup.Controls.Add(btnGroup, i - 1, 0);
            }
            #endregion
            #region 菜品列表

            int dishCount = 1;


            // Fills 6 rows × 5 columns = 30 cells with dishCount running 1..30. Row i goes to
            // table row i-1 and column j to table column j-1. Cell 30 becomes the page-forward
            // picture, so the dish buttons are dish1..dish29.
            for (int i = 1; i <= 6; i++)
            {

                for (int j = 1; j <= 5; j++)
                {
                    if (i == 6 && j == 5)
                    {
                        #region 向右翻页按钮
                        MyControl.MyPicture pic = new MyPicture();
                        pic.Margin = new Padding(5, 5, 5, 5);
                        pic.Dock = DockStyle.Fill;
                        pic.Name = "pic" + dishCount.ToString();
                        pic.BackColor = Color.FromArgb(46, 46, 46);
                        pic.Image = ImageResources.Dish_PageRight;
                        pic.SizeMode = PictureBoxSizeMode.CenterImage;
                        pic.Click += new EventHandler(this.btnDishPage_Click);
                        this.pnlDishList.Controls.Add(pic, j - 1, i - 1);
                        #endregion
                    }
                    else
                    {
                        #region 菜品按钮
                        MyControl.DishesButton btnGroup = new DishesButton();
                        // Only the last column gets a right margin and only the last row a bottom
                        // margin. For example, dish5 gets Padding(5,5,5,0), dish26 gets (5,5,0,5)
                        // and dish1 gets (5,5,0,0).
                        int rg = 0;//有间距的列
                        int rh = 0;//有间距的行
                        if (j == 5)
                        {
                            rg = 5;
                        }
                        if (i == 6)
                        {
                            rh = 5;
                        }
                        btnGroup.Margin = new Padding(5, 5, rg, rh);
                        btnGroup.Dock = DockStyle.Fill;
                        btnGroup.Name = "dish" + dishCount.ToString();
                        SetDefaultDishButton(btnGroup);
                        // Choosing a dish runs on MouseUp, while MouseDown has its own handler, so
                        // one click raises both in that order: down, then up.
                        btnGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(dishBtn_Click);
                        btnGroup.MouseDown += new MouseEventHandler(dishesButton_MouseDown);
                        this.pnlDishList.Controls.Add(btnGroup, j - 1, i - 1);
                        #endregion
                    }
                    dishCount++;
                }
            }
            #endregion

            #region 结算菜
            //结算区域帮定事件
            btnOrder.Click += new EventHandler(btnOrder_Click);
            #endregion
            #region 菜品分类，账单翻页按钮
            //菜品分类帮定事件
            btnGroupPage.Click += new System.EventHandler(this.btnGroupPage_Click);
            //账单菜品左翻页
            btnBillLeftPage.Click += new EventHandler(btnBillLeftPage_Click);
            //账单菜品右翻页
            btnBillRigthPage.Click += new EventHandler(btnBillRigthPage_Click);
            #endregion
            #region 按钮事件绑定

            //整个区域帮定事件
            btnMain.Click += new System.EventHandler(this.btnMain_Click);
            btnCallNum.Click += new System.EventHandler(this.btnCallNum_Click);
            btnLockScreen.Click += new System.EventHandler(this.btnLockScreen_Click);

            btnBillRemark.Click += new System.EventHandler(this.btnBillRemark_Click);
            #region 数字键盘

            btn0.Click += new System.EventHandler(this.btnKey_Click);
            btn1.Click += new System.EventHandler(this.btnKey_Click);
            btn2.Click += new System.EventHandler(this.btnKey_Click);
            btn3.Click += new System.EventHandler(this.btnKey_Click);
            btn4.Click += new System.EventHandler(this.btnKey_Click);
            btn5.Click += new System.EventHandler(this.btnKey_Click);
            btn6.Click += new System.EventHandler(this.btnKey_Click);
            btn7.Click += new System.EventHandler(this.btnKey_Click);
            btn8.Click += new System.EventHandler(this.btnKey_Click);
            btn9.Click += new System.EventHandler(this.btnKey_Click);
            btnDot.Click += new System.EventHandler(this.btnKey_Click);
            btnClear.Click += new System.EventHandler(this.btnClear_Click);
            #endregion
            #endregion
            lbUserName.Text = BasicClass.Instance().basicInfo.name;

            // Runs last so the group buttons and dish grid already exist when the dish groups
            // load.
            GetDishGroupSumRecord();
        }
        /// <summary>
        /// 监听系统时间更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            // Swallows the single event flagged by the resync branch below, then clears the flag
            // so the next change is handled normally.
            if (isProofTime == true)//是校准时间
            {
                isProofTime = false;
                return;
            }
            // Changes within ±1 second of lastDateTime are ignored. Last set at 10:00:00 and now
            // 10:00:00.5 does nothing; now 10:05:00 resyncs. lastDateTime is set before
            // SetSysTime, and the flag skips one following event, which covers one raised if
            // SetSysTime changes the clock.
            TimeSpan ts = DateTime.Now - lastDateTime;
            if (ts.TotalSeconds > 1 || ts.TotalSeconds < -1)
            {

                lastDateTime = DateTime.Now;
                isProofTime = true;
                BasicClass.Instance().SetSysTime();
            }
        }

        #region 轮询/菜品组合
        /// <summary>
        /// Opens the multi-remark dialog for the selected bill dish. On OK, the chosen remarks
        /// replace the dish's current ones, then the second screen is refreshed.
        /// </summary>
        void btnIndividualDishRemark_MouseDown(object sender, MouseEventArgs e)
        {
            if (selBillDishItem != null)
            {

                // The dialog opens 310 pixels right of the form's left edge at the form's top.
                // Null remark-id strings are passed as empty strings.
                FrmMoreRemark frmMoreRemark = new FrmMoreRemark(this.Location.X + 310, this.Location.Y,
                    selBillDishItem.norralinBillDish.dishId, selBillDishItem.norralinBillDish.dishName,
                    selBillDishItem.norralinBillDish.rdcIdArray == null ? "" : selBillDishItem.norralinBillDish.rdcIdArray.ToString(),
                    selBillDishItem.norralinBillDish.rdcIdArrayPrice == null ? "" : selBillDishItem.norralinBillDish.rdcIdArrayPrice.ToString());

                if (frmMoreRemark.ShowDialog() == DialogResult.OK)
                {
                    //修改备注状态
                    if (frmMoreRemark.dishRemarkList.Count == 0 && (!string.IsNullOrEmpty(selBillDishItem.norralinBillDish.rdcIdArray) || !string.IsNullOrEmpty(selBillDishItem.norralinBillDish.rdcIdArrayPrice)))
                    {
                        //取消备注
                        btnCancelRemark_Click(null, null);
                        return;
                    }

                    //清空备注
                    if (selBillDishItem.DishRemarkName != "")
                    {
                        selBillDishItem.DishRemarkName = "";
                        selBillDishItem.norralinBillDish.rdcIdArray = "";
                        selBillDishItem.norralinBillDish.rdcNameArray = "";
                        //清空套餐信息
                        if (selBillDishItem.norralinBillDish.isHasRemarkDish == "1")
                        {
                            selBillDishItem.norralinBillDish.isHasRemarkDish = "0";
                            selBillDishItem.norralinBillDish.rdcNameArraysPrice = "";
                            selBillDishItem.norralinBillDish.rdcIdArrayPrice = "";
                            selBillDishItem.norralinBillDish.remarkDishTotalPrice = 0;
                            selBillDishItem.norralinBillDish.remarkDishList = null;
                            //更新账单信息
                            StatisticBillDishes();
                        }
                    }

                    // AddDishRemark is applied once per chosen remark, in the dialog's order.
                    foreach (CmDishRemark item in frmMoreRemark.dishRemarkList)
                    {
                        AddDishRemark(item);
                    }
                    // Clears the count label, then pushes the edited bill to the second screen.
                    lbDishCout.Text = "";
                    FillSecondScreenData();




                }
                // Focus returns to the dish code box after the dialog whether it was confirmed or
                // cancelled, as long as a row was selected.
                tbCode.Focus();
            }
        }
        #endregion
        #region 菜品组合
        /// <summary>
        /// The order button does exactly what the checkout button does.
        /// </summary>
        void btnOrder_Click(object sender, EventArgs e)
        {
            btnCheckOut_Click(sender, e);
        }
        #endregion
        #region 功能事件
        private void btnBillRemark_Click(object sender, EventArgs e)
        {
            // Bill remarks cannot be edited while the right-hand keys are in bill-selection mode.
            if (rigthKeyStatus == MyCommon.EnumClass.DishPageRigthKeyStatus.SelBill)
            {

                return;
            }

            // Tag + "" turns a null Tag into an empty string, so the dialog always gets the
            // current remark ids as text.
            frmNote frmnote = new frmNote(this.Location.X + 310, this.Location.Y, btnBillRemark.Tag + "");
            if (frmnote.ShowDialog(this) == DialogResult.OK)
            {
                // The trailing full-width semicolon left by the dialog's joined names is trimmed.
                // Text and AccessibleDescription keep the names, while Tag keeps the ids for the
                // next call.
                btnBillRemark.Text = frmnote.remarkName.ToString().TrimEnd('；');
                btnBillRemark.Tag = frmnote.remarkId.ToString();
                btnBillRemark.AccessibleDescription = frmnote.remarkName.ToString().TrimEnd('；');
                //显示到第二屏幕
                FillSecondScreenRemark(frmnote.remarkName.ToString().TrimEnd('；'));
            }
        }

        private void btnOpenDraw_Click(object sender, EventArgs e)
        {
            // The drawer opens and the log entry is written only if the permission check succeeds.
            if (BasicClass.Instance().IsPermissionSucess("Permission_ID_5", this))
            {
                //打开钱箱
                BasicClass.Instance().OpenDrawer(BasicClass.Instance().alManualDrawer);
                // The operation type is logged as its integer enum value in text form.
                BasicClass.Instance().Add_Sys_log(((int)MyCommon.EnumClass.OperationType.OPEN_CASHBOX).ToString(), "打开钱箱");
            }
        }

        void btnLockScreen_Click(object sender, EventArgs e)
        {
            //显示屏幕遮罩层
            MaskLayer maskLayer = new MaskLayer(this);
            // The mask is shown modeless over this form. The lock dialog's ShowDialog then blocks
            // until the lock form closes, and only after that is the mask hidden.
            maskLayer.Show(this);

            frmLock frmLock = new frmLock();
            frmLock.StartPosition = FormStartPosition.CenterParent;
            frmLock.ShowDialog();
            //隐藏屏幕遮罩层
            maskLayer.Hide();
            // After unlocking, the form is set always-on-top.
            this.TopMost = true;
        }
        #endregion
    }
}
