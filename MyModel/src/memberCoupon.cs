/*
 * Carries a member's coupon data in two serializable plain classes. MemberCoupon holds a coupon's
 * name, codes, validity window, amounts, usage scope and flags. CmSrCouponRelation pairs a coupon
 * id with its face value, count and name. Neither class has a TableProperty attribute or a base
 * class, so neither is tied to a table the way the entities beside them are. Most values are
 * strings, including money, dates, discounts and yes/no flags, and each property reads or writes
 * its field directly.
 */
using System;
using System.Collections;

namespace MyModel
{
    /// <summary>
    /// 会员优惠券
    /// </summary>
    [Serializable]
    public class MemberCoupon
    {
        public MemberCoupon()
        { }
		#region Model
        /// <summary>
        /// All fields start at type defaults: strings and the list are null, the ints 0 and
        /// canReductionMoney 0m.
        /// </summary>
        private string _couponname;
        private string _mcoid;
        private string _validityDateBegin;
        private string _validityDateEnd;
        private string _couponmoney;
        private string _applymoney;
        private string _consumescene;
        private string _verifyrestname;
        private string _iescrid;
        private string _applydishdesc;
        private string _applyrestdesc;
        /// <summary>
        /// validityStartDay and validityDay count days, kept apart from the validityDateBegin/End
        /// strings; nothing here keeps the two forms consistent.
        /// </summary>
        private int _validitystartday;
        private int _validityday;
        private int _needintegral;
        private int _couponcount;
        private string _couponTypeName;
        private string _couponType;
        private string _couponDiscount;
        private decimal _canReductionMoney;
        private string _couponId;
        private string _couponCode;
        private string _couponNotes;
        private string _isFixed;
        private string _fixedStart;
        private string _fixedEnd;
        private string _dishOrCategory;
        /// <summary>
        /// An untyped ArrayList, so its elements come back as object and each reader casts them; it
        /// starts null, not empty.
        /// </summary>
        private ArrayList _dishOrCategoryList;
        private string _isCanBeUse;
        private string _isHasDish;
        private string _isHasRest;
        private string _isUsed;
        private string _bdIds;

        /// <summary>
        /// 优惠券名称
        /// </summary>
        public string couponName
        {
            get { return _couponname; }
            set { _couponname = value; }
        }
        /// <summary>
        /// 会员卡优惠券表ID
        /// </summary>
        public string mcoId
        {
            get { return _mcoid; }
            set { _mcoid = value; }
        }
        /// <summary>
        /// 优惠券有效期起
        /// </summary>
        public string validityDateBegin
        {
            get { return _validityDateBegin; }
            set { _validityDateBegin = value; }
        }
        /// <summary>
        /// 优惠券有效期至
        /// </summary>
        public string validityDateEnd
        {
            get { return _validityDateEnd; }
            set { _validityDateEnd = value; }
        }
        public string couponMoney
        {
            // couponMoney is a string here but a decimal in CmSrCouponRelation, so moving a value
            // between them means parsing, e.g. "20" to 20m; a null or non-numeric string fails
            // that parse.
            get { return _couponmoney; }
            set { _couponmoney = value; }
        }
        /// <summary>
        /// 最低消费金额
        /// </summary>
        public string applyMoney
        {
            // applyMoney is text too, so comparing an order total against it needs the same parse
            // first.
            get { return _applymoney; }
            set { _applymoney = value; }
        }
        /// <summary>
        /// 优惠券使用范围
        /// </summary>
        public string consumeScene
        {
            get { return _consumescene; }
            set { _consumescene = value; }
        }
        /// <summary>
        /// 优惠券使用门店
        /// </summary>
        public string verifyRestName
        {
            get { return _verifyrestname; }
            set { _verifyrestname = value; }
        }
        /// <summary>
        /// 优惠券门店ID
        /// </summary>
        public string iescrId
        {
            get { return _iescrid; }
            set { _iescrid = value; }
        }
        /// <summary>
        /// 适用菜品描述
        /// </summary>
        public string applyDishDesc
        {
            get { return _applydishdesc; }
            set { _applydishdesc = value; }
        }
        /// <summary>
        /// 适用门店描述
        /// </summary>
        public string applyRestDesc
        {
            get { return _applyrestdesc; }
            set { _applyrestdesc = value; }
        }
        /// <summary>
        /// 优惠券使用开始天数
        /// </summary>
        public int validityStartDay
        {
            get { return _validitystartday; }
            set { _validitystartday = value; }
        }
        /// <summary>
        /// 优惠券使用有效天数
        /// </summary>
        public int validityDay
        {
            get { return _validityday; }
            set { _validityday = value; }
        }
        /// <summary>
        /// 所需积分
        /// </summary>
        public int needIntegral
        {
            get { return _needintegral; }
            set { _needintegral = value; }
        }
        /// <summary>
        /// 可获得优惠券数量,-1时为无限
        /// </summary>
        public int couponCount
        {
            get { return _couponcount; }
            // Because unset means 0, a default-constructed coupon reports zero available, not the
            // unlimited -1.
            set { _couponcount = value; }
        }
        public string couponTypeName
        {
            // couponTypeName is kept beside couponType with no link between them; setting one
            // leaves the other as it was.
            get { return _couponTypeName; }
            set { _couponTypeName = value; }
        }

