/*
 * Drives the front desk's member page and its dialogs through reflection, then checks the results
 * in the local database, on the member cloud API and on the screens themselves. MemberDrive holds
 * the shared helpers: Call and Get reach private handlers and fields, OnDialog polls for a dialog
 * and acts on it, Check reports what happened there, and NewMember seeds a fresh card through the
 * cloud API. MemberOnDish gives each test its own ordering screen. When a test is disposed, it
 * closes that screen and runs Check. Each dialog test arms OnDialog first, then clicks the button
 * that opens the dialog, then calls Check.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyCommon;
using MyModel;
using MySql.Data.MySqlClient;
using PelroRen.canyin_frontdesk;
using PelroRen.canyin_frontdesk.control;
using PelroRen.canyin_frontdesk.member;
using Xunit;
using static PelroRen.Tests.MemberDrive;

namespace PelroRen.Tests
{
    // The member page as the ordering screen opens it; dialogs are driven from a timer. Jobs that change a card
    // run on a member of their own, opened on the cloud stand-in, so the seeded members stay as they are.
    static class MemberDrive
    {
        /// <summary>
        /// One shared generator, so NewMobile calls in the same run do not reuse a time-based seed.
        /// </summary>
        static readonly Random random = new Random();

        public static frmDish Dish()
        {
            // Each test starts from a freshly shown ordering screen. DoEvents lets it finish
            // loading before any click is simulated.
            frmDish dish = TestStore.ShowDish();
            Application.DoEvents();
            Errors(); // left by the test before
            return dish;
        }

        // the ordering screen's member button, then a search on the member page
        public static frmMember Lookup(frmDish dish, string cardNoOrMobile)
        {
            // Opens the member page the way the ordering screen's button does. The page is then
            // read back from the dish's myFrmMember field.
            Call(dish, "btnMember_Click");
            frmMember page = dish.myFrmMember;
            page.memberList1.tbCardNo.Text = cardNoOrMobile;
            page.memberList1.btnFind_Eat_Click(null, null);
            return page;
        }

        /// <summary>
        /// Invokes a method by name, public or private. Event handlers can be fired without their
        /// arguments: Call(dish, "btnMember_Click") becomes btnMember_Click(null, EventArgs.Empty),
        /// because the method takes two parameters and none were given.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Any other argument list is passed as given. Exceptions arrive wrapped in
            // TargetInvocationException, which OnDialog unwraps.
            return m.Invoke(target, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Reads a field by name, including private ones.
        /// </summary>
        public static T Get<T>(object target, string field)
        {
            // GetField with NonPublic does not see private fields declared on a base class, so the
            // loop climbs the type chain until some level declares the name.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(target);
            }
            // Reached only when no level of the hierarchy has the field.
            throw new MissingFieldException(field);
        }

        // Runs act on the next dialog of type T once shown, then closes it if still open; Check() rethrows.
        static Exception failure;
        /// <summary>
        /// The pending poll timer. It is a single slot, so arming a second OnDialog before Check
        /// replaces the one Check will look at.
        /// </summary>
        static Timer waiting;
        /// <summary>
        /// Must be called before the click that shows the dialog. Ticks come from whatever message
        /// loop is running on the UI thread, so the action can run while the click is still blocked
        /// inside that dialog.
        /// </summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            // Polls every 50 ms.
            Timer timer = waiting = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Takes the first visible open form of type T.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Nothing yet; the timer keeps polling.
                if (form == null) return;
                // The timer is stopped before the action, so the action can arm an OnDialog of its
                // own, as CouponListPages does for FrmMsg.
                timer.Dispose();
                try { act(form); }
                catch (Exception ex) { failure = ex is TargetInvocationException ? ex.InnerException : ex; }
                // Closing lets the blocked click return even when the action left the dialog open.
                if (!form.IsDisposed && form.Visible) form.Close();
            };
            timer.Start();
        }

        /// <summary>
        /// Call after the click that was meant to show the dialog. It reports a failure from the
        /// action first, then a timer still enabled, which means no matching dialog ever became
        /// visible.
        /// </summary>
        public static void Check()
        {
            Exception ex = failure;
            // Clears the shared state, so one test's leftover failure does not fail the next.
            failure = null;
            bool open = waiting != null && waiting.Enabled;
            if (waiting != null) waiting.Dispose();
            waiting = null;
            if (ex != null) throw new Exception("in dialog: " + ex.Message, ex);
            Assert.False(open, "the dialog did not open");
        }

        // messages shown by ErrorBox (each closes itself 1.5 s later); those read are hidden
        public static string Errors()
        {
            // Each message form is hidden once read, so a later call returns only newer messages.
            // Returns an empty string when none is showing; tests assert on that to mean no error.
            List<frmError> shown = Application.OpenForms.OfType<frmError>().Where(f => f.Visible).ToList();
            foreach (frmError f in shown) f.Hide();
            return string.Join("|", shown.Select(f => Get<Label>(f, "lbInfo").Text));
        }

        public static ApiMember_ReciveMemberInfo Cloud(string cardNoOrMobile)
        {
            string error = "";
            // Looks the member up through the same call the front desk uses. The error text is
            // discarded; PhoneChangeWithMobileCode relies on a null return for a mobile that no
            // longer exists.
            return FrmSelectMemberInfo.FindMember(cardNoOrMobile, ref error);
        }

        public static string NewMobile()
        {
            // "139" followed by eight digits from 10000000 to 99999998, which makes an 11-digit
            // number.
            return "139" + random.Next(10000000, 99999999).ToString();
        }

        // a card of the test's own on the cloud stand-in (setup)
        public static string NewMember(string mcclassId, decimal money)
        {
            // Two API calls in order: the first gets a trade number for the mobile, and the second
            // issues the card under that number with the chosen card class, opening balance and
            // password "111111".
            BasicClass b = TestStore.Load();
            string mobile = NewMobile(), ret = "";
            Assert.True(SendDataToCloud.SendPostDataToCloud(b.memberApiUrl + Lanvetro8Config.memberGetTradeNo,
                GetLanvetro8Link.createJsonParams(new { chainId = "1", restId = "1", deviceNo = "1", mobile = mobile }), ref ret, true, 30));
            string tradeNo = Newtonsoft.Json.JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(ret).tradeNo;
            // The "0.##" format sends 200m as "200" and 12.5m as "12.5". The returned mobile is
            // the key the tests use for Lookup, Cloud and Orders.
            Assert.True(SendDataToCloud.SendPostDataToCloud(b.memberApiUrl + Lanvetro8Config.memberGiveCard,
                GetLanvetro8Link.createJsonParams(new { chainId = "1", restId = "1", deviceNo = "1", tradeNo = tradeNo, mobile = mobile, name = "测试", mcclassId = mcclassId, money = money.ToString("0.##"), pwd = "111111" }), ref ret, false, 30));
            return mobile;
        }

        /// <summary>
        /// From the tests, status "3" is the reported-lost state that disables recharge, and "2" is
        /// the state in which it works.
        /// </summary>
        public static void SetCardStatus(string mcId, string status)
        {
            string ret = "";
            Assert.True(SendDataToCloud.SendPostDataToCloud(TestStore.Load().memberApiUrl + Lanvetro8Config.memberChangeCardStatus,
                GetLanvetro8Link.createJsonParams(new { chainId = "1", mcId = mcId, cardStatus = status }), ref ret, true, 30));
        }

        public static DataTable Orders(string mobile)
        {
            // Local trade orders written by the front desk for one mobile, with the mobile passed
            // as a parameter.
            return TestStore.Rows("select * from cm_local_trade_order where mobile=@m", new MySqlParameter("@m", mobile));
        }

        public static void Enter(RecPayInfo pay, string money, string paymentName)
        {
            // The amount goes in first, then the payment button is clicked. The handler is given
            // the way's button as sender, so it knows which payment type was chosen.
            Get<TextBox>(pay, "txtMoney").Text = money;
            // First throws if no payment way shows that name.
            MemberPayway way = pay.panelPayMethod.Controls.OfType<MemberPayway>().First(w => w.cmPaymentType.paymentName == paymentName);
            Call(pay, "btnPayment_Click", way.btnPayment, EventArgs.Empty);
        }
    }

    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own ordering screen from
    /// the field initializer.
    /// </summary>
    public abstract class MemberOnDish : IDisposable
    {
        protected frmDish dish = Dish();

        public void Dispose()
        {
            dish.Close();
            dish.Dispose();
            // Runs after the screen is closed. Tests that arm OnDialog without calling Check still
            // fail here if the dialog never opened or an assertion inside it failed.
            Check();
        }
    }

    public class MemberPageTests : MemberOnDish
    {

        [Fact]
        public void LookupFillsThePage()
        {
            // A seeded member, found by mobile, that the page shows with mbId 5001.
            frmMember page = Lookup(dish, "13800000001");
            Assert.Equal("5001", page.reciveMemberInfo.mbId);
            Assert.Contains("张三", Get<Label>(page.memberList1, "lbMemberInfo").Text);
            Assert.True(Get<Control>(page, "btnRecharge").Enabled);
        }

        [Fact]
        public void RechargeWritesTheTradeOrderAndRaisesTheBalance()
        {
            // Card class "12" with a zero balance, so every balance checked below comes from this
            // recharge alone.
            string mobile = NewMember("12", 0);
            frmMember page = Lookup(dish, mobile);
            List<string> tickets;
            using (BackOfficePrinter printer = new BackOfficePrinter())
            {
                OnDialog<frmRecMember>(f =>
                {
                    RecPayInfo pay = Get<RecPayInfo>(f, "recPayInfo1");
                    Enter(pay, "200", "现金");
                    // 不勾“充值成功进入点餐界面”：留在会员页并刷新会员
                    Call(pay, "btnCheckCard_Click", Get<Control>(pay, "picCheck"), EventArgs.Empty);
                    Call(f, "btnSave_Click");
                });
                Call(page, "btnRecharge_Click");
                Check();
                // Waits for two tickets; the test expects a customer copy and a store copy.
                tickets = printer.Tickets(2);
            }
            Assert.Equal("", Errors());

            DataTable row = Orders(mobile);
            Assert.Equal(1, row.Rows.Count);
            // The asserts below show a recharge order stored with type TOT_002 and final status
            // TOS_002, after an insert and then an update in the sync log.
            Assert.Equal("TOT_002", row.Rows[0]["trade_order_type"]);
            Assert.Equal("TOS_002", row.Rows[0]["trade_order_status"]);
            Assert.Equal(200m, Convert.ToDecimal(row.Rows[0]["money"]));
            DataTable log = TestStore.Rows("select nop from cm_transaction where ntable='cm_local_trade_order' and nid_value=@id order by nop", new MySqlParameter("@id", row.Rows[0]["lto_id"]));
            Assert.Equal(new[] { "insert", "update" }, log.Rows.Cast<DataRow>().Select(r => r["nop"].ToString()).ToArray());
            // 充200送20（云端充值规则）
            Assert.Equal("220", Cloud(mobile).currentBalance);
            // The page's own member object is refreshed as well as the cloud record: 200 paid plus
            // 20 given makes 220.
            Assert.Equal("220", page.reciveMemberInfo.currentBalance);
            // 小票：顾客联和门店联
            Assert.Equal(2, tickets.Count);
            Assert.All(tickets, t => Assert.Contains((string)row.Rows[0]["trade_no"], t));

            // 门店当天充值记录
            Call(page, "btnCZInfo_Click");
            // The day's recharge grid lists the trade number with the amount paid, 200, not the
            // 220 credited.
            DataGridView day = Get<DataGridView>(Get<DayRecPay>(page, "dayRecPay1"), "dgvRecPay");
            Assert.Contains(day.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["tradeNo"].Value == (string)row.Rows[0]["trade_no"] && (string)r.Cells["money"].Value == "200");
        }

        [Fact]
        public void LossReportChangesTheCardStatus()
        {
            string mobile = NewMember("12", 0);
            frmMember page = Lookup(dish, mobile);
            // The loss-report dialog is saved with whatever it preselects.
            OnDialog<frmLossRep>(f => Call(f, "btnSave_Click"));
            Call(page, "btnHand_Click");
            Check();
            Assert.Equal("3", Cloud(mobile).cardStatus);
            // A lost card keeps the page but disables recharge.
            Assert.False(Get<Control>(page, "btnRecharge").Enabled);

            // 再开一次：已挂失的卡预选“解挂”
            OnDialog<frmLossRep>(f => Call(f, "btnSave_Click"));
            Call(page, "btnHand_Click");
            Check();
            Assert.Equal("2", Cloud(mobile).cardStatus);
            Assert.True(Get<Control>(page, "btnRecharge").Enabled);
        }

        [Fact]
        public void OpenCardWithRecharge()
        {
            // Opening a card needs card class 12 in the local table. The class list is reloaded
            // after the insert so the combo box can offer it.
            if (TestStore.Rows("select 1 from cm_member_card_class where mcclass_id='12'").Rows.Count == 0)
            {
                TestStore.Exec("insert into cm_member_card_class(mcclass_id,rest_id,name,is_can_integral,is_can_member_price,is_can_discount,is_can_paid,discount,is_can_cryp_pay,is_can_no_cryp_pay,is_can_mobile_pay) values('12','1','普通卡','1','0','0','1',100,'1','1','1')");
            }
            BasicClass.Instance().CardTypeTable = new MyBLL.CmMember_BLL().GetCmMember();
            frmMember page = Lookup(dish, "13800000001");
            Call(page, "btnCardOpen_Click");
            CardOpen open = page.cardOpen;
            // every field and button of the page is on it and is what a click on its middle reaches
            Action<Control> reachable = c =>
            {
                // Hit test from the centre of c: start at the page and keep descending through the
                // visible child under that point until no child is left.
                Point p = c.PointToScreen(new Point(c.Width / 2, c.Height / 2));
                Control hit = page;
                for (Control next = page; next != null; next = next.GetChildAtPoint(next.PointToClient(p), GetChildAtPointSkip.Invisible)) hit = next;
                // The deepest control hit must be c or inside c, so no other control covers it.
                Assert.True(TestStore.Inside(page, c) && (hit == c || c.Contains(hit)), c.Name + " " + c.Text);
            };
            // Only visible inputs and buttons are checked; labels may overlap.
            foreach (Control c in DishDriver.All(open).Where(c => c.Visible && (c is TextBoxBase || c is ComboBox || c is ButtonBase || c is PictureBox))) reachable(c);
            string mobile = NewMobile();
            Get<TextBox>(open, "tbMobile").Text = mobile;
            Get<TextBox>(open, "tbName").Text = "新会员";
            Get<ComboBox>(open, "cbCardClass").SelectedIndex = 0;
            Enter(Get<RecPayInfo>(open, "recPayInfo"), "100", "现金");
            Call(open, "btnSave_Click");
            Assert.Equal("", Errors());

            // With no bonus expected, opening with 100 cash gives a balance of 100. The order is
            // stored as type TOT_001.
            Assert.Equal("100", Cloud(mobile).currentBalance);
            DataTable row = Orders(mobile);
            Assert.Equal("TOT_001", row.Rows[0]["trade_order_type"]);
            Assert.Equal("TOS_002", row.Rows[0]["trade_order_status"]);
            // 勾了“开卡成功进入点餐界面”：会员页查出新会员
            Assert.Equal(mobile, page.reciveMemberInfo.mobile);
            // The open-card form is cleared after saving.
            Assert.Equal("", Get<TextBox>(open, "tbMobile").Text);
            // back on the member tab its search is reachable again
            Call(page, "btnMember_Click");
            reachable(page.memberList1.tbCardNo);
            reachable(Get<Control>(page.memberList1, "btnFind"));
        }

        [Fact]
        public void PointsExchange()
        {
            // 金卡充值每元0.1积分：充1000得100积分，够换 E1（100积分）
            string mobile = NewMember("11", 1000);
            frmMember page = Lookup(dish, mobile);
            // Points are read from the page before the exchange.
            Assert.Equal("100", page.reciveMemberInfo.currentIntegral);
            OnDialog<frmIntegralExchange>(f =>
            {
                // The first coupon in the list is selected and exchanged.
                Control coupon = Get<FlowLayoutPanel>(f, "flpCoupon").Controls[0];
                Call(f, "btnCoupon_Click", coupon, EventArgs.Empty);
                Call(f, "btnSave_Click");
            });
            Call(page, "btnExchange_Click");
            Check();
            // Both the page's member and the cloud record drop to zero points.
            Assert.Equal("0", page.reciveMemberInfo.currentIntegral);
            Assert.Equal("0", Cloud(mobile).currentIntegral);
        }

        [Fact]
        public void PasswordChange()
        {
            string mobile = NewMember("12", 0);
            frmMember page = Lookup(dish, mobile);
            OnDialog<frmUpdatePwd>(f =>
            {
                Get<TextBox>(f, "tbPwd").Text = "246810";
                Get<TextBox>(f, "tbPwdAgain").Text = "246810";
                Call(f, "btnSave_Click");
            });
            Call(page, "btnUpdatePwd_Click");
            Check();
            // The new password is read back from the cloud record.
            Assert.Equal("246810", Cloud(mobile).pwd);
        }

        [Fact]
        public void PhoneChangeWithMobileCode()
        {
            string mobile = NewMember("12", 0), newMobile = NewMobile();
            frmMember page = Lookup(dish, mobile);
            OnDialog<frmUpdateTel>(f =>
            {
                Get<TextBox>(f, "tbNewMobile").Text = newMobile;
                Call(f, "btnGetCode_Click");
                // 短信验证码（云端随应答返回）
                Get<TextBox>(f, "tbCode").Text = Get<string>(f, "mobileCode");
                Call(f, "btnSave_Click");
            });
            Call(page, "btnUpdateTel_Click");
            Check();
            // After the change the old mobile finds no member, and the new mobile finds the same
            // mbId.
            Assert.Null(Cloud(mobile));
            Assert.Equal(page.reciveMemberInfo.mbId, Cloud(newMobile).mbId);
        }

        [Fact]
        public void FillCard()
        {
            // For example, mobile 13912345678 gives card number 7713912345678.
            string mobile = NewMember("12", 0), cardNo = "77" + mobile;
            // The member is found by "M" plus the mobile.
            frmMember page = Lookup(dish, "M" + mobile);
            OnDialog<frmFillCard>(f =>
            {
                // The text after "=" is typed along with the card number. The asserts expect only
                // the part before it to be stored, both on the cloud and in the list's strCardNo.
                Get<TextBox>(f, "tbNewCardNo").Text = cardNo + "=4912";
                Call(f, "btnSave_Click");
            });
            Call(page, "btnFillCard_Click");
            Check();
            Assert.Equal(cardNo, Cloud(mobile).cardNo);
            Assert.Equal(cardNo, page.memberList1.strCardNo);
        }

        [Fact]
        public void Freeze()
        {
            string mobile = NewMember("12", 100);
            frmMember page = Lookup(dish, mobile);
            OnDialog<frmMemberFrozen>(f =>
            {
                Get<TextBox>(f, "tbMoney").Text = "30";
                Call(f, "btnSave_Click");
            });
            Call(page, "btnFrozen_Click");
            Check();
            Assert.Equal("30", Cloud(mobile).frozenAmount);
            // Freezing 30 of 100 leaves 70 shown as the balance.
            Assert.Contains("余额：￥70", Get<Label>(page.memberList1, "lbMemberInfo").Text);
        }

        [Fact]
        public void RechargeRecord()
        {
            string mobile = NewMember("12", 300);
            frmMember page = Lookup(dish, mobile);
            // The asserts run inside the dialog. Without a Check call here, a failure surfaces in
            // Dispose.
            OnDialog<FrmMemberRechargeRecord>(f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgView");
                // A card issued with 300 shows one record of 300 recharged and 20 given.
                Assert.Equal("300", grid.Rows[0].Cells["recharge_money"].Value);
                Assert.Equal("20", grid.Rows[0].Cells["give_money"].Value);
                Assert.Equal("共1条", Get<Label>(f, "lbRechargeCount").Text);
            });
            Call(page, "btnMemberRechargeRecord_Click");
        }

        [Fact]
        public void MemberFunctionRechargeAtCheckout()
        {
            string mobile = NewMember("12", 0);
            ApiMember_ReciveMemberInfo member = Cloud(mobile);
            // The member function form used at checkout, opened on a cloud record and shown
            // without a modal loop.
            frmMemberFunction function = new frmMemberFunction(member);
            function.Show();
            OnDialog<frmRecMember>(f =>
            {
                RecPayInfo pay = Get<RecPayInfo>(f, "recPayInfo1");
                // 结账时打开：隐藏“充值成功进入点餐界面”
                Assert.False(pay.picCheckFlag);
                Enter(pay, "50", "现金");
                Call(f, "btnSave_Click");
            });
            Call(function, "btnRecharge_Click");
            Check();
            Assert.Equal(DialogResult.OK, function.DialogResult);
            Assert.True(function.isRefreshMember);
            // The same instance handed to the form is updated in place.
            Assert.Equal("50", member.currentBalance);
            function.Dispose();
        }

        [Fact]
        public void BillRemark()
        {
            string name = "";
            OnDialog<frmNote>(f =>
            {
                // The first remark button is picked, so the test needs no fixed remark text.
                Button remark = Get<FlowLayoutPanel>(f, "flpMain").Controls.OfType<Button>().First();
                name = remark.Text;
                Call(f, "btn_Click", remark, EventArgs.Empty);
                Call(f, "BtnYes_Click");
            });
            Call(dish, "btnBillRemark_Click");
            Check();
            Button bill = Get<Button>(dish, "btnBillRemark");
            Assert.NotEqual("", name);
            Assert.Equal(name, bill.Text);
            // The bill button's Tag keeps the chosen remarks ending with a comma.
            Assert.EndsWith(",", (string)bill.Tag);
        }

        [Fact]
        public void CallLogWrittenByTheCallerPanelAndListed()
        {
            string tel = NewMobile();
            // Seeds a call log for a fresh number, dated a month back, with a contact and an
            // address.
            TestStore.Exec("insert into norralin_call_log(ccl_id,chain_id,rest_id,device_no,call_time,contact_person,contact_tel,last_address) values(@id,'1','1','1',@t,'王五',@tel,'人民路1号')",
                new MySqlParameter("@id", Guid.NewGuid().ToString("N")), new MySqlParameter("@t", DateTime.Now.AddMonths(-1)), new MySqlParameter("@tel", tel));
            // 来电显示设备报来电
            Call(dish, "CallTelRead", tel);
            CallTel panel = Get<CallTel>(dish, "callTel");
            Assert.Contains("王五", Get<Label>(panel, "lbName").Text);
            Assert.Contains("人民路1号", Get<Label>(panel, "lbAddress").Text);
            OnDialog<FrmCallLog>(f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgView");
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["contact_tel"].Value == tel);
                Assert.Equal("王五", row.Cells["contact_person"].Value);
                // The call log lists the call with the "去点餐" action.
                Assert.Equal("去点餐", row.Cells["operation"].Value);
            });
            Call(panel, "btnCallLog_Click");
        }

        [Fact]
        public void CouponListPages()
        {
            frmMember page = Lookup(dish, "13800000001");
            OnDialog<frmCouponList>(f =>
            {
                DataGridView grid = Get<DataGridView>(f, "dgvCoupon");
                // Coupon rows of the seeded member, checked by cell position: the name is in
                // column 1, the discount in column 2.
                Assert.Equal("满100减20", grid.Rows[0].Cells[1].Value);
                Assert.Equal("8.5折", grid.Rows[1].Cells[2].Value);
                Assert.Null(grid.Rows[2].Cells[7].Value);
                // Arms a poll for the FrmMsg that moving to the next page may raise, then closes
                // it. This replaces the slot Check looks at, so Dispose reports on this inner
                // wait.
                OnDialog<FrmMsg>(m => m.Close());
                Call(f, "btnNext_Click");
                Assert.Equal(1, Get<int>(f, "currentPageIndex"));
                Call(f, "btnExpired_Click");
                // The expired list reuses the same grid, refilled.
                Assert.Equal("无门槛10元", grid.Rows[0].Cells[1].Value);
            });
            Call(page, "btnCoupon_Click");
        }
    }

    public class MemberRuleTests : MemberOnDish
    {

        [Fact]
        public void RefusedRechargeIsMarkedFailedAndTheRetryKeepsTheTradeNumber()
        {
            string mobile = NewMember("12", 0);
            ApiMember_ReciveMemberInfo member = Cloud(mobile);
            // The card is set to reported-lost before the dialog opens, so the first save is
            // refused by the cloud.
            SetCardStatus(member.mcId, "3");
            frmMemberFunction function = new frmMemberFunction(member);
            function.Show();
            string failedStatus = "", notes = "", error = "";
            OnDialog<frmRecMember>(f =>
            {
                Enter(Get<RecPayInfo>(f, "recPayInfo1"), "100", "现金");
                Call(f, "btnSave_Click");
                // Read inside the dialog, between the two saves: the error text and the failed
                // order row.
                error = Errors();
                DataTable failed = Orders(mobile);
                failedStatus = (string)failed.Rows[0]["trade_order_status"];
                notes = (string)failed.Rows[0]["notes"];
                // The card goes back to normal, and the same dialog saves again.
                SetCardStatus(member.mcId, "2");
                Call(f, "btnSave_Click");
            });
            Call(function, "btnRecharge_Click");
            Check();
            function.Dispose();
            Assert.Equal("充值失败！", error);
            Assert.Equal("TOS_003", failedStatus);
            Assert.Equal("此卡不是正常状态，不能充值！", notes);
            DataTable rows = Orders(mobile);
            // Still one row: the retry updated the failed order rather than adding one. It is now
            // TOS_002 and the balance is 100.
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("TOS_002", rows.Rows[0]["trade_order_status"]);
            Assert.Equal("100", Cloud(mobile).currentBalance);
        }

        [Fact]
        public void PageOpenedWithTheOrdersMemberRefreshesThatMember()
        {
            string mobile = NewMember("12", 0);
            // 点餐单上已有会员（查询会员带入），会员页的查询框里还留着上次查的别的会员
            dish.reciveMemberInfo = Cloud(mobile);
            dish.myFrmMember.memberList1.tbCardNo.Text = "13800000002";
            Call(dish, "btnMember_Click");
            frmMember page = dish.myFrmMember;
            // Opening the page loads the order's member, not the stale search text.
            Assert.Equal(mobile, page.reciveMemberInfo.mobile);
            OnDialog<frmUpdatePwd>(f =>
            {
                Get<TextBox>(f, "tbPwd").Text = "135790";
                Get<TextBox>(f, "tbPwdAgain").Text = "135790";
                Call(f, "btnSave_Click");
            });
            Call(page, "btnUpdatePwd_Click");
            Check();
            Assert.Equal(mobile, page.reciveMemberInfo.mobile);
            // The page keeps that member after the change and holds the new password.
            Assert.Equal("135790", page.reciveMemberInfo.pwd);
        }

        [Fact]
        public void RechargeBonusAndPointsPreview()
        {
            // The shared store settings are saved here and put back in finally, whatever the
            // asserts do. The inserted rows share the MT prefix so cleanup can find them.
            BasicClass b = TestStore.Load();
            List<CmStoreRule> rules = b.cmStoreRuleList;
            CmIntegralRule integral = b.integralRule;
            List<CmPaymentType> payTypes = b.cmPaymentTypeRechargeList;
            try
            {
                // 门店下发的充值规则和积分规则，按 BasicClass.InitInfo 的方式读入
                TestStore.Exec("insert into cm_store_rule(srule_id,rest_id,chain_id,recharge_money,give_money) values('MT1','1','1',200,30),('MT2','1','1',100,10)");
                TestStore.Exec("insert into cm_sr_coupon_relation(srule_id,chain_id,coupon_id,coupon_name,coupon_count,coupon_money) values('MT1','1','C5','5元券',2,5)");
                // Recharge points at 2 per yuan under exchange type "0".
                TestStore.Exec("insert into cm_integral_rule(irule_id,rest_id,exchange_integral,is_recharge_integral,exchange_type,exchange_money) values('MTI','1',2,'1','0',0)");
                b.cmStoreRuleList = MyBLL.CmStoreRule_BLL.Instance().GetStoreRuleList("1", "1");
                b.integralRule = MyBLL.CmMember_BLL.Instance().GetCmIntegralRule("1");
                // A second payment type is added to the recharge list.
                b.cmPaymentTypeRechargeList = new List<CmPaymentType>(payTypes) { new CmPaymentType { paymentType = "2", paymentName = "银行卡" } };
                // A recharge dialog built directly for the seeded member and never shown. Setting
                // the amount is enough to update its preview labels.
                frmRecMember rec = new frmRecMember("5001", "13800000001", true, false);
                RecPayInfo pay = Get<RecPayInfo>(rec, "recPayInfo1");
                TextBox money = Get<TextBox>(pay, "txtMoney");
                Func<string, string> label = n => Get<Label>(pay, n).Text;

                // 取不超过充值金额的最高一档，与规则顺序无关
                money.Text = "250";
                // 250 falls in the 200 tier: 30 given, 280 credited, 250 × 2 = 500 points and the
                // tier's coupon.
                Assert.Equal("30元", label("lblZSMoney"));
                Assert.Equal("280元", label("lblCZMoney"));
                Assert.Equal("500", label("lblJiFen"));
                Assert.Equal("5元券", ((MyControl.btnCardCoupon)Get<Control>(pay, "flCouponMain").Controls[0]).CouponName);
                money.Text = "150";
                Assert.Equal("10元", label("lblZSMoney"));
                money.Text = "99";
                // Below the lowest tier, 99 gets nothing.
                Assert.Equal("0元", label("lblZSMoney"));

                // 每 n 元一积分，向下取整
                b.integralRule = new CmIntegralRule { isRechargeIntegral = true, exchangeType = "1", exchangeMoney = 100 };
                money.Text = "250";
                Assert.Equal("2", label("lblJiFen"));
                // 卡类型不积分
                pay.isCanIntegralFlag = false;
                money.Text = "300";
                Assert.Equal("0", label("lblJiFen"));

                // 支付方式合计：清空一个输入0的金额框，其余框只计一次
                MemberPayway[] ways = pay.panelPayMethod.Controls.OfType<MemberPayway>().ToArray();
                ways[1].tbValue.Text = "50";
                ways[0].tbValue.Text = "0";
                // A way whose box holds 0 is emptied, and the total label shows only the 50.
                Assert.Equal("", ways[0].tbValue.Text);
                Assert.Equal("50", label("label1"));
                // The dialog is disposed inside try, so a failed assert above skips it.
                rec.Dispose();
            }
            finally
            {
                // Cleanup happens even when an assert fails.
                TestStore.Exec("delete from cm_store_rule where srule_id like 'MT%'");
                TestStore.Exec("delete from cm_sr_coupon_relation where srule_id like 'MT%'");
                TestStore.Exec("delete from cm_integral_rule where irule_id='MTI'");
                b.cmStoreRuleList = rules;
                b.integralRule = integral;
                b.cmPaymentTypeRechargeList = payTypes;
            }
        }

        [Fact]
        public void CardStatusDecidesTheMemberButtons()
        {
            Call(dish, "btnMember_Click");
            frmMember page = dish.myFrmMember;
            string[] usableCard = { "btnRecharge", "btnUpdatePwd", "btnUpdateTel", "btnFrozen", "btnExchange", "btnRechargeRecord" };
            string[] anyCard = { "btnFillCard", "btnHand", "btnCoupon" };
            Action<ApiMember_ReciveMemberInfo, bool, bool> expect = (info, usable, any) =>
            {
                // Fills the page from a hand-made member record, without looking it up.
                Call(page, "SetMemberInfoValue", info, false);
                foreach (string b in usableCard) Assert.True(Get<Control>(page, b).Enabled == usable, b);
                foreach (string b in anyCard) Assert.True(Get<Control>(page, b).Enabled == any, b);
            };
            // Status 2 enables all nine buttons. Status 3 leaves only card replacement, loss
            // report and coupons enabled. No member disables every button.
            expect(new ApiMember_ReciveMemberInfo { cardStatus = "2" }, true, true);
            expect(new ApiMember_ReciveMemberInfo { cardStatus = "3" }, false, true);
            expect(null, false, false);
        }
    }
}
