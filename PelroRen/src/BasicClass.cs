/*
 * Holds the point-of-sale terminal's process-wide state and shared helpers behind one lazily
 * created instance. InitInfo fills the fields in a fixed order: it loads the restaurant record,
 * then the restaurant, chain and device ids, then every lookup list and device setting that is
 * queried with those ids, and it may start a periodic upload timer. The other methods read that
 * state. They build bill and call numbers inside the business-day window, check cashier
 * permissions, round totals, drive cash drawers and the customer display, and talk to the cloud
 * endpoints. Most members are public fields that other forms read and write directly.
 */
using MyBLL;
using MyCommon;
using MyModel;
using MyPrint;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using GarbeFen;
using System.IO;
using System.Windows.Forms;
using static MyCommon.EnumClass;


namespace PelroRen
{
    /// <summary>
    /// Reached through Instance(), so every caller shares the same fields; InitInfo must have run
    /// before most other members are useful, because they read basicInfo ids or cmRest.
    /// </summary>
    public class BasicClass
    {
        /// <summary>
        /// Each setting starts as an empty object so that readers such as GetMaxBillNo can
        /// dereference it before LoadCallNoSetting runs or when the server returns no row of that
        /// type.
        /// </summary>
        public NorralinCallNoSetting callNoSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting numberSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting displayTelSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting returnBillPrintKichenSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting fastCheckSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting onLineBillSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting callTelSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting estimateAmountSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting kichenPrintDishNameSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting kichenTicketSeqSetting = new NorralinCallNoSetting();
        public NorralinCallNoSetting secondScreenSetting = new NorralinCallNoSetting();
        /// <summary>
        /// Number of bills in the hung (pending) status, refreshed by GetGuanDanCount.
        /// </summary>
        public int guanDanCount = 0;
        public bool isClearBusinessData = false;
        public bool blMaintainAccountLogin = false;
        public bool isHistoryLoginAccount = false;
        public BasicInfo basicInfo = new BasicInfo();
        public CmRest cmRest = null;
        public List<CmRestSecondScreenPic> secondScreenPicList = new List<CmRestSecondScreenPic>();
        public bool isCrossDay = false;
        public string settlementTime = "";
        /// <summary>
        /// Upload interval in minutes; -1 means timed upload is off, and InitInfo turns a stored 0
        /// into -1.
        /// </summary>
        public int uploadDataInterval = -1;
        /// <summary>
        /// Timed-upload state as used by theout: 1 is idle, 2 is running.
        /// </summary>
        public int timingTransferStatus = 1;
        /// <summary>
        /// Manual-upload state; theout skips its tick when this is 2.
        /// </summary>
        public int manualTransferStatus = 1;
        public bool isTrialVesrion = false;
        /// <summary>
        /// Maps a permission id such as "Permission_ID_10" to its perms string; filled once in
        /// InitInfo and read by GetPermission and IsPermissionSucess.
        /// </summary>
        public Hashtable hsCashierPermission = new Hashtable();
        /// <summary>
        /// Perms strings granted to the current login; IsPermissionSucess grants an action without
        /// prompting only when the mapped string is in this list.
        /// </summary>
        public ArrayList alAuthorityPermission = new ArrayList();
        public FrmOnLineBill myFrmOnLineBill = null;
        public List<CmMarketingActivity> marketingActivityList = new List<CmMarketingActivity>();
        public string cloudTransactionUrl = "";//交易端口
        public string cloudUrlPrefix = "";//业务端口
        public string memberApiUrl = "";//会员端口
        public string restReportUrl = "";//报表端口
        public string waimaiApiUrl = "";//外卖端口
        /// <summary>
        /// Format string whose four placeholders are filled in the order chainId, restId, deviceNo
        /// and userId.
        /// </summary>
        public string onLineBillUrl = "order/bill/login?pageType=7&chainId={0}&restId={1}&deviceNo={2}&userId={3}";
        public bool openRecCheck = true;
        /// <summary>
        /// Overwritten in InitInfo from the restaurant record; these defaults apply only until
        /// then.
        /// </summary>
        public MolingMode molingMode = MolingMode.NOTDEAL;
        public CalTypeEnum calTypeEnum = CalTypeEnum.CAL_JIAO;
        public List<CmRestDishGroup> cmRestDishGroupList = new List<CmRestDishGroup>();
        public List<CmDishRemark> cmDishRemarkList = new List<CmDishRemark>();
        public List<CmDishRemarkClass> cmDishRemarkClassList = new List<CmDishRemarkClass>();
        public List<CmPaymentType> cmPaymentTypeList = new List<CmPaymentType>();
        public List<CmPaymentType> cmPaymentTypeRechargeList = new List<CmPaymentType>();
        /// <summary>
        /// Filled by CmPaymentType_BLL.GetPaymentTypeList through its ref parameter.
        /// </summary>
        public Hashtable hsAllPaymentType = new Hashtable();
        public List<CmCashDiscount> cmCashDiscountList = new List<CmCashDiscount>();
        public List<NorralinPrintTemplate> printTemplateList;
        public List<NorralinPrintingProductionLine> printingProductionLineList;
        public List<NorralinPrinterSetting> frontDeskPrintList;
        /// <summary>
        /// Filled together with alAutoDrawer by GetFrontDeskPrintInfo; OpenDrawer casts each entry
        /// of the list it receives to NorralinPrinterSetting.
        /// </summary>
        public ArrayList alManualDrawer;
        public ArrayList alAutoDrawer;
        public DataTable dtDishCategory = new DataTable();
        public CmIntegralRule integralRule = new CmIntegralRule();
        public List<CmStoreRule> cmStoreRuleList = new List<CmStoreRule>();
        public DataTable CardTypeTable = new DataTable();
        /// <summary>
        /// Set only by LoadCustomerDisplaySetting; when it is false, SendCustomerDisplayData does
        /// nothing.
        /// </summary>
        private bool isOpenCustomerDisplay = false;


        /// <summary>
        /// Singleton slot that Instance() fills; Add_Sys_log also reads it directly.
        /// </summary>
        public static BasicClass myBasicClass = null;


        public NorralinScaleSetting norralinScaleSetting;

        public NorralinScaleSetting norralinCustomerDisplaySetting;

