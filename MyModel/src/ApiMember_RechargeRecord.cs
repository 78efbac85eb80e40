/*
 * Holds a member's recharge history in a response-shaped record. ApiMember_RechargeRecord carries
 * a result code and description, the member's identity and card fields, a recharge count and a
 * list of MemberRechargeOrder entries. Each MemberRechargeOrder carries its own list of
 * ApiMember_Paymet payment entries. Every scalar value, including money, points, counts and times,
 * is kept as a string, so callers must parse amounts themselves before doing arithmetic. Both
 * classes only hold values and have no logic, and their lists stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace MyModel
{
    /// <summary>
    /// 会员充值记录
    /// </summary>
    [Serializable]
    public class MemberRechargeOrder
    {
        /// <summary>
        /// 充值金额
        /// </summary>
        private string __rechargeMoney;
        /// <summary>
        /// The amount is held as text and the class enforces no number format, so a value such as
        /// "100.00" has to be parsed before it is used in a calculation.
        /// </summary>
        public string rechargeMoney { get => __rechargeMoney; set => __rechargeMoney = value; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        private string __giveMoney;
        public string giveMoney{ get => __giveMoney; set => __giveMoney = value; }

        /// <summary>
        /// 实收金额
        /// </summary>
        private string __realRechargeMoney;
        public string realRechargeMoney { get => __realRechargeMoney; set => __realRechargeMoney = value; }

        /// <summary>
        /// 充值前余额
        /// </summary>
        private string __originalBalance;
        /// <summary>
        /// Stored on its own, separate from currentBalance; nothing in this class computes one
        /// balance from the other or from the amounts above.
        /// </summary>
        public string originalBalance { get => __originalBalance; set => __originalBalance = value; }

        /// <summary>
        /// 充值后余额
        /// </summary>
        private string __currentBalance;
        public string currentBalance { get => __currentBalance; set => __currentBalance = value; }

        /// <summary>
        /// 充值赠送积分
        /// </summary>
        private string __addIntegral;
        public string addIntegral { get => __addIntegral; set => __addIntegral = value; }

        /// <summary>
        /// 账户积分
        /// </summary>
        private string __currentIntegral;
        /// <summary>
        /// Like the balances, account points and added points are independent strings; no total is
        /// derived here.
        /// </summary>
        public string currentIntegral { get => __currentIntegral; set => __currentIntegral = value; }

        /// <summary>
        /// 记录生成时间
        /// </summary>
        private string __createTime;
        /// <summary>
        /// Kept as text; the class fixes no date or time format, so the meaning of the string
        /// depends on whoever fills it.
        /// </summary>
        public string createTime { get => __createTime; set => __createTime = value; }

        /// <summary>
        /// 办理人
        /// </summary>
        private string __operationName;
        public string operationName { get => __operationName; set => __operationName = value; }

        /// <summary>
        /// 交易流水号
        /// </summary>
        private string __tradeNo;
        public string tradeNo { get => __tradeNo; set => __tradeNo = value; }

        /// <summary>
        /// 设备号
        /// </summary>
        private string __deviceNo;
        public string deviceNo { get => __deviceNo; set => __deviceNo = value; }

        /// <summary>
        /// 手机号
        /// </summary>
        private string __mobile;
        public string mobile { get => __mobile; set => __mobile = value; }

        /// <summary>
        /// 卡号
        /// </summary>
        private string __cardNo;
        public string cardNo { get => __cardNo; set => __cardNo = value; }

        /// <summary>
        /// 会员姓名
        /// </summary>
        private string __memberName;
        public string memberName { get => __memberName; set => __memberName = value; }

        /// <summary>
        /// 实体卡标识
        /// </summary>
        private string __isPhysicalCard;
        /// <summary>
        /// A string flag whose accepted values are not defined by this class.
        /// </summary>
        public string isPhysicalCard { get => __isPhysicalCard; set => __isPhysicalCard = value; }

        /// <summary>
        /// 数据来源
        /// </summary>
        private string __dataFrom;
        public string dataFrom { get => __dataFrom; set => __dataFrom = value; }

        /// <summary>
        /// 门店名称
        /// </summary>
        private string __restName;
        public string restName { get => __restName; set => __restName = value; }

        /// <summary>
        /// 支付方式
        /// </summary>
        private List<ApiMember_Paymet> __memberPayment;
        /// <summary>
        /// Null until set. Because the class is marked Serializable, runtime binary serialization
        /// of an order with items in this list also requires ApiMember_Paymet to be serializable.
        /// </summary>
        public List<ApiMember_Paymet> memberPayment { get => __memberPayment; set => __memberPayment = value; }
    }

    /// <summary>
    /// 会员充值记录
    /// 0:成功
    /// 1000:查询失败
    /// 4005:会员不存在
    /// </summary>
    public class ApiMember_RechargeRecord
    {
        /// <summary>
        /// 请求返回码
        /// </summary>
        private string __resultCode;
        /// <summary>
        /// Held as text, so checks must compare against string codes such as "0" from the class
        /// summary rather than against the number 0.
        /// </summary>
        public string resultCode { get => __resultCode; set => __resultCode = value; }

        /// <summary>
        /// 返回描述
        /// </summary>
        private string __resultDesc;
        public string resultDesc { get => __resultDesc; set => __resultDesc = value; }

        /// <summary>
        /// 会员ID
        /// </summary>
        private string __mbId;
        public string mbId { get => __mbId; set => __mbId = value; }

        /// <summary>
        /// 会员姓名
        /// </summary>
        private string __name;
        public string name { get => __name; set => __name = value; }

        /// <summary>
        /// 手机号
        /// </summary>
        private string __mobile;
        public string mobile { get => __mobile; set => __mobile = value; }

        /// <summary>
        /// 卡号
        /// </summary>
        private string __cardNo;
        public string cardNo { get => __cardNo; set => __cardNo = value; }

        /// <summary>
        /// 是否实体卡
        /// </summary>
        private string __isPhysicalCard;
        public string isPhysicalCard { get => __isPhysicalCard; set => __isPhysicalCard = value; }

        /// <summary>
        /// 充值总笔数
        /// </summary>
        private string __rechargeCount;
        /// <summary>
        /// A count held as text and set independently of memberRechargeOrders; nothing here ties it
        /// to that list's Count.
        /// </summary>
        public string rechargeCount { get => __rechargeCount; set => __rechargeCount = value; }

        /// <summary>
        /// 充值记录列表
        /// </summary>
        private List<MemberRechargeOrder> __memberRechargeOrders;
        /// <summary>
        /// Null until assigned, so readers should check for null as well as for an empty list
        /// before iterating.
        /// </summary>
        public List<MemberRechargeOrder> memberRechargeOrders { get => __memberRechargeOrders; set => __memberRechargeOrders = value; }
    }
}
