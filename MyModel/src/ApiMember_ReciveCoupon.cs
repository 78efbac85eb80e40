/*
 * Holds the fields of a coupon reply: a result code and description, a coupon count kept as text,
 * a list of coupons and one single coupon. Marked Serializable, so all five fields take part in
 * binary serialization.
 */
using System;
using System.Collections.Generic;

namespace MyModel
{
    [Serializable]
    public class ApiMember_ReciveCoupon
    {
        string _resultCode;
        string _resultDesc;
        string _memberCouponCount;
        /// <summary>
        /// No constructor creates this list, so it stays null until a caller assigns one.
        /// </summary>
        List<MemberCoupon> _memberCouponList;
        MemberCoupon _memberCoupon;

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

        public string memberCouponCount
        {
            set { _memberCouponCount = value; }
            get { return _memberCouponCount; }
        }

        public List<MemberCoupon> memberCouponList
        {
            set { _memberCouponList = value; }
            get { return _memberCouponList; }
        }

        public MemberCoupon memberCoupon
        {
            set { _memberCoupon = value; }
            get { return _memberCoupon; }
        }
    }
} 
