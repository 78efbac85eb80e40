/*
 * Carries one member record as a plain set of get/set properties: a result code and description,
 * identity and card details, balances and points, the coupon amounts and ids picked for use, and
 * several lists of usable and exchangeable coupons. Every property reads and writes its backing
 * field directly, with no checks, conversion or defaults, so a value that is set comes back
 * unchanged. Amount-like values are strings, coupon groupings are lists of MemberCoupon, and two
 * selections are untyped Hashtables. How these values are filled and read is left to the callers.
 */
using System.Collections.Generic;
using System.Collections;

namespace MyModel
{
    public class ApiMember_ReciveMemberInfo
    {
        string _resultCode;
        string _resultDesc;
        string _mbId;
        string _mcId;
        string _name;
        string _gender;
        string _mobile;
        string _cardNo;
        CmMemberCardClass _memberCardClass;
        string _cardIssueTime;
        /// <summary>
        /// Balance, points and the other money-like fields below are kept as text. A caller has to
        /// parse them before doing arithmetic, and this class accepts a null or non-numeric value
        /// without complaint.
        /// </summary>
        string _currentBalance;
        string _currentIntegral;
        string _cardStatus;
        string _pwd;
        string _isPhysicalCard;
        string _memberGrowthValue;
        string _memberLevel;
        string _cardType;
        string _memberPayCode;
        /// <summary>
        /// couponMoney and realCouponMoney are two separate strings; nothing in this class derives
        /// one from the other or keeps them consistent.
        /// </summary>
        string _couponMoney;
        string _realCouponMoney;
        /// <summary>
        /// mcoId, bdIds, couponType and couponDiscount are set independently; bdIds is a single
        /// string that this class never splits or parses.
        /// </summary>
        string _mcoId;
        string _bdIds;
        string _couponType;
        string _couponDiscount;
        /// <summary>
        /// The selected coupons come in two shapes: a list for selFullCouponList and a single
        /// object for selDiscountCoupon. Resetting the selection therefore means assigning each of
        /// them.
        /// </summary>
        List<MemberCoupon> _selFullCouponList;
        MemberCoupon _selDiscountCoupon;
        string _frozenAmount;
        string _yocardBalance;
        string _canReductionMoney;
        /// <summary>
        /// None of these lists is created here, so each is null until assigned. Callers must check
        /// for null or assign a new list before calling Add.
        /// </summary>
        List<MemberCoupon> _canUseCouponList;
        List<MemberCoupon> _canUseDiscountCouponList;
        List<MemberCoupon> _canUseGiftCouponList;
        /// <summary>
        /// exchangeList and the three canBeExchange lists are separate references; the class does
        /// not keep any one of them as the union of the others.
        /// </summary>
        List<MemberCoupon> _exchangeList;
        List<MemberCoupon> _canBeExchangeDiscountList;  //可兑换的代金券
        List<MemberCoupon> _canBeExchangeGeneralList;  //可兑换的全场折扣券
        List<MemberCoupon> _canBeExchangeGiftList;     //可兑换菜品优惠券
        /// <summary>
        /// The explicit null matches the default that a reference field would get anyway.
        /// </summary>
        List<ApiMember_SuppCard> _suppCardList = null;
        /// <summary>
        /// Hashtable stores keys and values as object, so readers must cast entries back to the
        /// type the writer used. A wrong cast fails only at run time.
        /// </summary>
        Hashtable _selGiftCoupon = null;
        Hashtable _hsSelectGiftDishes = null;
        public string resultCode
        {
            set { _resultCode = value; }
            get { return _resultCode; }
        }

        public string resultDesc
        {
            set { _resultDesc = value; }
            get { return _resultDesc; }
        }

        public string mbId
        {
            set { _mbId = value; }
            get { return _mbId; }
        }

        public string mcId
        {
            set { _mcId = value; }
            get { return _mcId; }
        }

        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string gender
        {
            set { _gender = value; }
            get { return _gender; }
        }
        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }

        public string cardNo
        {
            set { _cardNo = value; }
            get { return _cardNo; }
        }
        public CmMemberCardClass memberCardClass
        {
            set { _memberCardClass = value; }
            get { return _memberCardClass; }
        }
        public string cardIssueTime
        {
            set { _cardIssueTime = value; }
            get { return _cardIssueTime; }
        }
        public string currentBalance
        {
            set { _currentBalance = value; }
            get { return _currentBalance; }
        }
        public string currentIntegral
        {
            set { _currentIntegral = value; }
            get { return _currentIntegral; }
        }
        public string cardStatus
        {
            set { _cardStatus = value; }
            get { return _cardStatus; }
        }
        public string pwd
        {
            set { _pwd = value; }
            get { return _pwd; }
        }
        public string isPhysicalCard
        {
            set { _isPhysicalCard = value; }
            get { return _isPhysicalCard; }
        }

        public string memberGrowthValue
        {
            set { _memberGrowthValue = value; }
            get { return _memberGrowthValue; }

        }

        public string memberLevel
        {
            set { _memberLevel = value; }
            get { return _memberLevel; }
        }
        
        public string cardType
        {
            set { _cardType = value; }
            get { return _cardType; }
        }

        /// <summary>
        /// memberPayCode lists get before set, unlike its neighbours; the order makes no difference
        /// to behaviour.
        /// </summary>
        public string memberPayCode
        {
            get { return _memberPayCode; }
            set { _memberPayCode = value; }
        }
        public string couponMoney
        {
            set { _couponMoney = value; }
            get { return _couponMoney; }
        }
        public string realCouponMoney
        {
            set { _realCouponMoney = value; }
            get { return _realCouponMoney; }
        }
        public string mcoId
        {
            set { _mcoId = value; }
            get { return _mcoId; }
        }
        public string bdIds
        {
            set { _bdIds = value; }
            get { return _bdIds; }
        }
        public string couponType
        {
            set { _couponType = value; }
            get { return _couponType; }
        }
        public string couponDiscount
        {
            set { _couponDiscount = value; }
            get { return _couponDiscount; }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so adding to or removing from the
        /// returned list changes this object's selection.
        /// </summary>
        public List<MemberCoupon> selFullCouponList
        {
            set { _selFullCouponList = value; }
            get { return _selFullCouponList; }
        }

        public MemberCoupon selDiscountCoupon
        {
            set { _selDiscountCoupon = value; }
            get { return _selDiscountCoupon; }
        }

        public string frozenAmount
        {
            set { _frozenAmount = value; }
            get { return _frozenAmount; }
        }

        public string yocardBalance
        {
            set { _yocardBalance = value; }
            get { return _yocardBalance; }
        }

        public string canReductionMoney
        {
            set { _canReductionMoney = value; }
            get { return _canReductionMoney; }
        }

        public List<MemberCoupon> canUseCouponList
        {
            set { _canUseCouponList = value; }
            get { return _canUseCouponList; }
        }

        public List<MemberCoupon> canUseDiscountCouponList
        {
            set { _canUseDiscountCouponList = value; }
            get { return _canUseDiscountCouponList; }
        }

        public List<MemberCoupon> canUseGiftCouponList
        {
            set { _canUseGiftCouponList = value; }
            get { return _canUseGiftCouponList; }
        }

        public List<MemberCoupon> exchangeList
        {
            set { _exchangeList = value; }
            get { return _exchangeList; }
        }

        /// <summary>
        /// 可兑换的代金券
        /// </summary>
        public List<MemberCoupon> canBeExchangeDiscountList
        {
            set { _canBeExchangeDiscountList = value; }
            get { return _canBeExchangeDiscountList; }
        }

        /// <summary>
        /// 可兑换的全场折扣券
        /// </summary>
        public List<MemberCoupon> canBeExchangeGeneralList
        {
            set { _canBeExchangeGeneralList = value; }
            get { return _canBeExchangeGeneralList; }
        }

        ///<summary>
        ///可兑换菜品优惠券
        ///</summary>
        public List<MemberCoupon> canBeExchangeGiftList
        {
            set { _canBeExchangeGiftList = value; }
            get { return _canBeExchangeGiftList; }
        }

        public List<ApiMember_SuppCard> suppCardList
        {
            set { _suppCardList = value; }
            get { return _suppCardList; }
        }
        
        /// <summary>
        /// Assigning a new table replaces the stored reference; entries in a previously returned
        /// table are not carried over.
        /// </summary>
        public Hashtable selGiftCoupon
        {
            set { _selGiftCoupon = value; }
            get { return _selGiftCoupon; }
        }
        public Hashtable hsSelectGiftDishes
        {
            set { _hsSelectGiftDishes = value; }
            get { return _hsSelectGiftDishes; }
        }
    }
}
