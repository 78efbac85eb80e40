// A stand-in for the chain's cloud server: the state it keeps (seeded from seed.json, then changed by the
// requests): stores, store users, member cards, coupons, recharge rules, trades, scan-pay payers, uploaded
// change-log rows and the basic data released to the stores.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public class Store
    {
        public string chainId = "";
        public string restId = "";
        public string restCode = "";
        public string restName = "";
    }

    public class StoreUser
    {
        public string chainId = "";
        public string userId = "";
        public string loginUserName = "";
        public string password = "";
        public string name = "";
        public List<string> permission = new List<string>();
    }

    public class CardClass
    {
        public string mcclassId = "";
        public string name = "";
        public string isCanPaid = "1";
        public string isCanIntegral = "1";
        public string isCanMemberPrice = "1";
        public string isCanDiscount = "1";
        public int discount = 100;
        /// <summary>消费每元积分</summary>
        public decimal consumeIntegralRate = 1;
        /// <summary>充值每元积分</summary>
        public decimal rechargeIntegralRate = 0;
    }

    public class Member
    {
        public string mbId = "";
        public string chainId = "";
        public string name = "";
        public string gender = "";
        public string mobile = "";
        public string memberLevel = "1";
        public int memberGrowthValue = 0;
    }

    public class Card
    {
        public string mcId = "";
        public string mbId = "";
        public string cardNo = "";
        /// <summary>1 会员卡 2 储值卡（消费卡）</summary>
        public string cardType = "1";
        public string mcclassId = "";
        /// <summary>1 待激活 2 正常 3 挂失 4 注销</summary>
        public string cardStatus = "2";
        public string isPhysicalCard = "1";
        public string pwd = "";
        public decimal balance = 0;
        public decimal giveBalance = 0;
        public decimal frozenAmount = 0;
        public int integral = 0;
        public string cardIssueTime = "";
        /// <summary>副卡所属主卡</summary>
        public string masterMcId = "";
    }

    public class Coupon
    {
        public string mcoId = "";
        public string mbId = "";
        public string couponId = "";
        public string couponName = "";
        public string couponTypeName = "";
        /// <summary>0 现金券 1 折扣券 2 菜品券</summary>
        public string couponType = "0";
        public string couponMoney = "0";
        public string couponDiscount = "";
        public string applyMoney = "0";
        public string validityDateBegin = "";
        public string validityDateEnd = "";
        public string applyDishDesc = "";
        public string applyRestDesc = "";
        public string couponNotes = "";
        /// <summary>适用菜品/品类：空 全部 1 按菜品规格（daId）2 按品类（categoryId）</summary>
        public string dishOrCategory = "";
        public List<string> dishOrCategoryList = new List<string>();
        /// <summary>0 未使用 1 已使用</summary>
        public string status = "0";
        public string verifyRestName = "";
        public string useTradeNo = "";
    }

    /// <summary>积分兑换项</summary>
    public class ExchangeItem
    {
        public string iescrId = "";
        public string couponId = "";
        public string couponName = "";
        public string couponType = "0";
        public string couponMoney = "0";
        public string couponDiscount = "";
        public string applyMoney = "0";
        public int needIntegral = 0;
        public int couponCount = 1;
        public int validityDay = 30;
        public string consumeScene = "";
    }

    public class StoreRule
    {
        public string sruleId = "";
        public decimal rechargeMoney = 0;
        public decimal giveMoney = 0;
    }

    /// <summary>扫码付款人（付款码 → 钱包余额）</summary>
    public class Payer
    {
        public string authCode = "";
        public string name = "";
        public decimal balance = 0;
        public string mbId = "";
    }

    /// <summary>交易号及其结果</summary>
    public class Trade
    {
        public string tradeNo = "";
        /// <summary>recharge / openCard / checkout / scanPay</summary>
        public string kind = "";
        public string chainId = "";
        public string restId = "";
        public string deviceNo = "";
        public string mbId = "";
        public string mcId = "";
        public string ccId = "";
        public string paymentType = "";
        public string billId = "";
        public string authCode = "";
        public decimal money = 0;
        /// <summary>TOS_000 已创建 TOS_001 支付中 TOS_002 已完成 TOS_003 失败 TOS_004 已撤销</summary>
        public string status = "TOS_000";
        public string statusDesc = "";
        public decimal realPart = 0;
        public decimal givePart = 0;
        public decimal ccRealPart = 0;
        public decimal ccGivePart = 0;
        public int addIntegral = 0;
        public List<string> usedCoupons = new List<string>();
        public JObject request;
        public JObject result;
        public string createTime = "";
    }

    public class RechargeOrder
    {
        public string tradeNo = "";
        public string mbId = "";
        public string mcId = "";
        public string restId = "";
        public string deviceNo = "";
        public string operationName = "";
        public decimal rechargeMoney = 0;
        public decimal giveMoney = 0;
        public decimal originalBalance = 0;
        public decimal currentBalance = 0;
        public int addIntegral = 0;
        public int currentIntegral = 0;
        public string createTime = "";
        public JToken memberPayment;
    }

    /// <summary>上传的变更记录：表 + 主键 → 最新一行</summary>
    public class UploadedRow
    {
        public string chainId = "";
        public string restId = "";
        public string deviceNo = "";
        public string ntable = "";
        public string nidKey = "";
        public string nidValue = "";
        public string nop = "";
        public Dictionary<string, string> columns = new Dictionary<string, string>();
        public string uploadTime = "";
    }

    public class DataRelease
    {
        public string dataVersion = "1";
        /// <summary>表名 → 行（列名 → 值）</summary>
        public Dictionary<string, List<Dictionary<string, string>>> tables = new Dictionary<string, List<Dictionary<string, string>>>();
    }

    public class CloudState
    {
        public int port = 0;
        public List<Store> stores = new List<Store>();
        public List<StoreUser> users = new List<StoreUser>();
        public List<CardClass> cardClasses = new List<CardClass>();
        public List<Member> members = new List<Member>();
        public List<Card> cards = new List<Card>();
        public List<Coupon> coupons = new List<Coupon>();
        public List<ExchangeItem> exchangeItems = new List<ExchangeItem>();
        public List<StoreRule> storeRules = new List<StoreRule>();
        public List<Payer> payers = new List<Payer>();
        public DataRelease dataRelease = new DataRelease();

        [JsonIgnore] public List<Trade> trades = new List<Trade>();
        [JsonIgnore] public List<RechargeOrder> rechargeOrders = new List<RechargeOrder>();
        [JsonIgnore] public List<UploadedRow> uploadedRows = new List<UploadedRow>();
        [JsonIgnore] public List<JObject> exceptionRecords = new List<JObject>();
        /// <summary>设备已下载的数据版本：chainId/restId/deviceNo → 版本</summary>
        [JsonIgnore] public Dictionary<string, string> downloadedVersions = new Dictionary<string, string>();
        /// <summary>会员支付码 → 卡</summary>
        [JsonIgnore] public Dictionary<string, string> payCodes = new Dictionary<string, string>();
        [JsonIgnore] public readonly object Lock = new object();
        [JsonIgnore] private long serial = 0;

        public static CloudState Load(string path)
        {
            CloudState state = JsonConvert.DeserializeObject<CloudState>(File.ReadAllText(path));
            return state ?? new CloudState();
        }

        /// <summary>
        /// 新编号：前缀 + 时间 + 序号
        /// </summary>
        public string NewNo(string prefix)
        {
            serial++;
            return prefix + DateTime.Now.ToString("yyyyMMddHHmmss") + serial.ToString("0000");
        }

        public string NewCouponId()
        {
            int max = 0;
            foreach (Coupon c in coupons)
            {
                int id;
                if (int.TryParse(c.mcoId, out id) && id > max) max = id;
            }
            return (max + 1).ToString();
        }

        public Store FindStore(string chainId, string restId)
        {
            return stores.FirstOrDefault(s => s.chainId == chainId && s.restId == restId);
        }

        public Member FindMember(string mbId)
        {
            return members.FirstOrDefault(m => m.mbId == mbId);
        }

        public Card FindCard(string mcId)
        {
            return cards.FirstOrDefault(c => c.mcId == mcId);
        }

        /// <summary>会员的主卡（会员卡，非副卡）</summary>
        public Card MainCard(string mbId)
        {
            return cards.FirstOrDefault(c => c.mbId == mbId && c.cardType == "1" && c.masterMcId == "")
                ?? cards.FirstOrDefault(c => c.mbId == mbId);
        }

        public CardClass FindClass(string mcclassId)
        {
            return cardClasses.FirstOrDefault(c => c.mcclassId == mcclassId) ?? new CardClass() { mcclassId = mcclassId, name = "" };
        }

        public Trade FindTrade(string tradeNo)
        {
            return trades.FirstOrDefault(t => t.tradeNo == tradeNo);
        }

        public static string Money(decimal value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }

        public static decimal ToMoney(string text)
        {
            decimal value;
            decimal.TryParse((text ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string Today()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }
    }
}