        /// <summary>
        /// 优惠券类型
        /// </summary>
        public string couponType
        {
            get { return _couponType; }
            set { _couponType = value; }
        }
        /// <summary>
        /// 优惠折扣
        /// </summary>
        public string couponDiscount
        {
            // The discount is text, so a value such as "8.5" must be parsed before it is applied
            // to an amount.
            get { return _couponDiscount; }
            set { _couponDiscount = value; }
        }
        /// <summary>
        /// 再减金额
        /// </summary>
        public decimal canReductionMoney
        {
            get { return _canReductionMoney; }
            // canReductionMoney is a decimal, so it can be used in arithmetic directly, unlike the
            // string money fields.
            set { _canReductionMoney = value; }
        }
        /// <summary>
        /// 优惠卡id
        /// </summary>
        public string couponId
        {
            get { return _couponId; }
            set { _couponId = value; }
        }
        /// <summary>
        /// 优惠券编码
        /// </summary>
        public string couponCode
        {
            get { return _couponCode; }
            set { _couponCode = value; }
        }
        /// <summary>
        /// 优惠券说明
        /// </summary>
        public string couponNotes
        {
            get { return _couponNotes; }
            set { _couponNotes = value; }
        }
        /// <summary>
        /// 是否固定时段
        /// </summary>
        public string isFixed
        {
            // isFixed, fixedStart and fixedEnd form a time window only by convention; nothing here
            // checks that the start comes before the end or that the bounds are set when isFixed
            // says so.
            get { return _isFixed; }
            set { _isFixed = value; }
        }
        /// <summary>
        /// 优惠起始时间
        /// </summary>
        public string fixedStart
        {
            get { return _fixedStart; }
            set { _fixedStart = value; }
        }
        /// <summary>
        /// 优惠截至时间
        /// </summary>
        public string fixedEnd
        {
            get { return _fixedEnd; }
            set { _fixedEnd = value; }
        }
        /// <summary>
        /// 适用菜品/品类：0 - 全部 1 - 部分
        /// </summary>
        public string dishOrCategory
        {
            get { return _dishOrCategory; }
            set { _dishOrCategory = value; }
        }

        /// <summary>
        /// 优惠券的使用范围菜品List(0-全部 1-部分 )
        /// </summary>
        public ArrayList dishOrCategoryList
        {
            // The setter stores the caller's list reference itself, so later changes made through
            // either reference show in both.
            get { return _dishOrCategoryList; }
            set { _dishOrCategoryList = value; }
        }
        /// <summary>
        /// 是否可用
        /// </summary>
        public string isCanBeUse
        {
            get { return _isCanBeUse; }
            set { _isCanBeUse = value; }
        }
        /// <summary>
        /// 优惠券菜品类型
        /// </summary>
        public string isHasDish
        {
            get { return _isHasDish; }
            set { _isHasDish = value; }
        }
        /// <summary>
        /// 优惠券门店
        /// </summary>
        public string isHasRest
        {
            get { return _isHasRest; }
            set { _isHasRest = value; }
        }

        /// <summary>
        /// 会员卡优惠券是否可用字段（用于标识此优惠券是否已使用）
        /// </summary>
        public string isUsed
        {
            // isUsed is text, so callers decide which strings mean used and which mean unused.
            get { return _isUsed; }
            set { _isUsed = value; }
        }

        /// <summary>
        /// 业务数据明细
        /// </summary>
        public string bdIds
        {
            // bdIds is a single string; if it holds several ids, splitting them is left to
            // callers.
            get { return _bdIds; }
            set { _bdIds = value; }
        }

        #endregion Model

    }

    /// <summary>
    /// 发放优惠优惠券关系
    /// </summary>
    [Serializable]
    public class CmSrCouponRelation
    {
        /// <summary>
        /// With no explicit constructor, a new instance has couponId and couponName null,
        /// couponMoney 0m and couponCount 0.
        /// </summary>
        private string _couponId;
        private decimal _couponMoney;
        private int _couponCount;
        private string _couponName;

        /// <summary>
        /// 优惠券ID
        /// </summary>
        public string couponId
        {
            get { return _couponId; }
            set { _couponId = value; }
        }
        /// <summary>
        /// 优惠券面额
        /// </summary>
        public decimal couponMoney
        {
            get { return _couponMoney; }
            set { _couponMoney = value; }
        }
        ///<summary>
        /// 可获得优惠券数量
        /// </summary>
        public int couponCount
        {
            get { return _couponCount; }
            // This couponCount is separate from MemberCoupon.couponCount; nothing here copies one
            // into the other or gives -1 a meaning.
            set { _couponCount = value; }
        }

        /// <summary>
        /// 优惠券名称
        /// </summary>
        public string couponName
        {
            get { return _couponName; }
            set { _couponName = value; }
        }

    }
}
