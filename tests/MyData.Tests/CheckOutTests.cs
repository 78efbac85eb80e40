/*
 * Saves bills through CheckOut_Bll.IsCheckOutSuccess, directly or through Db.Save, against the
 * test database, then reads them back through the bill, dish and payment BLLs or raw SQL. The
 * tests cover how cash change and an oversized voucher are recorded, dish order with a remark dish
 * nested under its parent, and the stock and call number updates. They also cover a returned dish,
 * and a duplicate payment key that must leave no rows at all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MyBLL;
using MyModel;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// Saving a bill with its dishes and payments (CheckOut_Bll.IsCheckOutSuccess) and reading it back.
    /// </summary>
    public class CheckOutTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the connection string is set before every
        /// one.
        /// </summary>
        public CheckOutTests() { Db.Connect(); }

        [Fact]
        public void CheckOut_SavesBillDishesPaymentsStockAndCallNumber()
        {
            // A fresh rest id keeps this test's rows apart from rows left by earlier runs.
            string rest = Db.Id();
            NorralinBill bill = Db.Bill("c1", rest, "01", 1, DateTime.Now);
            bill.payableCost = 30m;
            bill.oddChange = 2m;
            string estimatedDish = Db.Id();
            // Gives the dish sold below as estimated a stock of 10 to draw from.
            Db.Exec("insert into cm_dish_estimate(estimate_id,dish_id,amount) values('" + Db.Id() + "','" + estimatedDish + "',10)");
            // Seeds a call-number row only when the table is empty; the test then expects
            // max(current_call_no) to be 8, one past the 7 passed in.
            if (Convert.ToInt32(Db.Scalar("select count(*) from cm_current_call_no")) == 0)
            {
                Db.Exec("insert into cm_current_call_no(current_call_no,create_time) values(1,now())");
            }

            NorralinBillDishes first = Db.Dish(estimatedDish, 2.6m, 10m);
            first.isEstimate = true;
            NorralinBillDishes second = Db.Dish(Db.Id(), 1m, 8m);
            NorralinBillDishes remark = Db.Dish(Db.Id(), 1m, 2m);
            remark.isRemarkDish = "1";
            second.isHasRemarkDish = "1";
            second.remarkDishList = new List<NorralinBillDishes> { remark };
            // Cash of 32 against 30 payable leaves the 2 of change set on the bill, while the
            // voucher of 50 exceeds what is owed.
            NorralinBillPayment cash = Db.Payment(bill, "1", 32m);
            NorralinBillPayment voucher = Db.Payment(bill, "4", 50m);

            bool hasEstimate = false;
            // The 7 is the current call number. With the last true, the test expects stock to be
            // drawn down and hasEstimate to come back true.
            bool saved = CheckOut_Bll.Instance().IsCheckOutSuccess(bill, new List<NorralinBillDishes> { first, second },
                new List<NorralinBillPayment> { cash, voucher }, null, false, 7, "http://127.0.0.1:9/", true, ref hasEstimate);

            Assert.True(saved);
            Assert.True(hasEstimate);
            NorralinBill stored = NorralinBill_BLL.Instance().GetBill(bill.billId);
            Assert.Equal("1", stored.dataFrom);
            Assert.Equal(1, stored.voucherCount);
            Assert.Equal(30m, stored.realVoucherMoney);   // capped at the payable amount
            Assert.Equal(1, stored.returnType);

            List<NorralinBillPayment> payments = NorralinBillPayMent_BLL.Instance().GetBillPaymentList(bill.billId);
            NorralinBillPayment storedCash = payments.Find(p => p.paymentType == "1");
            NorralinBillPayment storedVoucher = payments.Find(p => p.paymentType == "4");
            // Only the cash row counts as real money and carries the change; the voucher row keeps
            // none.
            Assert.Equal("1", storedCash.isRealMoney);
            Assert.Equal(2m, storedCash.oddChange);
            Assert.Equal("0", storedVoucher.isRealMoney);
            Assert.Equal(0m, storedVoucher.oddChange);

            // Rows come back in save order: first, second, then the remark dish, numbered 3 and
            // pointing at second through remark_dish_id.
            DataTable seq = Db.Rows("select bd_id,show_seq,remark_dish_id from norralin_bill_dishes where bill_id='" + bill.billId + "' order by show_seq");
            Assert.Equal(new[] { first.bdId, second.bdId, remark.bdId }, new[] { seq.Rows[0][0], seq.Rows[1][0], seq.Rows[2][0] });
            Assert.Equal(3, Convert.ToInt32(seq.Rows[2]["show_seq"]));
            Assert.Equal(second.bdId, seq.Rows[2]["remark_dish_id"]);

            // Read back as a tree, the remark dish sits under second instead of at top level. That
            // leaves 2 dishes, and the remark's 1 × 2 = 2 becomes second's remarkDishTotalPrice.
            List<NorralinBillDishes> dishes = NorralinBillDishes_BLL.Instance().GetBillDishesList(bill.billId, false);
            Assert.Equal(2, dishes.Count);
            Assert.Equal(2m, dishes[1].remarkDishTotalPrice);
            Assert.Equal(remark.bdId, dishes[1].remarkDishList[0].bdId);

            // The 10 in stock, less the 2.6 sold, is expected to read back as 7.
            Assert.Equal(7, Convert.ToInt32(Db.Scalar("select amount from cm_dish_estimate where dish_id='" + estimatedDish + "'")));
            Assert.Equal(8, Convert.ToInt32(Db.Scalar("select max(current_call_no) from cm_current_call_no")));
        }

        [Fact]
        public void CheckOut_ReturnedDishMakesAReturnDishBill()
        {
            NorralinBill bill = Db.Bill("c1", Db.Id(), "01", 1, DateTime.Now);
            NorralinBillDishes kept = Db.Dish(Db.Id(), 2m, 10m);
            NorralinBillDishes returned = Db.Dish(Db.Id(), 1m, 6m);
            // Setting dishSatus to 1 is what turns this into a return-dish bill below: the
            // returned cost is 1 × 6 = 6 and the kept cost is 2 × 10 = 20.
            returned.dishSatus = 1;

            Assert.True(Db.Save(bill, new List<NorralinBillDishes> { kept, returned }, new List<NorralinBillPayment> { Db.Payment(bill, "1", 20m) }));

            NorralinBill stored = NorralinBill_BLL.Instance().GetBill(bill.billId);
            Assert.Equal((int)MyCommon.EnumClass.returnType.returnDish, stored.returnType);
            Assert.Equal(6m, stored.returnDishTotalCost);
            Assert.Equal(20m, stored.changeDishTotalCost);
        }

        [Fact]
        public void CheckOut_FailingStatementSavesNothing()
        {
            NorralinBill bill = Db.Bill("c1", Db.Id(), "01", 1, DateTime.Now);
            NorralinBillPayment cash = Db.Payment(bill, "1", 10m);
            NorralinBillPayment again = Db.Payment(bill, "1", 5m);
            again.dbpId = cash.dbpId;   // duplicate key: the whole transaction must roll back

            // Save reports false, and the three counts below check that the bill, its dish and the
            // first, valid payment were all undone too.
            Assert.False(Db.Save(bill, new List<NorralinBillDishes> { Db.Dish(Db.Id(), 1m, 15m) }, new List<NorralinBillPayment> { cash, again }));

            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from norralin_bill where bill_id='" + bill.billId + "'")));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from norralin_bill_dishes where bill_id='" + bill.billId + "'")));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from norralin_bill_payment where dbp_id='" + cash.dbpId + "'")));
        }
    }
}
