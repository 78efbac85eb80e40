/*
 * Hosts an embedded Chromium browser that shows an order page, and also receives order messages
 * sent from another process as Windows WM_COPYDATA messages. DefWndProc picks out messages whose
 * wParam matches the configured value and hands their type code and JSON text to Mehtod. Mehtod
 * starts a worker thread that runs ReceiveCloudData, which maps the JSON into a bill, dish list
 * and optional delivery record, then prints kitchen and front-desk tickets through shared
 * singletons. A background thread trims memory every five minutes. Closing is cancelled, so the
 * form is only ever hidden.
 */
using GarbeFen;
using MyModel;
using MyCommon;
using MyPrint;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;
using PelroRen;


namespace GarbeFen
{
    public class FrmOnLineBill : Form
    {
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        #region Feild
        /// <summary>
        /// 0x004A is the WM_COPYDATA message id, and DefWndProc acts only on messages with this id.
        /// </summary>
        private static Int32 WMA_InterPro = 0x004A;
        private IContainer components;
        private Label labtitle;
        /// <summary>
        /// Kept so that picRefresh_Click can go back to the start page when the browser is on an
        /// error page or a non-http address.
        /// </summary>
        private string orderUrl = "";
        private MyControl.MyPanel myPanel1;
        private MyControl.MyPicture picRefresh;
        private MyControl.MyPicture picBackDish;
        private Panel panelCheck;
        private CefWebBrowser browser;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labtitle = new System.Windows.Forms.Label();
            this.myPanel1 = new MyControl.MyPanel();
            this.picBackDish = new MyControl.MyPicture();
            this.picRefresh = new MyControl.MyPicture();
            this.panelCheck = new System.Windows.Forms.Panel();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBackDish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // labtitle
            // 
            this.labtitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labtitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(84)))));
            this.labtitle.Font = new System.Drawing.Font("微软雅黑", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labtitle.ForeColor = System.Drawing.Color.White;
            this.labtitle.Location = new System.Drawing.Point(312, 0);
            this.labtitle.Name = "labtitle";
            this.labtitle.Size = new System.Drawing.Size(400, 60);
            this.labtitle.TabIndex = 5;
            this.labtitle.Text = "云订单";
            this.labtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(60)))), ((int)(((byte)(84)))));
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = false;
            this.myPanel1.Controls.Add(this.picBackDish);
            this.myPanel1.Controls.Add(this.picRefresh);
            this.myPanel1.Controls.Add(this.labtitle);
            this.myPanel1.Location = new System.Drawing.Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(1024, 60);
            this.myPanel1.TabIndex = 42;
            // 
            // picBackDish
            // 
            this.picBackDish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picBackDish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBackDish.Location = new System.Drawing.Point(920, 14);
            this.picBackDish.Name = "picBackDish";
            this.picBackDish.Size = new System.Drawing.Size(80, 32);
            this.picBackDish.TabIndex = 8;
            this.picBackDish.TabStop = false;
            this.picBackDish.Click += new System.EventHandler(this.button1_Click);
            // 
            // picRefresh
            // 
            this.picRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRefresh.Location = new System.Drawing.Point(30, 12);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new System.Drawing.Size(36, 36);
            this.picRefresh.TabIndex = 6;
            this.picRefresh.TabStop = false;
            this.picRefresh.Click += new System.EventHandler(this.picRefresh_Click);
            // 
            // panelCheck
            // 
            this.panelCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCheck.Location = new System.Drawing.Point(0, 60);
            this.panelCheck.Name = "panelCheck";
            this.panelCheck.Size = new System.Drawing.Size(1024, 708);
            this.panelCheck.TabIndex = 3;
            // 
            // FrmOnLineBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.panelCheck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmOnLineBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PELTERIX-OnLineBill";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBrowser_FormClosing);
            this.Load += new System.EventHandler(this.FrmOnLineBill_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmOnLineBill_KeyDown);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBackDish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            this.ResumeLayout(false);
        }

        public FrmOnLineBill(string orderUrl)
        {
            this.InitializeComponent();
            // Turns off the WinForms exception for touching controls from a non-UI thread.
            // ReceiveCloudData and timerTick both run on worker threads.
            CheckForIllegalCrossThreadCalls = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            this.Icon = PelroRen.Program.setIcon;
            this.picRefresh.Image = MyResources.ImageResources.refreshOnLineBill;
            this.picBackDish.Image = MyResources.ImageResources.onLineBill_backDish;
            this.orderUrl = orderUrl;
            this.panelCheck.BringToFront();

            // The browser is created here rather than in InitializeComponent. It fills panelCheck
            // and loads orderUrl first.
            browser = new CefWebBrowser();
            browser.StartUrl = orderUrl;
            browser.LoadEnd += Browser_LoadEnd;
            browser.Dock = DockStyle.Fill;
            panelCheck.Controls.Add(browser);   

            // Marked as a background thread so that its endless loop does not keep the process
            // alive once the foreground threads end.
            Thread thread =new Thread(timerTick);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Browser_LoadEnd(object sender, LoadEndEventArgs e)
        {
            
        }

        public void InitLocation(int locationX, int locationY)
        {
            this.isInitLocation = true;
        }



        protected override void DefWndProc(ref Message m)
        {
            // Only a WM_COPYDATA message whose wParam equals onLineBill_wParam is consumed here.
            // Every other message falls through to the base handling.
            if (m.Msg == WMA_InterPro && m.WParam == (IntPtr)Lanvetro8Config.onLineBill_wParam)//收到程序发来的消息
            {
                COPYDATASTRUCT stuData = new COPYDATASTRUCT();
                Type mytype = stuData.GetType();
                // GetLParam marshals the lParam pointer into a new COPYDATASTRUCT, and the
                // instance created above only supplies its type. dwData becomes the numeric type
                // code and lpData the JSON payload.
                stuData = (COPYDATASTRUCT)m.GetLParam(mytype);
                this.Mehtod(stuData.dwData.ToString(), stuData.lpData);
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }

        #region 云端订单
        private void Mehtod(string msgType, string msg)
        {
            // Each message gets its own thread so that parsing and printing do not block the
            // window's message loop. The two values are joined with \x0003 because a parameterized
            // thread start takes a single object.
            var thread = new Thread(ReceiveCloudData);
            string parameter = msgType + '\x0003' + msg;
            thread.Start(parameter);
        }

        private void ReceiveCloudData(object parma)
        {
            try
            {
                Log.BugInfo("接收云端数据:\r\n" + parma, "", "");
                string[] para = ((string)parma).Split(new char[] { '\x0003' });
                // If the payload itself contains \x0003, the split yields more than two parts and
                // the message is dropped without logging.
                if (para.Length != 2) return;

                // A non-numeric type code makes int.Parse throw, and the outer catch then logs the
                // raw payload.
                int type = int.Parse(para[0]);
                // Types 2, 3 and 5 are ignored here. Type 7 only asks the dish form to look for
                // new online bills and prints nothing.
                if (type == 5 || type == 3 || type == 2) return;//5:预约单(到店取) 3:外卖(送餐)  2:堂食 4.预约单  6。究极到店自取  7.厨打  8.扫码  9.下载小程序
                if (type == 7)
                {
                    BasicClass.Instance().myFrmDish.FindNewOnLineBill();
                    return;
                }

                var onLineBill = (OnLineBill)JsonConvert.DeserializeObject(para[1], typeof(OnLineBill));
                // Only type 4 sets isCloudData, which is passed on to the front-desk ticket.
                bool isCloudData = type == 4;//4.修改过的云订单

                #region 订单信息
                var bill = new NorralinBill();
                bill.billNo = onLineBill.billNo;
                bill.isDiyBill = onLineBill.isDiyBill;
                bill.dataFrom = onLineBill.dataFrom;
                // billType must be numeric. Otherwise the whole message is abandoned by the outer
                // catch.
                bill.billType = int.Parse(onLineBill.billType);
                bill.reaName = onLineBill.reaName;
                bill.remarkNameArray = onLineBill.remarkNameArray;
                bill.name = onLineBill.userName;
                bill.memberPriceDiscountMoney = onLineBill.memberPriceDiscountMoney;
                bill.memberDiscountMoney = onLineBill.memberDiscountMoney;
                // The status defaults to 1. Types 6, 8 and 9 set it to 3, 5 and 6 and take payTime
                // from operationTime, while every other type keeps the bill's own payTime.
                bill.billStatus = 1;
                if (type == 6)
                {
                    bill.billStatus = 3;
                    bill.payTime = onLineBill.operationTime;//究极到店自取的状态为3  为了厨打和配送单小票显示    运行厨打（已下单）
                }
                else if (type == 8)
                {
                    bill.billStatus = 5; //5.代客下单支付后信息补全（已下单） 桌台单，外卖单，取餐码现金模式  为了厨打和配送单小票显示 
                    bill.payTime = onLineBill.operationTime; //5。代客下单支付后操作时间
                } else if (type == 9)
                {
                    bill.billStatus = 6; //6。取餐码小程序模式 为了厨打和配送单小票显示 
                    bill.payTime = onLineBill.operationTime; //6.取餐码小程序模式 操作时间
                }
                else
                {
                    bill.payTime = onLineBill.payTime;
                }

                decimal realIntegralMoney = 0;
                // TryParse leaves zero when the text is missing or malformed, so absent amounts
                // count as 0.
                decimal.TryParse(onLineBill.realIntegralMoney, out realIntegralMoney);
                bill.realIntegralMoney = realIntegralMoney;//实际使用积分抵消金额
                decimal packageCost = 0;
                decimal.TryParse(onLineBill.packageCost, out packageCost);
                bill.packageCost = packageCost;//餐盒费
                decimal deliverCost = 0;
                decimal.TryParse(onLineBill.deliverCost, out deliverCost);
                bill.deliverCost = deliverCost;//配送费
                decimal realCouponMoney = 0;
                decimal.TryParse(onLineBill.couponMoney, out realCouponMoney);
                bill.realCouponMoney = realCouponMoney;//实际卡抵消金额

                // The original price adds the discounts back and removes the fees. For example,
                // realTotalCost 50, packageCost 2, deliverCost 5, coupon 3 and integral 1 give 50
                // - 2 - 5 + 3 + 1 = 47.
                bill.oriTotalCost = onLineBill.realTotalCost - packageCost - deliverCost + realCouponMoney + realIntegralMoney;//订单原价

                bill.payableCost = onLineBill.realTotalCost;//订单实付价

                bill.callNo = onLineBill.callNo;
                bill.number = onLineBill.number;
                bill.tableNo = onLineBill.tableNo;
                bill.takeTicketNo = onLineBill.takeTicketNo;
                bill.meiTuanNo = onLineBill.meiTuanNo;

                var billDishes = onLineBill.billDishesList;
                // For WX_SYSTEM orders, remark dishes are taken out of the top-level list and
                // nested under their parent. A dish flagged isHasRemarkDish "1" collects every
                // dish flagged isRemarkDish "1" whose remarkDishId equals its bdId. For any other
                // source, the list is printed unchanged.
                if (onLineBill.dataFrom == ((int)EnumClass.DataFrom.WX_SYSTEM).ToString())
                {
                    List<NorralinBillDishes> bdList = new List<NorralinBillDishes>();
                    foreach (var item in onLineBill.billDishesList)
                    {
                        if ((item.isRemarkDish ?? "") == "1")//备注菜不打印
                            continue;
                        if ((item.isHasRemarkDish ?? "") == "1")//查询该菜是否有备注菜
                        {
                            item.remarkDishList = new List<NorralinBillDishes>();
                            foreach (var r in onLineBill.billDishesList)
                            {
                                if ((r.isRemarkDish ?? "") == "1" && item.bdId == r.remarkDishId)//备注菜
                                    item.remarkDishList.Add(r);
                            }
                        }
                        bdList.Add(item);
                    }
                    billDishes = bdList;
                }

                NorralinBillDelivery delivery = null;
                var paymentList = onLineBill.billPaymentList;
                // A delivery record is built unless two conditions both hold: the source is
                // WX_SYSTEM or STORE_SYSYTEM, and the bill type is Eat or Pack. Any other source,
                // or any other bill type, produces one.
                if (!(onLineBill.dataFrom == ((int)EnumClass.DataFrom.WX_SYSTEM).ToString() || onLineBill.dataFrom == ((int)EnumClass.DataFrom.STORE_SYSYTEM).ToString())
                   || (onLineBill.billType != ((int)EnumClass.BillType.Eat).ToString() && onLineBill.billType != ((int)EnumClass.BillType.Pack).ToString())) //外卖  配送订单
                {
                    delivery = new NorralinBillDelivery();
                    delivery.contactPerson = onLineBill.contactPerson;
                    delivery.contactTel = onLineBill.contactTel;
                    delivery.deliveryRemark = onLineBill.remarkNameArray;
                    delivery.cptName = onLineBill.cptName;
                    // The displayed time depends on the bill type: PROUCHSYSTEM uses
                    // advanceTimeDesc and Since uses wxZtAcceptBillTime. Any other type uses
                    // deliveryTime, or "立即送达" when that is empty. The chosen text is also copied
                    // into bill.timing.
                    if (onLineBill.billType == ((int)EnumClass.BillType.PROUCHSYSTEM).ToString())
                        delivery.deliveryTime = onLineBill.advanceTimeDesc;
                    else if (onLineBill.billType == ((int)EnumClass.BillType.Since).ToString())
                        delivery.deliveryTime = onLineBill.wxZtAcceptBillTime;
                    else
                    {
                        if (string.IsNullOrEmpty(onLineBill.deliveryTime))
                            delivery.deliveryTime = "立即送达";
                        else
                            delivery.deliveryTime = onLineBill.deliveryTime;
                    }

                    delivery.deliveryAddress = onLineBill.deliveryAddress;

                    bill.timing = delivery.deliveryTime;
                    int mealWay = 0;
                    int.TryParse(onLineBill.mealWay, out mealWay);
                    delivery.mealWay = mealWay;
                }

                #endregion

                #region Print
                var expInfo = "";


                // Kitchen tickets are printed only when all three conditions hold: the message
                // type is 1, the source is WX_SYSTEM or SELF_SYSYTEM, and the bill type is not
                // PROUCHSYSTEM.
                if ((onLineBill.dataFrom == ((int)EnumClass.DataFrom.WX_SYSTEM).ToString()
                 || onLineBill.dataFrom == ((int)EnumClass.DataFrom.WX_SYSTEM).ToString()
                 || onLineBill.dataFrom == ((int)EnumClass.DataFrom.SELF_SYSYTEM).ToString()) 
                 && onLineBill.billType != ((int)EnumClass.BillType.PROUCHSYSTEM).ToString())
                {
                    if (type == 1)
                    {
                        #region 厨打
                        // This inner try keeps a kitchen printing failure from stopping the
                        // front-desk ticket below.
                        try
                        {
                            PrintKichen.Instance().PrintKichenTicket(BasicClass.Instance().basicInfo,
                            BasicClass.Instance().printingProductionLineList, bill, billDishes, delivery,
                          BasicClass.Instance().kichenPrintDishNameSetting.setInformation ?? "",
                          BasicClass.Instance().kichenTicketSeqSetting.setInformation ?? "", ref expInfo);
                            // Waits half a second after the kitchen job before the front-desk
                            // ticket is sent.
                            Thread.Sleep(500);
                        }
                        catch (Exception e)
                        {
                            Log.BugInfo("厨打小票失败 ！", e.ToString(), "");
                        }
                        #endregion
                    }
                }

                #region 小票


                try
                {
                    // Writes the phone-display setting into the shared basicInfo before every
                    // front-desk print, so that the printer sees the current value.
                    BasicClass.Instance().basicInfo.isAllDisplayTel = BasicClass.Instance().displayTelSetting.setInformation ?? "";
                    PrintCheckOut.Instance().PrintFrontDeskTicket(BasicClass.Instance().basicInfo,
                    BasicClass.Instance().frontDeskPrintList, bill, billDishes,
                    paymentList, delivery, isCloudData, false, ref expInfo);
                }
                catch (Exception e)
                {
                    Log.BugInfo("小票打印失败 ！\r\n" + parma, e.ToString(), "");
                }


                #endregion
                #endregion
            }
            catch (Exception e)
            {
                // Catches parsing and mapping failures from anywhere above and logs them together
                // with the raw payload.
                Log.BugInfo("小票打印失败 ！\r\n" + parma, e.ToString(), "");
            }
        }

        #endregion

        private void FrmBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling every close keeps the form alive so that it can go on receiving order
            // messages. button1_Click hides it instead.
            e.Cancel = true;
        }

        public void ClearMemory()
        {
            // After a full collection, passing -1 for both sizes asks Windows to trim the process
            // working set. This is done only on NT-based systems.
            GC.Collect();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }

        #region 构造

        private void button1_Click(object sender, EventArgs e)
        {
            // Hides the form instead of closing it and puts the dish form on top.
            this.Hide();
            PelroRen.BasicClass.Instance().myFrmDish.TopMost = true;

        }

        public bool isInitLocation = false;

        private void picRefresh_Click(object sender, EventArgs e)
        {  
            try
            {
                if (null == browser) return;
                if (null == browser.Browser) return;
                // Reloads the current page. If the main frame shows Chromium's error page or any
                // non-http address, it goes back to orderUrl instead. Any exception is swallowed.
                string url = browser.Browser.GetMainFrame().Url ?? "";
                if (url == "data:text/html,chromewebdata" || !url.StartsWith("http"))
                {
                    url = this.orderUrl;
                }
                browser.Browser.GetMainFrame().LoadUrl(url);
                return;
            }
            catch { }
        }

        private void timerTick()
        {
            while(true)
            {
                // 300000 ms is five minutes. The loop never exits and ends only when the process
                // does.
                System.Threading.Thread.Sleep(300000);
                MyCommon.ClearMemory.ClearMemoryMethod("valtefen");
            }
        }

        private void FrmOnLineBill_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Alt+F4 as handled suppresses it when the form receives the key.
            if (e.KeyCode==Keys.F4 && e.Modifiers==Keys.Alt)
            {
                e.Handled = true;
            }
        }

      

        private void FrmOnLineBill_Load(object sender, EventArgs e)
        {
            
        }

        #endregion
    }
}