        public string ticketImagePath = "";

        /// <summary>
        /// Creates the instance on first call and returns the same one afterwards; no locking is
        /// done, so the first call is expected before threads share it.
        /// </summary>
        public static BasicClass Instance()
        {
            if (myBasicClass == null)
            {
                myBasicClass = new BasicClass();
            }
            return myBasicClass;
        }

        /// <summary>
        /// Hashtable.Add throws on a key that is already present, so this method can run only once
        /// per instance. Later steps depend on basicInfo ids that are copied from cmRest earlier in
        /// the method.
        /// </summary>
        public void InitInfo()
        {
            #region 权限
            // The key is what callers pass to IsPermissionSucess; the value is the string compared
            // against alAuthorityPermission.
            hsCashierPermission.Add("Permission_ID_1", "perms[cashier_frontdesk_tuipin:create]");//退品
            hsCashierPermission.Add("Permission_ID_2", "perms[cashier_frontdesk_zhengdantui:create]");//整单退
            hsCashierPermission.Add("Permission_ID_3", "perms[cashier_frontdesk_miandan:create]");//免单
            hsCashierPermission.Add("Permission_ID_4", "perms[cashier_frontdesk_quxiaowaimaidan:create]");//取消外卖单
            hsCashierPermission.Add("Permission_ID_5", "perms[cashier_frontdesk_kaiqianxiang:create]");//开钱箱
            hsCashierPermission.Add("Permission_ID_6", "perms[cashier_frontdesk_xiugaichongzhijine:update]");//修改充值金额
            hsCashierPermission.Add("Permission_ID_7", "perms[cashier_frontdesk_zhengdanzhekou:create]");//整单打折
            hsCashierPermission.Add("Permission_ID_8", "perms[cashier_frontdesk_usevoucher:create]");//使用代付券
            hsCashierPermission.Add("Permission_ID_9", "perms[cashier_frontdesk_updatetel:update]");//修改备注电话
            hsCashierPermission.Add("Permission_ID_10", "perms[cashier_frontdesk_jiezhang:create]");//结账
            hsCashierPermission.Add("Permission_ID_11", "perms[cashier_frontdesk_jiezhang_shoudongyouhui:create]");//结账折扣优惠（重算）
            
            hsCashierPermission.Add("Permission_ID_100", "perms[cashier_main:create]");//快速结账
            hsCashierPermission.Add("Permission_ID_101", "perms[cashier_main_jiaobanjilu:list]");//交班记录
            hsCashierPermission.Add("Permission_ID_102", "perms[cashier_main_tuidanjilu:list]");//退单记录
            hsCashierPermission.Add("Permission_ID_103", "perms[cashier_main_miandanjilu:list]");//免单记录
            hsCashierPermission.Add("Permission_ID_104", "perms[cashier_main_dayinjishezhi:create]");//打印机设置
            hsCashierPermission.Add("Permission_ID_105", "perms[cashier_main_dianzichengshezhi:create]");//电子秤设置
            hsCashierPermission.Add("Permission_ID_106", "perms[cashier_main_ruanjianshenji:create]");//软件审计
            hsCashierPermission.Add("Permission_ID_108", "perms[cashier_main_workinghours:list]");//营业时间段
            hsCashierPermission.Add("Permission_ID_109", "perms[cashier_main_dayinchanpinxiaoshoumingxi:create]");//打印产品销售明细
      

            hsCashierPermission.Add("Permission_ID_201", "perms[cashier_main_shishouzhuangkuang:create]");//实收情况
            hsCashierPermission.Add("Permission_ID_202", "perms[cashier_main_xiaoshoutongji:create]");//销售统计
            hsCashierPermission.Add("Permission_ID_203", "perms[cashier_main_xiaoshouqushi:create]");//销售趋势
            hsCashierPermission.Add("Permission_ID_204", "perms[cashier_main_canpinxiaoshoupaihang:create]");//餐品销售排行
            hsCashierPermission.Add("Permission_ID_205", "perms[cashier_main_tudanjilu:create]");//退单记录
            hsCashierPermission.Add("Permission_ID_206", "perms[cashier_main_miandanjilu:create]");//免单记录
            hsCashierPermission.Add("Permission_ID_207", "perms[cashier_main_jinrixiaoshoutongji:create]");//今日销售统计
            hsCashierPermission.Add("Permission_ID_208", "perms[cashier_main_jinrishishou:create]");//今日实收
            hsCashierPermission.Add("Permission_ID_209", "perms[cashier_main_dinghuoyuebao:create]");//订货月报
         
            
            hsCashierPermission.Add("Permission_ID_210", "perms[cashier_main_jiaoban:create]");//交班
            #endregion

            #region 小票图片保存
            //窗体打印图片保存
            ticketImagePath = Application.StartupPath;
            ticketImagePath = ticketImagePath.Substring(0, ticketImagePath.LastIndexOf(Path.DirectorySeparatorChar));
            ticketImagePath = ticketImagePath.Substring(0, ticketImagePath.LastIndexOf(Path.DirectorySeparatorChar) + 1) + "ticketImage";
     
            // Creates the folder if it is missing, so later code that saves ticket images under it
            // finds it in place.
            if (!Directory.Exists(ticketImagePath))
            {
                Directory.CreateDirectory(ticketImagePath);
            }
            #endregion
            // The restaurant record supplies the ids that every following query uses; without it
            // the program is closed.
            cmRest = new CmRest_BLL().GetRestList();
            if (cmRest == null)
            {
                Instance().MsgBox("获取餐厅信息失败！");
                Program.CloseProgam();
            }
            else
            {
                //初始化餐厅信息
                basicInfo.chainId = cmRest.chainId;
                basicInfo.deviceNo = cmRest.deviceNo;
                basicInfo.restId = cmRest.restId;
                basicInfo.restCode = cmRest.restCode;
                basicInfo.restName = cmRest.restName;
                // In the trial build the login user is taken from the restaurant record and the
                // password is cleared, since no login screen supplies them.
                if (isTrialVesrion)
                {
                    basicInfo.userId = cmRest.userId;
                    basicInfo.name = cmRest.name;
                    basicInfo.loginUserName = cmRest.loginUserName;
                    basicInfo.userPwd = "";
                }
               
              
                // Enum.Parse accepts either a member name or a numeric string, so the stored value
                // may be in either form.
                molingMode = (MolingMode)Enum.Parse(typeof(MolingMode), cmRest.molingMode.ToString());
                //折扣优惠计算方式
                if (string.IsNullOrEmpty(cmRest.calType))
                {
                    // An empty calculation type defaults to "1" before parsing, so Enum.Parse
                    // never receives an empty string here.
                    cmRest.calType = "1";
                }
                calTypeEnum = (CalTypeEnum)Enum.Parse(typeof(CalTypeEnum), cmRest.calType);

                isCrossDay=cmRest.isCrossDay;
                settlementTime=cmRest.settlementTime;

                uploadDataInterval=cmRest.uploadDataInterval;
                // 0 is folded into -1 so that the timer check further down, which needs a value
                // greater than 0, treats both as off.
                if (uploadDataInterval == 0)
                {
                    uploadDataInterval = -1;
                }

                #region 程序初始化及查询基础信息
                // These loads read basicInfo.restId, chainId and deviceNo, which are set above, so
                // they must stay after that block.
                cmRestDishGroupList = CmRestDishGroup_BLL.Instance().GetDishGroupList();
                cmDishRemarkClassList = CmDishRemarkClass_BLL.Instance().GetCmDishRemarkClassList();
                cmDishRemarkList = CmDishRemark_BLL.Instance().GetDishRemarkList();
                hsAllPaymentType=new Hashtable();
                cmPaymentTypeList = CmPaymentType_BLL.Instance().GetPaymentTypeList(ref hsAllPaymentType);
                cmPaymentTypeRechargeList = CmPaymentType_BLL.Instance().GetPaymentTypeRechargeList();
                 cmCashDiscountList = CmCashDiscount_BLL.Instance().GetCashDiscount();
                 cmStoreRuleList = CmStoreRule_BLL.Instance().GetStoreRuleList(basicInfo.restId, basicInfo.chainId);

                 CardTypeTable = CmMember_BLL.Instance().GetCmMember();
                 integralRule = CmMember_BLL.Instance().GetCmIntegralRule(cmRest.restId);

                 // Active marketing activities are selected by today's date and the current HH:mm,
                 // so the list is a snapshot taken at startup.
                 marketingActivityList = CmMarketingActivity_BLL.Instance().GetCmMarketingActivityList(Convert.ToDateTime(GetCurrentDateTime()).ToString("yyyy-MM-dd"), Convert.ToDateTime(GetCurrentDateTime()).ToString("HH:mm"));

                dtDishCategory = CmDishCategory_BLL.Instance().GetDishCategory(basicInfo.restId);

                //加载打印设置
                GetPrintTemplate();
                // Fills frontDeskPrintList and the two drawer lists; GetKichenPrintInfo fills
                // printingProductionLineList.
                GetFrontDeskPrintInfo();
                GetKichenPrintInfo();
                MyPrint.Forms.Instance().Init(basicInfo.chainId);

                //初始化菜品做法
                CmDishAssist_BLL.Instance().Init();

                //初始化菜品按键
                CmDishKey_BLL.Instance().Init();

                //初始化作废/退菜/改价特殊原因
                CmSpeOpReason_BLL.Instance().Init();
                #endregion

                #region 初始化电子秤等信息
                // Loads the scale settings, then the call-number and related settings, then opens
                // the customer display port if it is enabled.
                LoadScaleSetting();
                LoadCallNoSetting();
                LoadCustomerDisplaySetting();
                #endregion

                
                #region 挂单数量
                // Loads the initial count of hung bills into guanDanCount.
                GetGuanDanCount();
                #endregion

              //  客显显示
                secondScreenPicList=CmRestSecondScreenPic_BLL.Instance().GetSecondScreenPic(cmRest.restId, cmRest.deviceNo, cmRest.chainId);

                #region 定时传送
                // The timer runs only with a positive interval outside the trial build. For
                // example, an interval of 5 gives 5*60*1000 = 300000 ms. AutoReset makes it fire
                // repeatedly, each time on a thread-pool thread.
                if (uploadDataInterval > 0 && !isTrialVesrion)
                {
                    // The timer is kept only in this local variable; its Elapsed handler is
                    // theout.
                    System.Timers.Timer newTimer = new System.Timers.Timer(uploadDataInterval * 60 * 1000);
                    newTimer.Elapsed += new System.Timers.ElapsedEventHandler(theout);
                    newTimer.AutoReset = true;
                    newTimer.Enabled = true;
                }
                #endregion
            }
        }
        /// <summary>
        /// 定时传送
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        public void theout(object source, System.Timers.ElapsedEventArgs e)
        {
            //收银端正在传送时，不自动传送，继续等待下次传送
            if (manualTransferStatus == 2)
            {
                // The tick is dropped, not delayed; the next attempt comes with the following
                // timer tick.
                return;
            }

            if (timingTransferStatus==2)
            {
                // A timed upload already running, for example from an earlier tick that is still
                // in progress because AutoReset fired again, makes this call poll every 10 seconds
                // until the state returns to 1.
                while (true)
                {
                    System.Threading.Thread.Sleep(1000 * 10);
                    if (timingTransferStatus==1)//当手动操作完成时，继续操作自动传送
                    {
                        break;
                    }
                }
            }
            // Marks the timed upload as running; the finally block resets it even if the upload
            // throws.
            timingTransferStatus = 2;
            try
            {
                frmUpLoadData mdc = new frmUpLoadData("");
                //上传数据
                string uploadTime;
                // The cut-off is one minute before now, so data stamped in the last minute waits
                // for a later run.
                uploadTime = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                if (mdc.isHasUpLoadData(uploadTime))
                {
                    // Data is uploaded only when there is data to send and the server answers;
                    // otherwise nothing is sent and the next tick tries again.
                    if (CheckNetStatus.CheckServeStatus())
                    {
                        mdc.UpLoadData(uploadTime);
                    }
                }
            }
            finally
            {
                timingTransferStatus = 1;
            }

        }
        /// <summary>
        /// Maps English day names, as DayOfWeek.ToString() returns them, to "1" through "7" with
        /// Monday = 1 and Sunday = 7; any other input, including a localized name, yields "".
        /// </summary>
        public string Week(string weekName)
        {
            string tempStr = "";
            switch (weekName)
            {
                case "Sunday":
                    tempStr = "7";
                   
                    break;
                case "Monday":
                    tempStr = "1";
                   
                    break;
                case "Tuesday":
                    tempStr = "2";
                   
                    break;
                case "Wednesday":
                    tempStr = "3";
                   
                    break;
                case "Thursday":
                    tempStr = "4";
                   
                    break;
                case "Friday":
                    tempStr = "5";
                  
                    break;
                case "Saturday":
                    tempStr = "6";
                   
                    break;
                default:
                    break;
            }
            return tempStr;
        }


