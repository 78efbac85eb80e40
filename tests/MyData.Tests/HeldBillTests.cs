using System;
using System.Collections.Generic;
using System.Data;
using MyBLL;
using MyModel;
using Xunit;

namespace MyData.Tests
{
    /// <summary>
    /// Holding a bill (saved with status 0 and no payments) and resuming it on the ordering screen.
    /// </summary>
    public class HeldBillTests
    {
        public HeldBillTests() { Db.Connect(); }

        [Fact]
        public void HoldResumeAndCheckOut()
        {
            string rest = Db.Id();
            NorralinBill held = Db.Bill("c1", rest, "01", 0, DateTime.Now);
            NorralinBillDishes dish = Db.Dish(Db.Id(), 2m, 9m);
            Assert.True(Db.Save(held, new List<NorralinBillDishes> { dish }, null));
            Assert.Equal(1, NorralinBill_BLL.Instance().GetGuanDanCount("0", rest, "c1", "01"));

            // resume: the screen reads the held bill back, gives the dishes new ids and deletes the held bill
            DataTable list = NorralinBill_BLL.Instance().GetGuaDan("0", "c1", rest, "01").Tables[0];
            string heldId = list.Rows[0]["bill_id"].ToString();
            Assert.Equal(held.billId, heldId);
            List<NorralinBillDishes> dishes = NorralinBillDishes_BLL.Instance().GetBillDishesList(heldId, false);
            Assert.Equal(18m, dishes[0].currentTotalCost);
            Assert.True(CheckOut_Bll.Instance().DelGuaDan(heldId));
            Assert.Equal(0, NorralinBill_BLL.Instance().GetGuanDanCount("0", rest, "c1", "01"));
            Assert.Empty(NorralinBillDishes_BLL.Instance().GetBillDishesList(heldId, false));

            dishes[0].bdId = Db.Id();
            NorralinBill paid = Db.Bill("c1", rest, "01", 1, DateTime.Now);
            Assert.True(Db.Save(paid, dishes, new List<NorralinBillPayment> { Db.Payment(paid, "1", 18m) }));
            Assert.Single(NorralinBillDishes_BLL.Instance().GetBillDishesList(paid.billId, false));
        }
    }
}
