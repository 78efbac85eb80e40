// A stand-in for the chain's cloud server: the member API (memberApiUrl + "member/...") and scan pay
// ("wx/..."). Requests arrive as md5&timestamp&json (checked in Program.ParseSigned); answers are
// computed from the request and the member cards, coupons, trades and payers in CloudState.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static class MemberApi
    {
        private static CloudState State { get { return Program.State; } }
        private static readonly Random random = new Random();

        public static object Handle(string path, JObject d)
        {
            switch (path)
            {
                case "member/info/search": return Search(d);
                case "member/info/searchMemberCoupons": return SearchCoupons(d);
                case "member/info/searchCouponDetail": return CouponDetail(d);
                case "member/info/searchMemberInfoForRechargeByMbId": return RechargeRecord(d);
                case "member/info/validateMobile": return ValidateMobile(d);
                case "member/openMemberCard/memeberCardRechargeForTradeNo": return NewTrade(d, "recharge");
                case "member/memberThirdPart/memeberCardRechargeForTradeNo": return NewTrade(d, "recharge");
                case "member/openMemberCard/openMemberCardForCheck": return NewTrade(d, "openCard");
                case "member/memberThirdPart/openMemberCardForCheck": return NewTrade(d, "openCard");
                case "member/memberJiezhang/memeberJiezhangForTradeNo": return NewTrade(d, "checkout");
                case "wx/scanPayTradeNo": return NewTrade(d, "scanPay");
                case "member/openMemberCard/memberCardRechargeFinish": return Finish(d, "recharge", false);
                case "member/openMemberCard/openMemberCardFinish": return Finish(d, "openCard", false);
                case "member/memberThirdPart/memberCardRechargeFinish": return Finish(d, "recharge", true);
                case "member/memberThirdPart/openMemberCardFinish": return Finish(d, "openCard", true);
                case "member/memberThirdPart/scanPayResult": return MemberScanPayResult(d);
                case "member/memberJiezhang/memberJiezhangFinish": return CheckOut(d);
                case "member/editMemberCardStatus/editMemberCardStatus": return ChangeCardStatus(d);
                case "member/editMemberMobile/editMemberMobile": return AlterMobile(d);
                case "member/editMemberPwd/editMemberPwd": return AlterPwd(d);
                case "member/reissueMemberCard/reissueMemberCard": return ReissueCard(d);
                case "member/card/frozen/balanceFrozen": return BalanceFrozen(d);
                case "member/card/integral/exchange/canExchangeInfo": return CanExchangeInfo(d);
                case "member/card/integral/exchange/integralExchange": return IntegralExchange(d);
                case "wx/scanPay": return ScanPay(d);
                case "wx/scanPayResult": return ScanPayResult(d);
                case "wx/cancel": return Cancel(d, "撤销");
                case "wx/refund": return Cancel(d, "退款");
            }
            return null;
        }

        #region 公共
        private static string S(JObject d, string key)
        {
            JToken token = d[key];
            return token == null || token.Type == JTokenType.Null ? "" : token.ToString().Trim();
        }

        private static JObject Fail(string code, string desc)
        {
            return new JObject() { { "resultCode", code }, { "resultDesc", desc } };
        }

        private static JObject Ok(string desc)
        {
            return Fail("200", desc);
        }

        /// <summary>
        /// 会员属于请求的连锁（请求不带连锁时不限）
        /// </summary>
        private static Member MemberOf(string mbId, JObject d)
        {
            Member member = State.FindMember(mbId);
            string chainId = S(d, "chainId");
            if (member == null || (chainId != "" && member.chainId != chainId)) return null;
            return member;
        }

        private static Card CardOf(string mcId, JObject d)
        {
            Card card = State.FindCard(mcId);
            if (card == null || MemberOf(card.mbId, d) == null) return null;
            return card;
        }

        private static decimal Total(Card card)
        {
            return card.balance + card.giveBalance;
        }

        private static bool IsValid(Coupon c)
        {
            string today = CloudState.Today();
            return (c.validityDateBegin == "" || string.CompareOrdinal(c.validityDateBegin.Substring(0, Math.Min(10, c.validityDateBegin.Length)), today) <= 0)
                && (c.validityDateEnd == "" || string.CompareOrdinal(c.validityDateEnd.Substring(0, Math.Min(10, c.validityDateEnd.Length)), today) >= 0);
        }

        private static JObject CouponJson(Coupon c)
        {
            return new JObject()
            {
                { "mcoId", c.mcoId }, { "couponId", c.couponId }, { "couponCode", c.couponId }, { "couponName", c.couponName },
                { "couponTypeName", c.couponTypeName }, { "couponType", c.couponType }, { "couponMoney", c.couponMoney },
                { "couponDiscount", c.couponDiscount }, { "applyMoney", c.applyMoney }, { "validityDateBegin", c.validityDateBegin },
                { "validityDateEnd", c.validityDateEnd }, { "verifyRestName", c.verifyRestName }, { "applyDishDesc", c.applyDishDesc },
                { "applyRestDesc", c.applyRestDesc }, { "couponNotes", c.couponNotes }, { "isUsed", c.status },
                { "dishOrCategory", c.dishOrCategory }, { "dishOrCategoryList", new JArray(c.dishOrCategoryList) }
            };
        }

        private static string NewTradeNo()
        {
            return State.NewNo("T");
        }
        #endregion

        #region 查询会员
        /// <summary>
        /// 按卡号（刷卡时取“=”前）、手机号或卡ID查会员；按本单金额算出可用的优惠券
        /// </summary>
        private static JObject Search(JObject d)
        {
            string mcId = S(d, "mcId");
            string cardNo = S(d, "cardNo").Split('=')[0].Trim();
            string mobile = S(d, "mobile");
            Card card = null;
            if (mcId != "")
            {
                card = State.FindCard(mcId);
            }
            else if (cardNo != "")
            {
                card = State.cards.FirstOrDefault(c => c.cardNo == cardNo);
            }
            else if (mobile != "")
            {
                Member byMobile = State.members.FirstOrDefault(m => m.mobile == mobile && m.chainId == S(d, "chainId"));
                card = byMobile == null ? null : State.MainCard(byMobile.mbId);
            }
            Member member = card == null ? null : MemberOf(card.mbId, d);
            if (member == null)
            {
                return Fail("404", "查无此会员！");
            }
            if (card.cardStatus == "4")
            {
                return Fail("410", "此卡已注销！");
            }
            CardClass cardClass = State.FindClass(card.mcclassId);
            string payCode = "MP" + random.Next(100000000, 999999999).ToString();
            State.payCodes[payCode] = card.mcId;

            JObject r = Ok("成功");
            r["mbId"] = member.mbId;
            r["mcId"] = card.mcId;
            r["name"] = member.name;
            r["gender"] = member.gender;
            r["mobile"] = member.mobile;
            r["cardNo"] = card.cardNo;
            r["cardType"] = card.cardType;
            r["cardStatus"] = card.cardStatus;
            r["isPhysicalCard"] = card.isPhysicalCard;
            r["cardIssueTime"] = card.cardIssueTime;
            r["pwd"] = card.pwd;
            r["currentBalance"] = CloudState.Money(Total(card));
            r["frozenAmount"] = CloudState.Money(card.frozenAmount);
            r["currentIntegral"] = card.integral.ToString();
            r["memberGrowthValue"] = member.memberGrowthValue.ToString();
            r["memberLevel"] = member.memberLevel;
            r["memberPayCode"] = payCode;
            r["memberCardClass"] = new JObject()
            {
                { "mcclassId", cardClass.mcclassId }, { "name", cardClass.name }, { "isCanPaid", cardClass.isCanPaid },
                { "isCanIntegral", cardClass.isCanIntegral }, { "isCanMemberPrice", cardClass.isCanMemberPrice },
                { "isCanDiscount", cardClass.isCanDiscount }, { "discount", cardClass.discount }
            };

            JArray suppCards = new JArray();
            foreach (Card supp in State.cards.Where(c => c.masterMcId != "" && c.masterMcId == card.mcId))
            {
                suppCards.Add(new JObject() { { "mcId", supp.mcId }, { "cardNo", supp.cardNo }, { "currentBalance", Total(supp) }, { "isMasterCard", false } });
            }
            r["suppCardList"] = suppCards;

            // 本单可用优惠券：满额（applyMoney）按应付金额判断，折扣券按可折扣金额算出可减金额
            decimal payableCost = CloudState.ToMoney(S(d, "payableCost"));
            decimal discountBillMoney = CloudState.ToMoney(S(d, "canUseDiscountBillMoney"));
            List<string> bdIds = new List<string>();
            if (d["billDishList"] is JArray)
            {
                foreach (JToken dish in (JArray)d["billDishList"])
                {
                    if (dish["bdId"] != null && dish["bdId"].Type != JTokenType.Null) bdIds.Add(dish["bdId"].ToString());
                }
            }
            JArray cash = new JArray(), discount = new JArray(), gift = new JArray();
            if (card.cardType == "1")
            {
                foreach (Coupon c in State.coupons.Where(c => c.mbId == member.mbId && c.status == "0" && IsValid(c)))
                {
                    JObject item = CouponJson(c);
                    item["isCanBeUse"] = CloudState.ToMoney(c.applyMoney) <= payableCost ? "1" : "0";
                    if (c.couponType == "1")
                    {
                        decimal rate = CloudState.ToMoney(c.couponDiscount);
                        item["canReductionMoney"] = Math.Round(discountBillMoney * (100 - rate) / 100, 2);
                        item["bdIds"] = string.Join(",", bdIds);
                        discount.Add(item);
                    }
                    else if (c.couponType == "2")
                    {
                        item["canReductionMoney"] = 0;
                        item["bdIds"] = "";
                        gift.Add(item);
                    }
                    else
                    {
                        item["canReductionMoney"] = CloudState.ToMoney(c.couponMoney);
                        item["bdIds"] = "";
                        cash.Add(item);
                    }
                }
            }
            r["canUseCouponList"] = cash;
            r["canUseDiscountCouponList"] = discount;
            r["canUseGiftCouponList"] = gift;
            return r;
        }

        /// <summary>
        /// 会员优惠券分页：0 未使用（未过期）1 已使用 2 已过期
        /// </summary>
        private static JObject SearchCoupons(JObject d)
        {
            Member member = MemberOf(S(d, "mbId"), d);
            if (member == null)
            {
                return Fail("404", "查无此会员！");
            }
            string status = S(d, "memberCouponStatus");
            int pageNumber, pageSize;
            if (!int.TryParse(S(d, "pageNumber"), out pageNumber) || pageNumber < 1) pageNumber = 1;
            if (!int.TryParse(S(d, "pageSize"), out pageSize) || pageSize < 1) pageSize = 10;
            string today = CloudState.Today();
            List<Coupon> list = State.coupons.Where(c => c.mbId == member.mbId).Where(c =>
                status == "1" ? c.status == "1"
                : status == "2" ? c.status == "0" && c.validityDateEnd != "" && string.CompareOrdinal(c.validityDateEnd, today) < 0
                : c.status == "0" && (c.validityDateEnd == "" || string.CompareOrdinal(c.validityDateEnd, today) >= 0))
                .OrderBy(c => c.validityDateEnd, StringComparer.Ordinal).ThenBy(c => c.mcoId, StringComparer.Ordinal).ToList();
            JObject r = Ok("成功");
            r["memberCouponCount"] = list.Count.ToString();
            r["memberCouponList"] = new JArray(list.Skip((pageNumber - 1) * pageSize).Take(pageSize).Select(CouponJson));
            return r;
        }

        private static JObject CouponDetail(JObject d)
        {
            Coupon coupon = State.coupons.FirstOrDefault(c => c.mcoId == S(d, "mcoId"));
            if (coupon == null || MemberOf(coupon.mbId, d) == null)
            {
                return Fail("404", "查无此优惠券！");
            }
            JObject r = Ok("成功");
            r["memberCoupon"] = CouponJson(coupon);
            return r;
        }

        private static JObject RechargeRecord(JObject d)
        {
            Member member = MemberOf(S(d, "mbId"), d);
            if (member == null)
            {
                return Fail("404", "查无此会员！");
            }
            Card card = State.MainCard(member.mbId);
            JArray orders = new JArray();
            foreach (RechargeOrder o in State.rechargeOrders.Where(o => o.mbId == member.mbId).OrderByDescending(o => o.createTime, StringComparer.Ordinal))
            {
                Store store = State.FindStore(member.chainId, o.restId);
                orders.Add(new JObject()
                {
                    { "tradeNo", o.tradeNo }, { "rechargeMoney", CloudState.Money(o.rechargeMoney) }, { "giveMoney", CloudState.Money(o.giveMoney) },
                    { "realRechargeMoney", CloudState.Money(o.rechargeMoney) }, { "originalBalance", CloudState.Money(o.originalBalance) },
                    { "currentBalance", CloudState.Money(o.currentBalance) }, { "addIntegral", o.addIntegral.ToString() },
                    { "currentIntegral", o.currentIntegral.ToString() }, { "createTime", o.createTime }, { "operationName", o.operationName },
                    { "deviceNo", o.deviceNo }, { "mobile", member.mobile }, { "cardNo", card == null ? "" : card.cardNo },
                    { "memberName", member.name }, { "isPhysicalCard", card == null ? "" : card.isPhysicalCard }, { "dataFrom", "1" },
                    { "restName", store == null ? o.restId : store.restName }, { "memberPayment", o.memberPayment ?? new JArray() }
                });
            }
            JObject r = Ok("成功");
            r["mbId"] = member.mbId;
            r["name"] = member.name;
            r["mobile"] = member.mobile;
            r["cardNo"] = card == null ? "" : card.cardNo;
            r["isPhysicalCard"] = card == null ? "" : card.isPhysicalCard;
            r["rechargeCount"] = orders.Count.ToString();
            r["memberRechargeOrders"] = orders;
            return r;
        }

        /// <summary>
        /// 发短信验证码（本服务不发短信，验证码随应答返回并打印在控制台）；checkMobileCode=1 时手机号不能已是会员
        /// </summary>
        private static JObject ValidateMobile(JObject d)
        {
            string mobile = S(d, "mobile");
            if (mobile.Length != 11)
            {
                return Fail("400", "手机号不正确！");
            }
            if (S(d, "checkMobileCode") == "1" && State.members.Any(m => m.mobile == mobile && m.chainId == S(d, "chainId") && m.mbId != S(d, "mbId")))
            {
                return Fail("409", "该手机号已是会员！");
            }
            string code = random.Next(0, 1000000).ToString("000000");
            Console.WriteLine("短信验证码 " + mobile + ": " + code);
            JObject r = Ok("验证码已发送");
            r["verificationCode"] = code;
            return r;
        }
        #endregion

        #region 交易号、开卡、充值
        /// <summary>
        /// 生成交易号：充值/结账要求会员存在，开卡要求手机号还不是会员
        /// </summary>
        private static JObject NewTrade(JObject d, string kind)
        {
            Trade trade = new Trade() { kind = kind, chainId = S(d, "chainId"), restId = S(d, "restId"), deviceNo = S(d, "deviceNo"), paymentType = S(d, "paymentType"), createTime = CloudState.Now() };
            if (kind == "recharge" || kind == "checkout")
            {
                Member member = MemberOf(S(d, "mbId"), d);
                if (member == null)
                {
                    return Fail("404", "查无此会员！");
                }
                if (kind == "checkout" && S(d, "memberPayCode") != "" && !State.payCodes.ContainsKey(S(d, "memberPayCode")))
                {
                    return Fail("403", "会员支付码已失效，请重新查询会员！");
                }
                Card card = kind == "checkout" && State.payCodes.ContainsKey(S(d, "memberPayCode")) ? State.FindCard(State.payCodes[S(d, "memberPayCode")]) : State.MainCard(member.mbId);
                trade.mbId = member.mbId;
                trade.mcId = card == null ? "" : card.mcId;
            }
            else if (kind == "openCard")
            {
                if (S(d, "mobile") != "" && State.members.Any(m => m.mobile == S(d, "mobile") && m.chainId == trade.chainId))
                {
                    return Fail("409", "该手机号已是会员！");
                }
            }
            trade.tradeNo = NewTradeNo();
            State.trades.Add(trade);
            JObject r = Ok("成功");
            r["tradeNo"] = trade.tradeNo;
            r["mcId"] = trade.mcId;
            return r;
        }

        /// <summary>
        /// 充值或开卡完成。线下支付直接完成；扫码支付（authCode）先登记为支付中（TOS_001），由 scanPayResult 轮询时向付款人扣款后完成
        /// </summary>
        private static JObject Finish(JObject d, string kind, bool isScanPay)
        {
            Trade trade = State.FindTrade(S(d, "tradeNo"));
            if (trade == null || trade.kind != kind)
            {
                return Fail("404", "交易号不存在！");
            }
            if (trade.status == "TOS_002")
            {
                return trade.result;
            }
            if (trade.status != "TOS_000" && trade.status != "TOS_003")
            {
                return Fail(trade.status, trade.statusDesc);
            }
            string error = kind == "openCard" ? CheckOpenCard(d) : CheckRecharge(d);
            if (error != null)
            {
                return Fail("400", error);
            }
            trade.request = d;
            trade.money = CloudState.ToMoney(S(d, "money"));
            if (!isScanPay)
            {
                return Complete(trade);
            }
            Payer payer = State.payers.FirstOrDefault(p => p.authCode == S(d, "authCode"));
            if (payer == null)
            {
                trade.status = "TOS_003";
                trade.statusDesc = "付款码无效，请顾客刷新付款码！";
                return Fail(trade.status, trade.statusDesc);
            }
            trade.authCode = payer.authCode;
            trade.status = "TOS_001";
            trade.statusDesc = "等待顾客支付";
            return Fail(trade.status, trade.statusDesc);
        }

        private static JObject MemberScanPayResult(JObject d)
        {
            Trade trade = State.FindTrade(S(d, "tradeNo"));
            if (trade == null || (trade.kind != "recharge" && trade.kind != "openCard"))
            {
                return Fail("404", "交易号不存在！");
            }
            if (trade.status == "TOS_002")
            {
                return trade.result;
            }
            if (trade.status != "TOS_001")
            {
                return Fail(trade.status == "TOS_000" ? "TOS_003" : trade.status, trade.statusDesc == "" ? "交易未支付" : trade.statusDesc);
            }
            Payer payer = State.payers.First(p => p.authCode == trade.authCode);
            if (payer.balance < trade.money)
            {
                trade.status = "TOS_003";
                trade.statusDesc = "顾客余额不足，支付失败！";
                return Fail(trade.status, trade.statusDesc);
            }
            string error = trade.kind == "openCard" ? CheckOpenCard(trade.request) : CheckRecharge(trade.request);
            if (error != null)
            {
                trade.status = "TOS_003";
                trade.statusDesc = error;
                return Fail(trade.status, trade.statusDesc);
            }
            payer.balance -= trade.money;
            JObject r = Complete(trade);
            r["resultCode"] = "TOS_002";
            return r;
        }

        private static string CheckRecharge(JObject d)
        {
            Member member = MemberOf(S(d, "mbId"), d);
            Card card = member == null ? null : State.MainCard(member.mbId);
            if (card == null) return "查无此会员！";
            if (card.cardStatus != "2") return "此卡不是正常状态，不能充值！";
            if (CloudState.ToMoney(S(d, "money")) <= 0) return "充值金额必须大于0！";
            return null;
        }

        private static string CheckOpenCard(JObject d)
        {
            string mobile = S(d, "mobile");
            if (mobile.Length != 11) return "手机号不正确！";
            if (State.members.Any(m => m.mobile == mobile && m.chainId == S(d, "chainId"))) return "该手机号已是会员！";
            string cardNo = S(d, "cardNo").Split('=')[0];
            if (cardNo != "" && State.cards.Any(c => c.cardNo == cardNo)) return "卡号" + cardNo + "已被使用！";
            if (!State.cardClasses.Any(c => c.mcclassId == S(d, "mcclassId"))) return "会员卡类型不存在！";
            if (CloudState.ToMoney(S(d, "money")) < 0) return "充值金额不正确！";
            return null;
        }

        /// <summary>
        /// 完成开卡/充值：充值按充值规则（取满足金额的最高档）赠送，按卡类型积分
        /// </summary>
        private static JObject Complete(Trade trade)
        {
            JObject d = trade.request;
            Member member;
            Card card;
            if (trade.kind == "openCard")
            {
                string cardNo = S(d, "cardNo").Split('=')[0];
                member = new Member() { mbId = State.NewNo("MB"), chainId = S(d, "chainId"), name = S(d, "name"), mobile = S(d, "mobile") };
                card = new Card()
                {
                    mcId = State.NewNo("MC"), mbId = member.mbId, cardNo = cardNo == "" ? "M" + member.mobile : cardNo, isPhysicalCard = cardNo == "" ? "0" : "1",
                    mcclassId = S(d, "mcclassId"), pwd = S(d, "pwd"), cardIssueTime = CloudState.Now()
                };
                State.members.Add(member);
                State.cards.Add(card);
            }
            else
            {
                member = MemberOf(S(d, "mbId"), d);
                card = State.MainCard(member.mbId);
            }
            trade.mbId = member.mbId;
            trade.mcId = card.mcId;
            decimal money = trade.money;
            decimal give = 0;
            foreach (StoreRule rule in State.storeRules)
            {
                if (money >= rule.rechargeMoney && rule.giveMoney > give) give = rule.giveMoney;
            }
            if (money <= 0) give = 0;
            CardClass cardClass = State.FindClass(card.mcclassId);
            int addIntegral = cardClass.isCanIntegral == "1" ? (int)Math.Floor(money * cardClass.rechargeIntegralRate) : 0;
            decimal original = Total(card);
            card.balance += money;
            card.giveBalance += give;
            card.integral += addIntegral;
            member.memberGrowthValue += addIntegral;
            if (money > 0)
            {
                State.rechargeOrders.Add(new RechargeOrder()
                {
                    tradeNo = trade.tradeNo, mbId = member.mbId, mcId = card.mcId, restId = trade.restId, deviceNo = trade.deviceNo,
                    operationName = S(d, "userName"), rechargeMoney = money, giveMoney = give, originalBalance = original, currentBalance = Total(card),
                    addIntegral = addIntegral, currentIntegral = card.integral, createTime = CloudState.Now(), memberPayment = d["memberPayment"]
                });
            }
            JObject r = Ok(trade.kind == "openCard" ? "开卡成功" : "充值成功");
            r["mbId"] = member.mbId;
            r["mcId"] = card.mcId;
            r["rechargeMoney"] = CloudState.Money(money);
            r["realRechargeMoney"] = CloudState.Money(money);
            r["giveMoney"] = CloudState.Money(give);
            r["currentBalance"] = CloudState.Money(Total(card));
            r["currentIntegral"] = card.integral.ToString();
            r["addIntegral"] = addIntegral.ToString();
            r["userMobile"] = member.mobile;
            trade.status = "TOS_002";
            trade.statusDesc = "已完成";
            trade.result = r;
            return r;
        }
        #endregion

        #region 会员结账
        /// <summary>
        /// 从卡上扣款：按本金与赠送金额的比例拆分
        /// </summary>
        private static void Deduct(Card card, decimal money, ref decimal realPart, ref decimal givePart)
        {
            decimal total = Total(card);
            realPart = total <= 0 ? money : Math.Round(money * card.balance / total, 2);
            if (realPart > card.balance) realPart = card.balance;
            givePart = money - realPart;
            card.balance -= realPart;
            card.giveBalance -= givePart;
        }

        private static JObject CheckOut(JObject d)
        {
            Trade trade = State.FindTrade(S(d, "tradeNo"));
            if (trade == null || trade.kind != "checkout")
            {
                return Fail("404", "交易号不存在！");
            }
            if (trade.status == "TOS_002")
            {
                return trade.result;
            }
            if (trade.status != "TOS_000")
            {
                return Fail("403", "交易已" + trade.statusDesc);
            }
            decimal money = CloudState.ToMoney(S(d, "money"));
            decimal ccMoney = CloudState.ToMoney(S(d, "ccMoney"));
            Card card = S(d, "mcId") != "" ? CardOf(S(d, "mcId"), d) : (trade.mcId != "" ? State.FindCard(trade.mcId) : null);
            if (card == null || card.mbId != trade.mbId)
            {
                return Fail("404", "查无此会员卡！");
            }
            if (card.cardStatus != "2")
            {
                return Fail("403", "此卡不是正常状态，不能结账！");
            }
            CardClass cardClass = State.FindClass(card.mcclassId);
            if (money > 0 && cardClass.isCanPaid != "1")
            {
                return Fail("403", cardClass.name + "不能用于支付！");
            }
            if (money > Total(card) - card.frozenAmount)
            {
                return Fail("402", "会员卡可用余额不足！可用" + CloudState.Money(Total(card) - card.frozenAmount) + "元");
            }
            Card ccCard = null;
            if (ccMoney > 0)
            {
                ccCard = S(d, "ccId") != "" ? State.FindCard(S(d, "ccId")) : State.cards.FirstOrDefault(c => c.cardNo == S(d, "ccNo"));
                if (ccCard == null || ccCard.cardType != "2" || ccCard.cardStatus != "2")
                {
                    return Fail("404", "储值卡不可用！");
                }
                if (ccMoney > Total(ccCard) - ccCard.frozenAmount)
                {
                    return Fail("402", "储值卡余额不足！");
                }
            }
            List<Coupon> coupons = new List<Coupon>();
            foreach (string mcoId in S(d, "mcoId").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Coupon coupon = State.coupons.FirstOrDefault(c => c.mcoId == mcoId.Trim());
                if (coupon == null || coupon.mbId != card.mbId || coupon.status != "0" || !IsValid(coupon))
                {
                    return Fail("409", "优惠券" + mcoId + "不可用！");
                }
                coupons.Add(coupon);
            }

            Deduct(card, money, ref trade.realPart, ref trade.givePart);
            if (ccCard != null)
            {
                Deduct(ccCard, ccMoney, ref trade.ccRealPart, ref trade.ccGivePart);
                trade.ccId = ccCard.mcId;
            }
            Store store = State.FindStore(trade.chainId, trade.restId);
            foreach (Coupon coupon in coupons)
            {
                coupon.status = "1";
                coupon.useTradeNo = trade.tradeNo;
                coupon.verifyRestName = store == null ? trade.restId : store.restName;
                trade.usedCoupons.Add(coupon.mcoId);
            }
            // 积分按本单支付合计（无支付明细时按会员卡扣款）
            decimal paid = 0;
            if (d["memberPayment"] is JArray && ((JArray)d["memberPayment"]).Count > 0)
            {
                foreach (JToken payment in (JArray)d["memberPayment"])
                {
                    paid += CloudState.ToMoney(payment["money"] == null ? "" : payment["money"].ToString());
                }
            }
            else
            {
                paid = money + ccMoney;
            }
            int addIntegral = cardClass.isCanIntegral == "1" ? (int)Math.Floor(paid * cardClass.consumeIntegralRate) : 0;
            card.integral += addIntegral;
            Member member = State.FindMember(card.mbId);
            member.memberGrowthValue += addIntegral;
            trade.addIntegral = addIntegral;
            trade.mcId = card.mcId;
            trade.money = money;
            trade.billId = S(d, "billId");
            trade.request = d;

            JObject r = Ok("结账成功");
            r["mbId"] = card.mbId;
            r["mcId"] = card.mcId;
            r["currentBalance"] = CloudState.Money(Total(card));
            r["ccCurrentBalance"] = ccCard == null ? "0" : CloudState.Money(Total(ccCard));
            r["currentIntegral"] = card.integral.ToString();
            r["realBalanceMoney"] = CloudState.Money(trade.realPart);
            r["giveBalanceMoney"] = CloudState.Money(trade.givePart);
            r["isUsedYocardConsume"] = "0";
            r["yocardBalance"] = "0";
            r["mcChangeMoney"] = CloudState.Money(money);
            r["ccChangeMoney"] = CloudState.Money(ccMoney);
            r["addIntegral"] = addIntegral.ToString();
            trade.status = "TOS_002";
            trade.statusDesc = "已完成";
            trade.result = r;
            return r;
        }
        #endregion

        #region 扫码支付
        private static JObject ScanPayReply(Trade trade)
        {
            Payer payer = State.payers.FirstOrDefault(p => p.authCode == trade.authCode);
            JObject r = trade.status == "TOS_000" ? Fail("TOS_003", "交易未提交付款码") : Fail(trade.status, trade.statusDesc);
            r["tradeNo"] = trade.tradeNo;
            r["mbId"] = payer == null ? "" : payer.mbId;
            r["totalAmount"] = CloudState.Money(trade.money);
            r["discountMoney"] = "0";
            r["discountCptId"] = "";
            r["discountCptName"] = "";
            r["discountPaymentType"] = "";
            return r;
        }

        /// <summary>
        /// 提交付款码：付款码须是登记的付款人，交易进入支付中
        /// </summary>
        private static JObject ScanPay(JObject d)
        {
            Trade trade = State.FindTrade(S(d, "outTradeNo"));
            if (trade == null || trade.kind != "scanPay")
            {
                return Fail("404", "交易号不存在！");
            }
            if (trade.status != "TOS_000")
            {
                return Fail("403", "交易号已使用！");
            }
            decimal totalFee = CloudState.ToMoney(S(d, "totalFee"));
            if (totalFee <= 0)
            {
                return Fail("400", "支付金额必须大于0！");
            }
            Payer payer = State.payers.FirstOrDefault(p => p.authCode == S(d, "authCode"));
            if (payer == null)
            {
                return Fail("404", "付款码无效，请顾客刷新付款码！");
            }
            trade.money = totalFee;
            trade.authCode = payer.authCode;
            trade.billId = S(d, "billId");
            trade.mbId = S(d, "mbId");
            trade.request = d;
            trade.status = "TOS_001";
            trade.statusDesc = "等待顾客支付";
            JObject r = ScanPayReply(trade);
            r["resultCode"] = "200";
            return r;
        }

        /// <summary>
        /// 查询扫码结果：支付中的交易向付款人扣款，余额不足则失败
        /// </summary>
        private static JObject ScanPayResult(JObject d)
        {
            Trade trade = State.FindTrade(S(d, "outTradeNo"));
            if (trade == null || trade.kind != "scanPay")
            {
                return Fail("404", "交易号不存在！");
            }
            if (trade.status == "TOS_001")
            {
                Payer payer = State.payers.First(p => p.authCode == trade.authCode);
                if (payer.balance < trade.money)
                {
                    trade.status = "TOS_003";
                    trade.statusDesc = "顾客余额不足，支付失败！";
                }
                else
                {
                    payer.balance -= trade.money;
                    trade.status = "TOS_002";
                    trade.statusDesc = "支付成功";
                }
            }
            return ScanPayReply(trade);
        }

        /// <summary>
        /// 撤销/退款：扫码交易退回付款人，会员结账退回卡余额、积分和优惠券
        /// </summary>
        private static JObject Cancel(JObject d, string action)
        {
            Trade trade = State.FindTrade(S(d, "tradeNo"));
            if (trade == null)
            {
                return Fail("404", "交易号不存在！");
            }
            if (trade.status == "TOS_004")
            {
                return Ok("交易已" + action);
            }
            if (trade.kind == "scanPay")
            {
                if (trade.status == "TOS_002")
                {
                    State.payers.First(p => p.authCode == trade.authCode).balance += trade.money;
                }
            }
            else if (trade.kind == "checkout")
            {
                if (trade.status == "TOS_002")
                {
                    Card card = State.FindCard(trade.mcId);
                    card.balance += trade.realPart;
                    card.giveBalance += trade.givePart;
                    card.integral -= trade.addIntegral;
                    State.FindMember(card.mbId).memberGrowthValue -= trade.addIntegral;
                    if (trade.ccId != "")
                    {
                        Card ccCard = State.FindCard(trade.ccId);
                        ccCard.balance += trade.ccRealPart;
                        ccCard.giveBalance += trade.ccGivePart;
                    }
                    foreach (Coupon coupon in State.coupons.Where(c => trade.usedCoupons.Contains(c.mcoId)))
                    {
                        coupon.status = "0";
                        coupon.useTradeNo = "";
                        coupon.verifyRestName = "";
                    }
                }
            }
            else
            {
                return Fail("403", "开卡/充值交易不能" + action + "！");
            }
            bool wasPaid = trade.status == "TOS_002";
            trade.status = "TOS_004";
            trade.statusDesc = action;
            return Ok(wasPaid ? string.Format("已{0}{1}元", action, CloudState.Money(trade.money)) : "交易已" + action);
        }
        #endregion

        #region 会员卡维护
        private static JObject ChangeCardStatus(JObject d)
        {
            Card card = CardOf(S(d, "mcId"), d);
            if (card == null || (S(d, "cardNo") != "" && card.cardNo != S(d, "cardNo").Split('=')[0]))
            {
                return Fail("404", "查无此会员卡！");
            }
            string status = S(d, "cardStatus");
            if (status != "2" && status != "3")
            {
                return Fail("400", "卡状态不正确！");
            }
            if (card.cardStatus == "4")
            {
                return Fail("403", "此卡已注销！");
            }
            card.cardStatus = status;
            JObject r = Ok(status == "3" ? "挂失成功" : "解挂成功");
            r["mcId"] = card.mcId;
            return r;
        }

        private static JObject AlterMobile(JObject d)
        {
            Member member = MemberOf(S(d, "mbId"), d);
            string newMobile = S(d, "newMobile");
            if (member == null || (S(d, "mobile") != "" && member.mobile != S(d, "mobile")))
            {
                return Fail("404", "查无此会员！");
            }
            if (newMobile.Length != 11)
            {
                return Fail("400", "新手机号不正确！");
            }
            if (State.members.Any(m => m.mobile == newMobile && m.chainId == member.chainId && m.mbId != member.mbId))
            {
                return Fail("409", "该手机号已是会员！");
            }
            member.mobile = newMobile;
            return Ok("修改手机号成功");
        }

        private static JObject AlterPwd(JObject d)
        {
            Member member = MemberOf(S(d, "mbId"), d);
            if (member == null)
            {
                return Fail("404", "查无此会员！");
            }
            string pwd = S(d, "pwd");
            if (pwd == "")
            {
                return Fail("400", "密码不能为空！");
            }
            foreach (Card card in State.cards.Where(c => c.mbId == member.mbId))
            {
                card.pwd = pwd;
            }
            return Ok("修改密码成功");
        }

        private static JObject ReissueCard(JObject d)
        {
            Card card = CardOf(S(d, "mcId"), d);
            string newCardNo = S(d, "newCardNo").Split('=')[0];
            if (card == null || (S(d, "mbId") != "" && card.mbId != S(d, "mbId")))
            {
                return Fail("404", "查无此会员卡！");
            }
            if (newCardNo == "")
            {
                return Fail("400", "新卡号不能为空！");
            }
            if (State.cards.Any(c => c.cardNo == newCardNo && c.mcId != card.mcId))
            {
                return Fail("409", "卡号" + newCardNo + "已被使用！");
            }
            card.cardNo = newCardNo;
            card.isPhysicalCard = "1";
            card.cardStatus = "2";
            JObject r = Ok("补卡成功");
            r["mcId"] = card.mcId;
            return r;
        }

        /// <summary>
        /// 冻结（1）或解冻（2）余额
        /// </summary>
        private static JObject BalanceFrozen(JObject d)
        {
            Card card = CardOf(S(d, "mcId"), d);
            if (card == null)
            {
                return Fail("404", "查无此会员卡！");
            }
            decimal money = CloudState.ToMoney(S(d, "money"));
            if (money <= 0)
            {
                return Fail("400", "金额必须大于0！");
            }
            if (S(d, "frozenType") == "1")
            {
                if (money > Total(card) - card.frozenAmount) return Fail("402", "冻结金额不能大于可用余额！");
                card.frozenAmount += money;
            }
            else
            {
                if (money > card.frozenAmount) return Fail("402", "解冻金额不能大于已冻结金额！");
                card.frozenAmount -= money;
            }
            JObject r = Ok((S(d, "frozenType") == "1" ? "冻结" : "解冻") + "成功，已冻结" + CloudState.Money(card.frozenAmount) + "元");
            r["mcId"] = card.mcId;
            return r;
        }

        private static JObject ExchangeJson(ExchangeItem item)
        {
            return new JObject()
            {
                { "iescrId", item.iescrId }, { "couponId", item.couponId }, { "couponName", item.couponName }, { "couponType", item.couponType },
                { "couponMoney", item.couponMoney }, { "couponDiscount", item.couponDiscount }, { "applyMoney", item.applyMoney },
                { "needIntegral", item.needIntegral }, { "couponCount", item.couponCount }, { "validityStartDay", 0 },
                { "validityDay", item.validityDay }, { "consumeScene", item.consumeScene }, { "isFixed", "0" }, { "isHasDish", "0" }, { "isHasRest", "0" }
            };
        }

        private static JObject CanExchangeInfo(JObject d)
        {
            Card card = CardOf(S(d, "mcId"), d);
            if (card == null)
            {
                return Fail("404", "查无此会员卡！");
            }
            JObject r = Ok("成功");
            r["mcId"] = card.mcId;
            r["currentIntegral"] = card.integral.ToString();
            r["exchangeList"] = new JArray(State.exchangeItems.Select(ExchangeJson));
            return r;
        }

        /// <summary>
        /// 积分兑换优惠券：扣积分，按兑换项发券（有效期自今日起 validityDay 天）
        /// </summary>
        private static JObject IntegralExchange(JObject d)
        {
            Card card = CardOf(S(d, "mcId"), d);
            ExchangeItem item = State.exchangeItems.FirstOrDefault(e => e.iescrId == S(d, "iescrId"));
            if (card == null)
            {
                return Fail("404", "查无此会员卡！");
            }
            if (item == null)
            {
                return Fail("404", "兑换项不存在！");
            }
            if (card.integral < item.needIntegral)
            {
                return Fail("402", "积分不足，不能兑换！");
            }
            card.integral -= item.needIntegral;
            for (int i = 0; i < item.couponCount; i++)
            {
                State.coupons.Add(new Coupon()
                {
                    mcoId = State.NewCouponId(), mbId = card.mbId, couponId = item.couponId, couponName = item.couponName,
                    couponTypeName = item.couponType == "1" ? "折扣券" : (item.couponType == "2" ? "菜品券" : "现金券"), couponType = item.couponType,
                    couponMoney = item.couponMoney, couponDiscount = item.couponDiscount, applyMoney = item.applyMoney,
                    validityDateBegin = CloudState.Today(), validityDateEnd = DateTime.Now.AddDays(Math.Max(1, item.validityDay) - 1).ToString("yyyy-MM-dd"),
                    couponNotes = "积分兑换"
                });
            }
            JObject r = Ok("兑换成功");
            r["mcId"] = card.mcId;
            r["currentIntegral"] = card.integral.ToString();
            return r;
        }
        #endregion
    }
}