        #region 获取电子秤基础设置信息
        public void LoadScaleSetting()
        {
            // Reloads the scale setting for this chain, restaurant and device; it can be called
            // again after the settings change.
            norralinScaleSetting = NorralinScaleSetting_BLL.Instance().GetModel(basicInfo.chainId, basicInfo.restId, basicInfo.deviceNo);
        }
        #endregion

        #region 获取叫号基础设置信息
        public void LoadCallNoSetting()
        {
            // Each returned row is routed to one field by comparing setType with the enum's
            // integer value as a string. A type missing from the list keeps its previous object,
            // and when two rows share a type the later one wins.
            List<NorralinCallNoSetting> callNoSettingList = NorralinCallNoSetting_BLL.Instance().GetCallNoSettingList(basicInfo.chainId, basicInfo.restId, basicInfo.deviceNo);

            foreach (NorralinCallNoSetting modelInfo in callNoSettingList)
            {
                // For example, if CALLNO has the value 1, only a row whose setType is exactly "1"
                // is matched here.
                if (modelInfo.setType == ((int)MainOtherSetType.CALLNO).ToString())
                {
                    callNoSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.NUMBER).ToString())
                {
                    numberSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.SECOND_SCREEN).ToString())
                {
                    secondScreenSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.DISPLAY_TEL).ToString())
                {
                    displayTelSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.RETURN_BILL_PRINT_KICHEN).ToString())
                {
                    returnBillPrintKichenSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.CALL_TEL).ToString())
                {
                    callTelSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.ESTIMATE_AMOUNT).ToString())
                {
                    estimateAmountSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.KICHEN_PRINT_DISHSET_NAME).ToString())
                {
                    kichenPrintDishNameSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.KICHEN_TICKET_SEQ).ToString())
                {
                    kichenTicketSeqSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.FAST_CHECK).ToString())
                {
                    fastCheckSetting = modelInfo;
                }
                else if (modelInfo.setType == ((int)MainOtherSetType.ON_LINE_BILL).ToString())
                {
                    onLineBillSetting = modelInfo;
                }
            }
            
        }
        #endregion

        #region 获取客显配置信息
        public void LoadCustomerDisplaySetting()
        {
            // The customer display setting comes from the same BLL as the scale, through a
            // separate getter.
            norralinCustomerDisplaySetting = NorralinScaleSetting_BLL.Instance().GetCustomerDisplayModel(basicInfo.chainId, basicInfo.restId, basicInfo.deviceNo);


            // The display is enabled only when a device id is set and status is "1".
            if (!string.IsNullOrEmpty(norralinCustomerDisplaySetting.scaleId) && norralinCustomerDisplaySetting.status == "1")
            {
                // Closes any previously opened port first, so calling this again after a settings
                // change does not leave the old port open.
                CustomerDisplay.Instance().CloseComPort();
                int baudRate = 0;
                // An unparsable or empty baud rate leaves 0, which the next check treats as
                // disabled.
                int.TryParse(norralinCustomerDisplaySetting.baudRate, out baudRate);

                if (baudRate > 0)
                {
                    // Opens the serial port with one stop bit and 8 data bits at the configured
                    // rate.
                    CustomerDisplay.Instance().Init(norralinCustomerDisplaySetting.portName, baudRate, StopBits.One, 8);
                    isOpenCustomerDisplay = true;
                }
                else
                {
                    isOpenCustomerDisplay = false;
                }
             
            }
            else
            {
                isOpenCustomerDisplay = false;
            }
        }
        #endregion

        #region 发送客显数据
        /// <summary>
        /// Shows a total on the customer display only after LoadCustomerDisplaySetting has opened
        /// it; the send result is not checked.
        /// </summary>
        public void SendCustomerDisplayData(decimal DisplayMoney)
        {
            if (!isOpenCustomerDisplay)
            {
                return;
            }

            string sendResult = "";
            CustomerDisplay.Instance().DispiayType = CustomerDispiayType.Total;
            // The "0.##" format drops trailing zeros: 12.50 shows "12.5" and 12.00 shows "12".
            CustomerDisplay.Instance().DisplayData(DisplayMoney.ToString("0.##"),ref sendResult);
        }
        #endregion

        #region 获取当前时间
        public string GetCurrentDateTime()
        {
            // Returns local time as a string; several methods parse this string back with
            // Convert.ToDateTime.
            return System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        #region 获取账单号
        /// <summary>
        /// 获取账单号
        /// </summary>
        /// <returns></returns>
        public string GetMaxBillNo(ref string callNo, ref int currentCallNo)
        {
            string currentTime = "", startTime = "", endTime = "";
            // Gets the business date and the window used to look up today's bills; with cross-day
            // settlement the date can be the previous calendar day.
            GetSettlement(ref currentTime, ref startTime, ref endTime);
            // Business date as yyMMdd, which becomes part of the bill number.
            currentTime = Convert.ToDateTime(currentTime).ToString("yyMMdd");
            //从账单表里获取最大的账单顺序号

            string billNo = NorralinBill_BLL.Instance().GetMaxBillNo(startTime, endTime, basicInfo.restId, basicInfo.chainId, basicInfo.deviceNo);
            // An empty sequence from the bill table is returned unchanged as the bill number, and
            // the call number is left untouched.
            if(string.IsNullOrEmpty(billNo))
                return billNo;
            // The bill number is restCode + yyMMdd + deviceNo + sequence.
            string maxBillNo = basicInfo.restCode + currentTime + basicInfo.deviceNo + billNo;//账单号
            if (!string.IsNullOrEmpty(basicInfo.maxBillNo))//如果是首次获取账单号
            {
                //如果缓存中的账单号与餐厅编号和时间和终端数相同，并且顺序号大于当前库中的顺序号，则以缓存中的账单号为基础进行增加
                if (basicInfo.maxBillNo.Substring(0, basicInfo.maxBillNo.Length - 4) == basicInfo.restCode + currentTime + basicInfo.deviceNo)
                {
                    // The last four characters are taken as the sequence. For example, a cached
                    // sequence of 0007 against a stored 0005 gives 0008; a cached value with a
                    // different prefix or a sequence that is not larger is ignored.
                    if(int.Parse(basicInfo.maxBillNo.Substring(basicInfo.maxBillNo.Length - 4))>int.Parse(billNo))
                    {
                        maxBillNo = basicInfo.restCode + currentTime + basicInfo.deviceNo + Convert.ToString(int.Parse(basicInfo.maxBillNo.Substring(basicInfo.maxBillNo.Length - 4)) + 1).PadLeft(4, '0');
                    }
                }

                basicInfo.maxBillNo = "";//最大账单顺序号只初始一次
            }
            // Without a call-number setting, or with both bounds 0, the call number is the last
            // five characters of the bill number.
            if (string.IsNullOrEmpty(callNoSetting.cnsId) || ((callNoSetting.callNoBegin == 0) && (callNoSetting.callNoEnd == 0)))//没有叫号设置时，取流水号后五位
            {
                callNo = maxBillNo.Substring(maxBillNo.Length - 5);
            }
            else
            {
                 // The next call number within the configured range for this business window; -1
                 // makes the whole method return "", which callers must treat as failure.
                 currentCallNo = NorralinBill_BLL.Instance().GetCurrentCallNo(startTime, endTime, callNoSetting.callNoBegin, callNoSetting.callNoEnd);
                if (currentCallNo == -1)
                {
                    return "";
                }
                // Pads to the digit count of callNoEnd. For example, with end 999, current 7 and
                // prefix "A", the result is "A007". currentCallNo is assigned only on this branch.
                callNo = callNoSetting.prefix + currentCallNo.ToString().PadLeft(callNoSetting.callNoEnd.ToString().Length, '0');
            }
            return maxBillNo;
        }
        #endregion

        #region 获取挂单数量
        public void GetGuanDanCount()
        {
            // Counts this device's bills whose status is the hung status value.
            guanDanCount = NorralinBill_BLL.Instance().GetGuanDanCount(((int)BillStatus.guadan).ToString(), basicInfo.restId, basicInfo.chainId, basicInfo.deviceNo);
        }
        #endregion
        #region 获取结算时间
        /// <summary>
        /// 获取当前结算时间
        /// </summary>
        /// <param name="currentDateTime">当前日期，对跨日设置的进行调整，1：前日期(2013-01-01 2:00:00)则营业日期为2012-12-31</param>
        /// <param name="startDateTime">起始时间,用于查询条件</param>
        /// <param name="endDateTime">结算时间,用于查询条件</param>
        public void GetSettlement(ref string currentDateTime, ref string startDateTime, ref string endDateTime)
        {
            // With no cross-day setting the window is midnight to the next midnight of the current
            // date.
            currentDateTime = Convert.ToDateTime(GetCurrentDateTime()).ToString("yyyy-MM-dd");//当前时间
            startDateTime = Convert.ToDateTime(GetCurrentDateTime()).ToString("yyyy-MM-dd") + " 00:00:00";
            endDateTime = Convert.ToDateTime(GetCurrentDateTime()).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00";

            if (isCrossDay)
            {
                // Both strings parse to today's date with the given time of day, so the difference
                // compares only times. For example, at 02:00 with settlement at 05:00 it is
                // negative.
                TimeSpan ts2 = Convert.ToDateTime(Convert.ToDateTime(GetCurrentDateTime()).ToString("HH:mm:ss")) - Convert.ToDateTime(settlementTime);
                if (ts2.TotalSeconds >= 0)//大于等于营业结算时间
                {
                    // At or after the settlement time, the business day runs from today's
                    // settlement time to tomorrow's.
                    startDateTime = Convert.ToDateTime(GetCurrentDateTime()).ToString("yyyy-MM-dd") + " " + settlementTime;
                    endDateTime = Convert.ToDateTime(GetCurrentDateTime()).AddDays(1).ToString("yyyy-MM-dd") + " " + settlementTime;
                }
                else//小于营业结算时间
                {
                    // Before the settlement time, the moment still belongs to yesterday's business
                    // day, so the date and the window both move back one day.
                    currentDateTime = Convert.ToDateTime(GetCurrentDateTime()).AddDays(-1).ToString("yyyy-MM-dd");//当前时间往前推一天
                    startDateTime = Convert.ToDateTime(GetCurrentDateTime()).AddDays(-1).ToString("yyyy-MM-dd") + " " + settlementTime;
                    endDateTime = Convert.ToDateTime(GetCurrentDateTime()).ToString("yyyy-MM-dd") + " " + settlementTime;

                }
            }
        }

        /// <summary>
        /// 获取当前结算时间
        /// </summary>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        public void GetSettlement(string selectDate, ref string startDateTime, ref string endDateTime)
        {
            // selectDate must be parsable by Convert.ToDateTime; the window covers that single
            // day.
            startDateTime = selectDate + " 00:00:00";
            endDateTime = Convert.ToDateTime(selectDate).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00";
            if (isCrossDay)//跨日处理
            {
                // With cross-day settlement, the window instead runs from the settlement time on
                // selectDate to the same time on the next day.
                startDateTime = Convert.ToDateTime(startDateTime).ToString("yyyy-MM-dd") + " " + settlementTime;
                endDateTime = Convert.ToDateTime(startDateTime).AddDays(1).ToString("yyyy-MM-dd") + " " + settlementTime;
            }
        }


        /// <summary>
        /// 交班和回收现金查询当前时间
        /// </summary>
        /// <param name="startDateTime"></param>
        /// <param name="endDateTime"></param>
        public void TimeSpanSelectData(ref string startDateTime, ref string endDateTime)
        {
            // The caller passes in start and end dates. The end is pushed one day later so that
            // the whole business day of the end date is included, starting at the settlement time
            // or at midnight.
            if (isCrossDay)//跨日处理
            {
                startDateTime = Convert.ToDateTime(startDateTime).ToString("yyyy-MM-dd") + " " + settlementTime;
                endDateTime = Convert.ToDateTime(endDateTime).AddDays(1).ToString("yyyy-MM-dd") + " " + settlementTime;
            }
            else
            {
                startDateTime = Convert.ToDateTime(startDateTime).ToString("yyyy-MM-dd") + " 00:00:00";
                endDateTime = Convert.ToDateTime(endDateTime).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00";
            }

        }


        #endregion

        #region 获取收银打印配置
        public void GetFrontDeskPrintInfo()
        {
            //收银打印机
            frontDeskPrintList = new List<NorralinPrinterSetting>();
            alAutoDrawer = new ArrayList();
            alManualDrawer = new ArrayList();
            NorralinPrinterSetting_BLL.Instance().GetPrintInfo(ref frontDeskPrintList, ref alAutoDrawer, ref alManualDrawer, basicInfo.restId, basicInfo.chainId, basicInfo.deviceNo);
        }
        #endregion

        #region 获取厨打打印配置
        public void GetKichenPrintInfo()
        {
            // Recreated for the same reason: the BLL fills the list passed by ref.
            printingProductionLineList = new List<NorralinPrintingProductionLine>();
            NorralinPrintingProductionLine_BLL.Instance().GetPrintProductionLineList(ref printingProductionLineList, basicInfo.chainId, basicInfo.restId, basicInfo.deviceNo);
        }
        #endregion

        #region 打印模板加载
        public void GetPrintTemplate()
        {
            printTemplateList = NorralinPrintTemplate_BLL.Instance().GetPrintTemplateList(basicInfo.chainId, basicInfo.restId, basicInfo.deviceNo);
           
        }
        #endregion

        #region 弹出提示信息窗口
        /// <summary>
        /// 弹出提示信息窗口
        /// </summary>
        /// <param name="msgInfo"></param>
        public void MsgBox(string msgInfo)
        {
            // Modal: the call blocks until the user closes the message.
            new FrmMsg(msgInfo).ShowDialog();
        }
        #endregion
        #region 是否确认窗口
        public bool IsMsgBox(string msgInfo)
        {
            // Only an OK result counts as confirmation; any other close returns false.
            if (new FrmIsMsg(msgInfo).ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 弹出错误信息窗口
        /// <summary>
        /// 弹出错误信息窗口
        /// </summary>
        /// <param name="errorInfo"></param>
        public void ErrorBox(string errorInfo)
        {
            // Non-modal, unlike MsgBox; the caller continues at once.
            new frmError(errorInfo).Show();
        }
        #endregion

        #region 弹出成功信息窗口
        /// <summary>
        /// 弹出成功信息窗口
        /// </summary>
        /// <param name="successInfo"></param>
        public void SuccessBox(string successInfo)
        {
            new frmSuccess(successInfo).Show();
        }
        #endregion

        #region 判断是否有权限
        /// <summary>
        /// Reports only whether the string is one of the known perms strings in
        /// hsCashierPermission, compared case-insensitively; it does not consult the user's grants
        /// in alAuthorityPermission. Null or empty input returns false.
        /// </summary>
        public bool GetPermission(string permission)
        {
            if(string.IsNullOrEmpty(permission))
            {
                return false;
            }
            bool isPermission = false;
            foreach (DictionaryEntry hs in hsCashierPermission)
            {
                if (Convert.ToString(hs.Value).ToLower() == permission.ToLower())
                {
                    isPermission = true;
                    break;
                }
            }

            return isPermission;
        }
        #endregion
        #region 权限窗口
        /// <summary>
        /// 权限窗口
        /// </summary>
        /// <returns></returns>
        public bool IsPermissionSucess(string permissionId, Form main)
        {
            // The trial build grants every action without a check.
            if (isTrialVesrion)
            {
                return true;
            }

            // A maintenance-account login bypasses all checks except Permission_ID_11, the
            // recalculated checkout discount, which still goes through the normal check.
            if (Instance().blMaintainAccountLogin && permissionId != "Permission_ID_11")
            {
                return true;
            }

            bool isPermission = false;
            
            // An unknown id yields a null lookup, which Convert.ToString turns into "", so unless
            // "" is granted the user is prompted.
            if (!Instance().alAuthorityPermission.Contains(Convert.ToString(Instance().hsCashierPermission[permissionId])))
            {
                MaskLayer ob = null;
                if (main != null)
                {
                    // A mask layer dims the owner form while the authorization dialog is open.
                    ob = new MaskLayer(main);
                    ob.Show(main);
                }

                // Someone with the right can authorize here; an OK result grants the action for
                // this call only, and nothing is added to alAuthorityPermission.
                frmPermission frm = new frmPermission(permissionId);

                if (main != null)
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                }
                else
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    isPermission = true;
                }
                if (ob != null)
                {
                    ob.Hide();
                    // After the mask is hidden the owner form is made topmost again; this runs
                    // only when a mask was shown, so main is not null here.
                    main.TopMost = true;
                }
            }
            else
            {
                isPermission = true;
            }

            return isPermission;
        }

        #endregion

        #region 记录系统日志信息
        /// <summary>
        /// 记录系统日志信息
        /// </summary>
        public void Add_Sys_log(string Logtype, string nodes)
        {
            try
            {
                // Reads cmRest and the login fields, so it is meaningful only after InitInfo has
                // loaded the restaurant.
                string currenttime = myBasicClass.GetCurrentDateTime();
                NorralinRestSysLog model = new NorralinRestSysLog();
                model.rslId = Lanvetro8Config.GetGuid();
                model.chainId = cmRest.chainId;
                model.restId = cmRest.restId;
                model.deviceNo = cmRest.deviceNo;
                model.actionType = Logtype;
                // Logtype must name an OperationType member (case-insensitive); otherwise
                // Enum.Parse throws and the catch below only logs the failure, so no entry is
                // written.
                model.content = EnumDescriptionClass.GetDescription((OperationType)Enum.Parse(typeof(OperationType), Logtype, true));
                model.userName = basicInfo.name;
                model.createBy = basicInfo.userId;
                model.updateBy = basicInfo.userId;
                model.userId = basicInfo.userId;
                model.createTime = currenttime;
                model.updateTime = currenttime;
                model.notes = nodes;
                NorralinRestSysLog_BLL.Instance().Add(model);
            }
            catch (Exception ex)
            {
                Log.BugInfo("日志添加失败！", ex.ToString(), "");
            }
        }
        #endregion

        #region 打开现金钱箱
        /// <summary>
        /// 打开现金钱箱
        /// </summary>
        /// <param name="alCashDrawer">现金钱箱索引</param>
        public void OpenDrawer(ArrayList alCashDrawer)
        {
            // Holds the ports, printer names and IPs already triggered, so a drawer shared by
            // several printer entries opens only once per call.
            ArrayList portList = new ArrayList();
            for (int i = 0; i < alCashDrawer.Count; i++)
            {
                NorralinPrinterSetting printerSetting = (NorralinPrinterSetting)alCashDrawer[i];
                //驱动

                if (printerSetting.isDriver)
                {
                    // A driver printer is opened through its system printer name; an entry with an
                    // empty name is skipped.
                    if (!string.IsNullOrEmpty(printerSetting.sysName) && !portList.Contains(printerSetting.sysName))
                    {
                        portList.Add(printerSetting.sysName);
                        OpenCashDrawer.OpenDrawerExec(printerSetting.sysName);
                    }

                }
                else
                {
                    //网口
                    if (printerSetting.noDrivePortType == ((int)NoDrivePortType.netPort).ToString())
                    {
                        if(!portList.Contains(printerSetting.printerIp))
                        {
                            portList.Add(printerSetting.printerIp);
                            // A network drawer is keyed by IP and opened with a baud rate of 0.
                            CashDrawer.OpenDrawer(printerSetting.printerIp, 0);
                        }
                    }
                    else if (printerSetting.noDrivePortType == ((int)NoDrivePortType.comPort).ToString())
                    {
                        if (!portList.Contains(printerSetting.noDrivePortName))
                        {
                            portList.Add(printerSetting.noDrivePortName);
                            int baudRate = 0;
                            // A serial drawer uses its configured baud rate; an unparsable value
                            // becomes 0.
                            int.TryParse(printerSetting.baudRate, out baudRate);
                            CashDrawer.OpenDrawer(printerSetting.noDrivePortName, baudRate);
                        }

                    }
                    else
                    {
                        // Any other port type is opened by port name with a baud rate of 0.
                        if (!portList.Contains(printerSetting.noDrivePortName))
                        {
                            portList.Add(printerSetting.noDrivePortName);
                            CashDrawer.OpenDrawer(printerSetting.noDrivePortName, 0);
                        }
                    }
                }
            }
        }
        #endregion
        #region 各种计算要用到的函数

        /// <summary>
        /// 计算抹零金额
        /// </summary>
        /// <returns></returns>
        public decimal MoLingCal(decimal realTotalCost )
        {
            decimal moLingPrice = 0;
            // The two-decimal text is used by the string-based CAL_JIAO branches below.
            string realTotalMoney = realTotalCost.ToString("F2");
            switch (Instance().molingMode)
            {
                case MolingMode.NOTDEAL:
                    moLingPrice = 0;
                    break;
                case MolingMode.SI_SHE_WU_RU:
                    if (calTypeEnum == CalTypeEnum.CAL_YUAN)
                    {
                        // Rounds to whole units. For example, 12.34 gives 12.34 - 12 = 0.34 and
                        // 12.60 gives 12.60 - 13 = -0.40.
                        moLingPrice = realTotalCost - Convert.ToDecimal(realTotalCost.ToString("F0"));
                    }
                    else if (calTypeEnum == CalTypeEnum.CAL_JIAO)
                    {
                        // Rounds to tenths. For example, 12.34 gives 0.04 and 12.36 gives 12.36 -
                        // 12.4 = -0.04.
                        moLingPrice = realTotalCost - Convert.ToDecimal(realTotalCost.ToString("F1")); 
                    }
                    break;
                case MolingMode.QUAN_SHE:
                    if (calTypeEnum == CalTypeEnum.CAL_YUAN)
                    {
                         // Always rounds down to whole units: 12.34 gives 0.34.
                         moLingPrice= (realTotalCost - (int)realTotalCost);
                    }
                    else if (calTypeEnum == CalTypeEnum.CAL_JIAO)
                    {

                        // Drops the hundredths digit from the text: "12.34" becomes 12.3, giving
                        // 0.04.
                        moLingPrice = realTotalCost - Convert.ToDecimal(realTotalMoney.Substring(0, realTotalMoney.Length - 1)); 
                    }
                    break;
                case MolingMode.QUAN_RU:
                    if (calTypeEnum == CalTypeEnum.CAL_YUAN)
                    {
                        if ((realTotalCost - (int)realTotalCost) > 0)
                        {
                            // Always rounds up to the next whole unit when there is any fraction:
                            // 12.34 gives 12.34 - 13 = -0.66, while 12.00 stays 0.
                            moLingPrice= (realTotalCost - ((int)realTotalCost + 1));
                        }
                    }
                    else if (calTypeEnum == CalTypeEnum.CAL_JIAO)
                    {

                        //以分位为个位
                        if (Convert.ToInt32(realTotalMoney.Substring(realTotalMoney.Length - 1)) > 0)
                        {
                            // With a nonzero hundredths digit, the total rounds up to the next
                            // tenth: 12.34 gives 12.34 - 12.3 - 0.1 = -0.06; a hundredths digit of
                            // 0 leaves 0.
                            moLingPrice= realTotalCost -Convert.ToDecimal( realTotalMoney.Substring(0, realTotalMoney.Length - 1))  - 0.1M;//直接取角位计算
                        }
                    }
                    break;
                default:
                    break;
            }
            return moLingPrice;
        }
        #endregion

        #region 获取会员手机验证码
        /// <summary>
        /// 获取会员手机验证码
        /// </summary>
        /// <param name="MobileCode">会员手机号</param>
        /// <param name="CheckMobileCode">验证码</param>
        /// <param name="mbId">会员id</param>
        /// <param name="resultCode">接口返回的返回码（0.成功）</param>
        /// <param name="resultDesc">失败时返回的原因说明</param>
        /// <returns></returns>
        public string GetMemberMobileCode(string MobileCode, string CheckMobileCode, string mbId, ref string resultCode, ref string resultDesc)
        {
            string SaasMobileCheckCode = string.Empty;//平台短信验证码
            // The request carries this terminal's ids, the login user, the phone number, the
            // member id and the code typed by the user, serialized to JSON.
            string sendParms = MyCommon.GetLanvetro8Link.createJsonParams(new MyModel.ApiMember_GetMobileCode()
            {
                restId = Instance().basicInfo.restId,
                chainId = Instance().basicInfo.chainId,
                deviceNo = Instance().basicInfo.deviceNo,
                userId=Instance().basicInfo.userId,
                mobile = MobileCode,
                mbId = mbId,
                checkMobileCode = CheckMobileCode
            });
            string rData = "";
            string url = string.Format("{0}{1}", Instance().memberApiUrl, Lanvetro8Config.memberMobileCode);

            // Posts with a 30-second timeout; the bool argument is passed as given.
            if (SendDataToCloud.SendPostDataToCloud(url, sendParms, ref rData, true, 30))
            {
                MyModel.ApiMember_ReciveMobileCode reciveMobileCode = JsonConvert.DeserializeObject<MyModel.ApiMember_ReciveMobileCode>(rData);
                resultCode = reciveMobileCode.resultCode;

                // Only "200" counts as success, and the returned value is the verification code
                // the service reports; every failure returns an empty string and sets resultDesc.
                if (resultCode == "200")
                {
                    SaasMobileCheckCode = reciveMobileCode.verificationCode;
                }
                else
                {
                    resultDesc = reciveMobileCode.resultDesc ?? "";
                    Log.BugInfo("发送短信码失败\r\n" + url + "\r\n", rData ?? "", "");
                }
            }
            else
            {
                // On a transport failure the raw response text, if any, becomes the failure
                // reason.
                resultDesc = rData ?? "";
                Log.BugInfo("发送短信码失败\r\n" + url + "\r\n", rData ?? "", "");
            }

            return SaasMobileCheckCode;
        }

        #endregion

      

        public System.Drawing.Point mainLocation = new System.Drawing.Point(0, 0);//收银聚焦菜品欢迎页面
        public frmDish myFrmDish=null;//菜品欢迎页面，用于MaskLayer中的parentFrm

        #region 获取客显屏幕
        /// <summary>
        /// 获取客显屏幕
        /// </summary>
        public Screen GetSecondScreen()
        {
            // Returns the first non-primary screen, or null when only one monitor is attached.
            Screen secondScreen = null;
            foreach (var screen in Screen.AllScreens)
            {
                if (screen.Primary == false)
                {
                    secondScreen = screen;
                    break;
                }
            }
            return secondScreen;
        }
        #endregion

        public FrmSecondScreen myFrmSecondScreen = null;//客显页面，用于MaskLayer中的parentFrm
        public void OpenUrl(string url)
        {
            try
            {
                //Mono 6.8 的 Process.Start(url) 找到 xdg-open 后并不运行它：直接由 xdg-open 打开默认浏览器
                System.Diagnostics.Process.Start("xdg-open", url);

            }
            catch (Exception ex)
            {
                Log.BugInfo("打开网页失败!\r\n" + url, ex.ToString(), "");
                // A failed launch is logged and the user is asked to check for a default browser;
                // nothing is rethrown.
                MsgBox("请查检是否设置默认浏览器!!!");
            }
        }

        #region 查询服务器时间
        public void SetSysTime()
        {
            // Runs on a background thread so the network call does not block the caller, and it
            // does not keep the process alive at exit.
            System.Threading.Thread myThread;
           myThread=new System.Threading.Thread(SetSysTimeMethod);
            myThread.IsBackground = true;
            myThread.Start();

        }
        public void SetSysTimeMethod()
        {
            try
            {
                // The path from Lanvetro8Config is a format string filled with chainId, restId and
                // deviceNo.
                string getUrl = string.Format(Instance().cloudUrlPrefix + Lanvetro8Config.getSysTime, Instance().basicInfo.chainId, Instance().basicInfo.restId, Instance().basicInfo.deviceNo);
                string requestResult = "";
                bool IsDataFromCloudSucceed = false;
                IsDataFromCloudSucceed = SendDataToCloud.SendGetDataToUrl(getUrl, ref requestResult, true, 5);
                if (!IsDataFromCloudSucceed)
                {
                    return;
                }
                MyModel.ApiJson apiResult = (MyModel.ApiJson)JsonConvert.DeserializeObject(requestResult, typeof(MyModel.ApiJson));
                if ((apiResult.resultCode ?? "") == "200")
                {
                    if (!string.IsNullOrEmpty(apiResult.message))
                    {
                        DateTime serverTime = Convert.ToDateTime(apiResult.message);
                        DateTime bjTime = System.DateTime.Now;
                        // The clock is changed only when it is off by more than 60 seconds. For
                        // example, local 10:00:00 against server 10:01:30 is 90 seconds, so the
                        // system time is set.
                        if (Math.Abs((bjTime - serverTime).TotalSeconds) > 60)//误差超过60秒
                        {
                            SystemDateTime.SetSysTime(serverTime);
                        }
                    }
                }
            }
            catch
            {
               
            }
        }

        #endregion

        #region 判断是否可连接服务器
        /// <summary>
        /// Probes any base URL with the same server-time request used by SetSysTimeMethod; true
        /// only for resultCode "200", false on any failure or exception.
        /// </summary>
        public bool ConnectionServerStatus(string serverUrl)
        {
            bool status = false;
            try
            {
                string getUrl = string.Format(serverUrl + Lanvetro8Config.getSysTime, Instance().basicInfo.chainId, Instance().basicInfo.restId, Instance().basicInfo.deviceNo);
                string requestResult = "";
                bool IsDataFromCloudSucceed = false;
                IsDataFromCloudSucceed = SendDataToCloud.SendGetDataToUrl(getUrl, ref requestResult, false, 5);
                if (!IsDataFromCloudSucceed)
                {
                    return false;
                }
                MyModel.ApiJson apiResult = (MyModel.ApiJson)JsonConvert.DeserializeObject(requestResult, typeof(MyModel.ApiJson));
                if ((apiResult.resultCode ?? "") == "200")
                {
                    status = true;
                }
            }
            catch
            {
                
            }

            return status;
        }
        #endregion
    }
}
