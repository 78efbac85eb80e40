using System;

/// <summary>
/// Lanvetro8的配置信息文件
/// mac地址,login文件中加密 加密key
/// </summary>
public class Lanvetro8Config
{
    //登录中使用
    public const string key = "<encryption-key-placeholder>";


    //连锁门店系统的版本信息
    public const string versionNum = "5.0.3";
    public const string sqlVersion = "5.0.3";
    //强制升级必须连续(上一次是实际的版本号。现在要兼容java字符串格式去掉点)
    public const int versionSeq = 55;
    public const string companyName = "北京智腾通达科技有限责任公司";
    public const string Lanvetro8Text = "连锁门店系统";
    public const string defaultUserId = "1";
    public const string trialMacAddress = "<trial-device-id-placeholder>";

    /// <summary>
    /// 套餐分隔符
    /// </summary>
    public const string setDishProx = "   - ";

    /// <summary>
    /// 套餐分类编码
    /// </summary>
    public const string setDishCategoryCode = "taocan";

    /// <summary>
    /// 获取GUID
    /// </summary>
    /// <returns></returns>
    public static string GetGuid()
    {
        return Guid.NewGuid().ToString("N");
    }

    /// <summary>
    /// 获取当前时间戳
    /// </summary>
    /// <returns></returns>
    public static string GetTimeStamp()
    {
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)); // 当地时区
        // Milliseconds since 1970-01-01 UTC; for example 1970-01-01 00:00:01 UTC gives "1000". The
        // local startTime above is computed but not used.
        TimeSpan toNow = new TimeSpan(DateTime.UtcNow.Ticks - new System.DateTime(1970, 1, 1, 0, 0, 0).Ticks);
        return (long)toNow.TotalMilliseconds + "";
    }

    public static DateTime UnixTimestampToDateTime(string timeStamp)
    {
        System.DateTime dtStart = new System.DateTime(1970, 1, 1, 0, 0, 0);
        long lTime = long.Parse(timeStamp);
        // The result has Kind Unspecified and holds UTC wall time, with no local-zone conversion;
        // a non-numeric string throws on parse.
        return dtStart.AddMilliseconds(lTime);
    }

    public static string GetTimeStamp(string datetime)
    {
        DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // The parsed time is converted to UTC, consistent with the no-argument overload.
        TimeSpan toNow = new TimeSpan(Convert.ToDateTime(datetime).ToUniversalTime().Ticks - new System.DateTime(1970, 1, 1, 0, 0, 0).Ticks);
        return (long)toNow.TotalMilliseconds + "";
    }


    public static int onLineBill_wParam = 50646923; //WM_POST_ONLINE_BILL


    #region 连锁门店
    /// <summary>
    /// 获取云端时间
    /// </summary>
    public static string getSysTime = "rest/stc/getSysTime?chainId={0}&restId={1}&deviceNo={2}";

    /// <summary>
    /// 检查设备绑定状态
    /// </summary>
    public static string checkbindingstatus = "rest/cashregister/checkbindingstatus/{0}/{1}?deviceno={2}&mac={3}&dataversion={4}&softversion={5}";

    /// <summary>
    /// 绑定MAC
    /// </summary>
    public static string bindmac = "rest/cashregister/bindmac?devicecdkey={0}&mac={1}";

    /// <summary>
    /// 获取注册时放开的验证码
    /// </summary>
    public static string getMobileCodeRegister = "rest/restLogin/getMobileCodeRegister";

    /// <summary>
    /// 新的修改账号的验证码
    /// </summary>
    public static string validateMobileCodeByModule = "rest/restLogin/validateMobileCodeByModule";

    /// <summary>
    /// 下载云端数据成功
    /// </summary>
    public static string downloadsuccess = "rest/dataRelease/downloadsuccess/{0}/{1}?dataversion={2}&deviceno={3}";

    /// <summary>
    /// 登陆路径
    /// </summary>
    public static string loginUrl = "rest/restLogin/login/{0}/{1}?username={2}&password={3}&deviceno={4}";

    /// <summary>
    /// 获取验证码
    /// </summary>
    public static string sendvc = "rest/sm/sendvc/{0}/{1}?mobile={2}";

    /// <summary>
    /// 修改密码
    /// </summary>
    public static string cpw = "rest/sm/cpw/{0}/{1}?mobile={2}&vcode={3}&npw={4}";

    /// <summary>
    /// 临时授权
    /// </summary>
    public static string temporaryauthority = "rest/restLogin/temporaryauthority/{0}/{1}?username={2}&password={3}&perm={4}";


    //线上账单通知
    /// <summary>
    /// 获取通知信息
    /// </summary>
    public static string takeoutinfoUrl = "rest/memberShip/takeoutinfo/{0}/{1}?mobile={2}";

    /// <summary>
    /// 上传门店会员充值统计数据
    /// </summary>
    public static string cardRechargeStat = "rest/dataRelease/cardRechargeStat/{0}/{1}?deviceno={2}";

    /// <summary>
    /// 上传门店会员充值订单
    /// </summary>
    public static string cardRechargeOrder = "rest/dataRelease/cardRechargeOrder/{0}/{1}?deviceno={2}&shiftid={3}&shifttime={4}";

    /// <summary>
    /// 推送门店大类销售统计数据
    /// </summary>
    public static string categorysalesstat = "rest/dataRelease/categorysalesstat/{0}/{1}";

    /// <summary>
    /// 记录异常
    /// </summary>
    public static string recordRestExceptionInfo = "restExceptionData/recordRestExceptionInfo";


    /// <summary>
    /// 下载历史清款记录
    /// </summary>
    public static string searchShiftRecord = "rest/dataRelease/searchShiftRecord?chainId={0}&restId={1}&deviceNo={2}&startDate={3}&endDate={4}&shiftName={5}&pageNumber={6}&pageSize={7}";

    public static string restTodayBussiness = "rest/dataRelease/restTodayBussiness/{0}/{1}?selectDate={2}";

    /// <summary>
    /// 检查升级
    /// </summary>
    public static string canbeupgrade = "rest/version/canbeupgrade/{0}/{1}?deviceno={2}";
    #endregion

    #region 会员相关 search
    /// <summary>
    /// 查询会员优惠券详情
    /// </summary>
    public static string searchCouponDetail = "member/info/searchCouponDetail";

    /// <summary>
    /// 查询会员优惠券
    /// </summary>
    public static string searchMemberCoupon = "member/coupon/searchMemberCoupon";

    /// <summary>
    /// 使用优惠券
    /// </summary>
    public static string useMemberCoupon = "member/coupon/useMemberCoupon";

    /// <summary>
    /// 查询可兑换优惠券
    /// </summary>
    public static string canExchangeInfo = "member/card/integral/exchange/canExchangeInfo";

    /// <summary>
    /// 积分兑换优惠券 
    /// </summary>
    public static string integralExchange = "member/card/integral/exchange/integralExchange";

    /// <summary>
    /// 余额充值冻结
    /// </summary>
    public static string balanceFrozen = "member/card/frozen/balanceFrozen";

    /// <summary>
    /// 会员查询优惠券列表
    /// </summary>
    public static string searchMemberCoupons = "member/info/searchMemberCoupons";

    /// <summary>
    /// 会员充值操作记录
    /// </summary>
    public static string memberRechargeRecord = "member/info/searchMemberInfoForRecharge";
    /// <summary>
    /// 会员充值操作记录
    /// </summary>
    public static string searchMemberInfoForRechargeByMbId = "member/info/searchMemberInfoForRechargeByMbId";
    #endregion

    #region 会员相关 修改提交
    /// <summary>
    /// 修改会员密码
    /// </summary>
    public static string memberAlterPwd = "member/editMemberPwd/editMemberPwd";

    /// <summary>
    /// 会员换卡
    /// </summary>
    public static string memberChangeCard = "member/reissueMemberCard/reissueMemberCard";

    /// <summary>
    /// 修改会员卡状态
    /// </summary>
    public static string memberChangeCardStatus = "member/editMemberCardStatus/editMemberCardStatus";

    /// <summary>
    /// 修改会员手机号 
    /// </summary>
    public static string memberAlterMobile = "member/editMemberMobile/editMemberMobile";

    /// <summary>
    /// 会员验证短信验证码 
    /// </summary>
    public static string memberMobileCode = "member/info/validateMobile";

    /// <summary>
    /// 开卡获取交易号 
    /// </summary>
    public static string memberGetTradeNo = "member/openMemberCard/openMemberCardForCheck";

    /// <summary>
    /// 开卡完成 
    /// </summary>
    public static string memberGiveCard = "member/openMemberCard/openMemberCardFinish";

    /// <summary>
    /// 服务器获取交易单号（开卡）
    /// </summary>
    public static string openMemberCardForCheck = "member/memberThirdPart/openMemberCardForCheck"; 

    /// <summary>
    /// 服务器获取交易流水号（开卡）
    /// </summary>
    public static string openMemberCardFinish = "member/memberThirdPart/openMemberCardFinish";


    /// <summary>
    /// 会员充值获取交易号 
    /// </summary>
    public static string memberGetRechargeTradeNo = "member/openMemberCard/memeberCardRechargeForTradeNo";

    /// <summary>
    /// 会员充值 
    /// </summary>
    public static string memberRecharge = "member/openMemberCard/memberCardRechargeFinish";

    /// <summary>
    /// 服务器获取交易单号（充值）
    /// </summary>
    public static string memeberCardRechargeForTradeNo = "member/memberThirdPart/memeberCardRechargeForTradeNo";

    /// <summary>
    /// 服务器获取交易流水号（充值）
    /// </summary>
    public static string memberCardRechargeFinish = "member/memberThirdPart/memberCardRechargeFinish";

    /// <summary>
    /// 支付结果查询 
    /// </summary>
    public static string memberScanPayResult = "member/memberThirdPart/scanPayResult";

    /// <summary>
    /// 查询会员信息 
    /// </summary>
    public static string memberFindInfo = "member/info/search";

    /// <summary>
    /// 快速查询会员信息 
    /// </summary>
    public static string quickSearch = "member/info/quickSearch";


    //会员结账相关
    /// <summary>
    /// 会员结账获取交易号 
    /// </summary>
    public static string memberGetCheckOutTradeNo = "member/memberJiezhang/memeberJiezhangForTradeNo";

    /// <summary>
    /// 会员结账 
    /// </summary>
    public static string memberCheckOut = "member/memberJiezhang/memberJiezhangFinish";
    #endregion

    #region 微信接口
    /// <summary>
    /// 获取微信交易号
    /// </summary>
    public static string scanPayTradeNo = "wx/scanPayTradeNo";

    /// <summary>
    /// 微信刷卡
    /// </summary>
    public static string scanPay = "wx/scanPay";

    /// <summary>
    /// 微信刷卡结果查询
    /// </summary>
    public static string scanPayResult = "wx/scanPayResult";

    /// <summary>
    /// 微信刷卡退款 
    /// </summary>
    public static string refund = "wx/refund";

    /// <summary>
    /// 微信账单撤销 
    /// </summary>
    public static string wxCancel = "wx/cancel";
    #endregion

    /// <summary>
    /// 发票管理
    /// </summary>
    public static string btnInvoicePath = "rest/login?pageType=1&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 已付账单
    /// </summary>
    public static string btnPaidPath = "rest/login?pageType=2&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 统计报表
    /// </summary>
    public static string btnStatisticsPath = "rest/login?pageType=3&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 销售统计
    /// </summary>
    public static string btnSalesPath = "rest/login?pageType=4&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 销售走势
    /// </summary>
    public static string btntrendsPath = "rest/login?pageType=5&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 退单统计
    /// </summary>
    public static string btnChargebackPath = "rest/login?pageType=6&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 免单统计
    /// </summary>
    public static string btnFreePath = "rest/login?pageType=7&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 预算报表
    /// </summary>
    public static string stOrderForm = "rest/login?pageType=20&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 月收入统计
    /// </summary>
    public static string MonthlyReport = "rest/login?pageType=21&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    /// <summary>
    /// 点击占比
    /// </summary>
    public static string hoursForm = "rest/login?pageType=22&userId={0}&chainId={1}&restId={2}&deviceNo={3}";

    #region 会员相关
    /// <summary>
    /// 会员信息
    /// </summary>
    public static string btnEmpInfoPath = "rest/restImproveMemberInfo/goMainForm/{0}/{1}";

    /// <summary>
    /// 会员信息流水
    /// </summary>
    public static string btnflowPath = "rest/memberFundsFlow/searchMemberFundsFlowRecord/{0}/{1}";

    /// <summary>
    /// 消费卡
    /// </summary>
    public static string btncardPath = "rest/restConsumeCard/goMainForm/{0}/{1}";
    #endregion
}
