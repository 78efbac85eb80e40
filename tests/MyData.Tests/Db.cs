/*
 * Shared helpers for the data tests. Connect points DbHelperMySQL at the database named by
 * TEST_DB_CONN, and small wrappers run SQL. Bill, Dish and Payment fill model objects with fresh
 * ids and matching totals, which Save hands to CheckOut_Bll. The assembly attribute turns off
 * parallel test runs, since every test writes to the one database through a static connection
 * string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyBLL;
using MyDBUtility;
using MyModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyData.Tests
{
    /// <summary>
    /// Points the data layer at the test database (TEST_DB_CONN) and builds bills the way the
    /// ordering screen does.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// The connection string is a static field, so every test class must call this before
        /// touching the BLLs; an unset variable leaves it null.
        /// </summary>
        public static void Connect()
        {
            DbHelperMySQL.connectionString = Environment.GetEnvironmentVariable("TEST_DB_CONN");
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens.
        /// </summary>
        public static string Id() { return Guid.NewGuid().ToString("N"); }

        /// <summary>
        /// The same text form serves for bill times and for the day ranges passed to the number
        /// queries.
        /// </summary>
        public static string Time(DateTime t) { return t.ToString("yyyy-MM-dd HH:mm:ss"); }

        public static object Scalar(string sql) { return DbHelperMySQL.GetSingle(sql); }

        public static DataTable Rows(string sql) { return DbHelperMySQL.Query(sql).Tables[0]; }

        public static void Exec(string sql) { DbHelperMySQL.ExecuteSql(sql); }

        /// <summary>
        /// Builds a bill with an empty number, call number and shift, discount 100 and returnType
        /// 1, with all three times set to created. Tests pass billStatus 0 for held bills and 1 for
        /// paid ones.
        /// </summary>
        public static NorralinBill Bill(string chainId, string restId, string deviceNo, int billStatus, DateTime created)
        {
            NorralinBill bill = new NorralinBill();
            bill.billId = Id();
            bill.chainId = chainId;
            bill.restId = restId;
            bill.deviceNo = deviceNo;
            bill.billNo = "";
            bill.callNo = "";
            bill.billStatus = billStatus;
            bill.billAbnormalStatus = "1";
            bill.returnType = 1;
            bill.discount = 100;
            bill.shiftId = "";
            bill.payTime = Time(created);
            bill.createTime = Time(created);
            bill.updateTime = Time(created);
            return bill;
        }

        /// <summary>
        /// Base and current totals are both num × price, for example 2.6 × 10 = 26, at discount
        /// 100. The flags start as a plain dish, neither a remark dish nor the parent of one.
        /// </summary>
        public static NorralinBillDishes Dish(string dishId, decimal num, decimal price)
        {
            NorralinBillDishes dish = new NorralinBillDishes();
            dish.bdId = Id();
            dish.dishId = dishId;
            dish.dishName = "菜" + dishId;
            dish.unitNum = num;
            dish.baseUnitPrice = price;
            dish.currentUnitPrice = price;
            dish.baseTotalCost = num * price;
            dish.currentTotalCost = num * price;
            dish.discount = 100;
            dish.dishSetDiv = 1;
            dish.isHasRemarkDish = "0";
            dish.isRemarkDish = "0";
            return dish;
        }

        /// <summary>
        /// Copies the bill's ids so the row belongs to that bill; cptId and cptName are built from
        /// the type, so type "1" gives cpt1.
        /// </summary>
        public static NorralinBillPayment Payment(NorralinBill bill, string paymentType, decimal money)
        {
            NorralinBillPayment payment = new NorralinBillPayment();
            payment.dbpId = Id();
            payment.billId = bill.billId;
            payment.chainId = bill.chainId;
            payment.restId = bill.restId;
            payment.deviceNo = bill.deviceNo;
            payment.paymentType = paymentType;
            payment.cptId = "cpt" + paymentType;
            payment.cptName = "支付" + paymentType;
            payment.money = money;
            return payment;
        }

        /// <summary>Saves a bill through CheckOut_Bll as the checkout screen does.</summary>
        public static bool Save(NorralinBill bill, List<NorralinBillDishes> dishes, List<NorralinBillPayment> payments, int currentCallNo = 0, bool estimate = false)
        {
            // hasEstimate is discarded here, so tests that check it call IsCheckOutSuccess
            // themselves.
            bool hasEstimate = false;
            return CheckOut_Bll.Instance().IsCheckOutSuccess(bill, dishes, payments, null, false, currentCallNo, "http://127.0.0.1:9/", estimate, ref hasEstimate);
        }
    }
}
