/*
 * Sets up the dish-ordering form on load and runs two background loops. One loop checks network
 * and service reachability every 30 seconds and posts status icons to the UI thread. The other
 * applies and withdraws time-limited marketing prices every 10 seconds, using
 * alUsedMarketingActivity as the applied set and marketingActivityList as the pending set. The
 * button handlers switch the right-hand area between the SelBill, Member and JieGua panels through
 * the shared rigthKeyStatus field, which each handler reads to undo the previous panel's
 * highlighting before selecting its own. Dish remarks are recorded on the selected bill dish, and
 * a priced remark adds a child NorralinBillDishes line whose cost is added to the parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyResources;

namespace PelroRen
{
	public partial class frmDish : Form
	{
		/// <summary>
		/// Load sequence: start the one-second clock timer, maximize, apply the initial counters
		/// and marketing prices, then start optional services. The connection poller is skipped in
		/// the trial version. When onLineBillSetting is "1", the cloud-bill handler runs with null
		/// arguments and myFrmOnLineBill is hidden right away, so that form exists without being
		/// shown. Focus ends on tbCode.
		/// </summary>
		private void frmDish_Load(object sender, EventArgs e)
		{
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += this.timer1_Tick;
			// The first Tick only comes after 1000 ms, so the clock label is filled here to avoid
			// an empty label for the first second.
			this.lbCurrentTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			this.btnBillRemark.FlatAppearance.BorderSize = 1;
			base.WindowState = FormWindowState.Maximized;
			this.ProductionLine();
			base.TopMost = true;
			// Adding zero leaves the shared counter unchanged; this call only copies the current
			// count into lbGuaDanCount.
			this.RefreshGuaDanCount(0);
			this.ExecMarkettingActivity();
			BasicClass.Instance().SendCustomerDisplayData(0m);
			if (!BasicClass.Instance().isTrialVesrion)
			{
				new Thread(new ThreadStart(this.ServerConnectionState))
				{
					IsBackground = true
				}.Start();
			}
			if (BasicClass.Instance().callTelSetting.setInformation == "1")
			{
				this.ReciveTelNO();
			}
			if (BasicClass.Instance().onLineBillSetting.setInformation == "1")
			{
				this.btnCloudBill_Click(null, null);
				BasicClass.Instance().myFrmOnLineBill.Hide();
			}
			this.IsOpenSecondScreen();
			this.tbCode.Focus();
		}

		/// <summary>
		/// Restarts the marketing loop. Any running th2 is aborted (exceptions from Abort are
		/// swallowed) and replaced, and the applied list is reset to empty. The new thread
		/// therefore evaluates every pending activity afresh. When marketingActivityList is empty,
		/// nothing happens and any existing th2 is left as it is.
		/// </summary>
		public void ExecMarkettingActivity()
		{
			if (BasicClass.Instance().marketingActivityList.Count > 0)
			{
				if (this.th2 != null)
				{
					try
					{
						this.th2.Abort();
					}
					catch
					{
					}
					this.th2 = null;
				}
				// This must be reset before Start, because MarkettingActivityMethod reads
				// alUsedMarketingActivity on its first pass.
				this.alUsedMarketingActivity = new ArrayList();
				this.th2 = new Thread(new ThreadStart(this.MarkettingActivityMethod));
				this.th2.IsBackground = true;
				this.th2.Start();
			}
		}

		/// <summary>
		/// Endless loop on a background thread, so it does not keep the process alive after the
		/// form closes. Each round checks general network status and then five endpoints, each
		/// mapped to its own picture box, and ends with a 30-second sleep. Every image change goes
		/// through RunOnUiThread because the controls belong to the UI thread.
		/// </summary>
		private void ServerConnectionState()
		{
			while (true)
			{
				if (CheckNetStatus.CheckServeStatus())
				{
					this.RunOnUiThread(() => this.pbNet.Image = ImageResources.internet_status_on);
				}
				else
				{
					this.RunOnUiThread(() => this.pbNet.Image = ImageResources.internet_status_off);
				}
				if (BasicClass.Instance().ConnectionServerStatus(BasicClass.Instance().cloudUrlPrefix))
				{
					this.RunOnUiThread(() => this.pbStatus1.Image = ImageResources.service_statust_on);
				}
				else
				{
					this.RunOnUiThread(() => this.pbStatus1.Image = ImageResources.service_statust_off);
				}
				if (BasicClass.Instance().ConnectionServerStatus(BasicClass.Instance().memberApiUrl))
				{
					this.RunOnUiThread(() => this.pbStatus2.Image = ImageResources.service_statust_on);
				}
				else
				{
					this.RunOnUiThread(() => this.pbStatus2.Image = ImageResources.service_statust_off);
				}
				// The path suffix differs per setting: "/api/" here and for restReportUrl, but
				// "api/" without a leading slash for waimaiApiUrl.
				if (BasicClass.Instance().ConnectionServerStatus(BasicClass.Instance().cloudTransactionUrl + "/api/"))
				{
					this.RunOnUiThread(() => this.pbStatus3.Image = ImageResources.service_statust_on);
				}
				else
				{
					this.RunOnUiThread(() => this.pbStatus3.Image = ImageResources.service_statust_off);
				}
				if (BasicClass.Instance().ConnectionServerStatus(BasicClass.Instance().restReportUrl + "/api/"))
				{
					this.RunOnUiThread(() => this.pbStatus4.Image = ImageResources.service_statust_on);
				}
				else
				{
					this.RunOnUiThread(() => this.pbStatus4.Image = ImageResources.service_statust_off);
				}
				// pbStatus5 uses the onLineBill image pair, not the service_statust images used by
				// the other four boxes.
				if (BasicClass.Instance().ConnectionServerStatus(BasicClass.Instance().waimaiApiUrl + "api/"))
				{
					this.RunOnUiThread(() => this.pbStatus5.Image = ImageResources.onLineBill_statust_on);
				}
				else
				{
					this.RunOnUiThread(() => this.pbStatus5.Image = ImageResources.onLineBill_statust_off);
				}
				Thread.Sleep(30000);
			}
		}

		/// <summary>
		/// BeginInvoke queues the action on the UI thread without waiting for it.
		/// InvalidOperationException, raised when the window handle does not exist (for example
		/// after the form is closed), is swallowed so the calling background loop keeps running.
		/// </summary>
		private void RunOnUiThread(Action action)
		{
			try
			{
				base.BeginInvoke(action);
			}
			catch (InvalidOperationException)
			{
			}
		}

		/// <summary>
		/// Returns whether the current "HH:mm" time lies inside the daily window, with both ends
		/// inclusive. Plain string comparison works because the times are zero-padded 24-hour
		/// strings. A cross-day window is split into [start, 24:00] and [00:00, end]. Example:
		/// start 22:00, end 02:00, isCrossDay "1": at 01:30 the first range fails ("01:30" &lt;
		/// "22:00") and the second range 00:00–02:00 succeeds.
		/// </summary>
		private bool JustMmarketingActivityTime(string startTime, string endTime, string isCrossDay)
		{
			bool result = false;
			string secondStart = "";
			string secondEnd = "";
			if (isCrossDay == "1")
			{
				// An end of "00:00" already means midnight, so only the first part is needed and
				// secondStart stays empty.
				if (endTime == "00:00")
				{
					endTime = "24:00";
				}
				else
				{
					secondStart = "00:00";
					secondEnd = endTime;
					endTime = "24:00";
				}
			}
			// The clock never shows "24:00", but "23:59" compares as less than "24:00", so the
			// last minute before midnight counts as inside the window.
			string currentTime = DateTime.Now.ToString("HH:mm");
			if (string.Compare(currentTime, startTime) >= 0 && string.Compare(currentTime, endTime) <= 0)
			{
				result = true;
			}
			if (!result && !string.IsNullOrEmpty(secondStart) && string.Compare(currentTime, secondStart) >= 0 && string.Compare(currentTime, secondEnd) <= 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Every 10 seconds, runs three passes. The first withdraws applied activities that are out
		/// of their daily window, past their end, on the wrong weekday or not yet started. The
		/// second re-applies the remaining valid ones if anything was withdrawn. The third applies
		/// pending activities that are not yet applied. Exceptions are logged and the loop
		/// continues after the sleep. If any price changed and a dish group is selected, that
		/// group's click handler runs again on the UI thread so it can use the new prices.
		/// </summary>
		private void MarkettingActivityMethod()
		{
			while (true)
			{
				try
				{
					bool isPriceChanged = false;
					// With nothing applied and nothing pending, the thread ends. Only a new
					// ExecMarkettingActivity call starts it again.
					if (this.alUsedMarketingActivity.Count == 0 && BasicClass.Instance().marketingActivityList.Count == 0)
					{
						return;
					}
					int i = 0;
					while (i < this.alUsedMarketingActivity.Count)
					{
						CmMarketingActivity cmMarketingActivity = (CmMarketingActivity)this.alUsedMarketingActivity[i];
						bool isInDailyWindow = this.JustMmarketingActivityTime(cmMarketingActivity.startTime, cmMarketingActivity.endTime, cmMarketingActivity.isCrossDay);
						// The final end moment is endDate plus endTime. For a cross-day activity
						// the last window closes on the next day, so one day is added. Example:
						// endDate D, endTime 02:00, cross-day gives D+1 02:00.
						string lastDay = Convert.ToDateTime(cmMarketingActivity.endDate).ToString("yyyy-MM-dd");
						if (cmMarketingActivity.isCrossDay == "1")
						{
							lastDay = Convert.ToDateTime(cmMarketingActivity.endDate).AddDays(1.0).ToString("yyyy-MM-dd");
						}
						DateTime tmpdtend = Convert.ToDateTime(lastDay + " " + cmMarketingActivity.endTime);
						TimeSpan tmpe = DateTime.Now - tmpdtend;
						// The first start moment is effectDay combined with startTime. A negative
						// tmps means the activity has not begun yet.
						DateTime tmpdtstart = Convert.ToDateTime(cmMarketingActivity.effectDay + " " + cmMarketingActivity.startTime);
						TimeSpan tmps = DateTime.Now - tmpdtstart;
						bool isOtherWeekday = false;
						// The day-special type only applies when Week() of today's DayOfWeek name
						// equals the activity's weekDay. Other types ignore the weekday.
						if (cmMarketingActivity.activityType == (int)EnumClass.DishDiscountType.marketingActivityDaySpecial && BasicClass.Instance().Week(DateTime.Now.DayOfWeek.ToString()) != cmMarketingActivity.weekDay)
						{
							isOtherWeekday = true;
						}
						// Withdraws the price when any condition fails. After Remove, i-- followed
						// by the i++ below leaves i on the item that moved into the removed slot.
						if (!isInDailyWindow || tmpe.TotalMinutes > 0.0 || isOtherWeekday || tmps.TotalMilliseconds < 0.0)
						{
							CmDishKey_BLL.Instance().CancelMarketingActivity(cmMarketingActivity.madsId, cmMarketingActivity.activityType);
							this.alUsedMarketingActivity.Remove(cmMarketingActivity);
							isPriceChanged = true;
							i--;
						}
						// Only an activity whose final end has passed also leaves the pending
						// list. Activities withdrawn for the daily window or the weekday stay
						// pending, so pass three can apply them again in a later window.
						if (tmpe.TotalMinutes > 0.0)
						{
							BasicClass.Instance().marketingActivityList.Remove(cmMarketingActivity);
						}
						i++;
					}
					// After a withdrawal, the remaining applied activities that still pass the
					// same tests are set again. Their hasDish result is not checked here.
					if (isPriceChanged)
					{
						for (int j = 0; j < this.alUsedMarketingActivity.Count; j++)
						{
							CmMarketingActivity cmMarketingActivity2 = (CmMarketingActivity)this.alUsedMarketingActivity[j];
							bool isInDailyWindow = this.JustMmarketingActivityTime(cmMarketingActivity2.startTime, cmMarketingActivity2.endTime, cmMarketingActivity2.isCrossDay);
							string lastDay = Convert.ToDateTime(cmMarketingActivity2.endDate).ToString("yyyy-MM-dd");
							if (cmMarketingActivity2.isCrossDay == "1")
							{
								lastDay = Convert.ToDateTime(cmMarketingActivity2.endDate).AddDays(1.0).ToString("yyyy-MM-dd");
							}
							DateTime tmpdtstart = Convert.ToDateTime(cmMarketingActivity2.effectDay + " " + cmMarketingActivity2.startTime);
							TimeSpan tmps = DateTime.Now - tmpdtstart;
							DateTime tmpdtend = Convert.ToDateTime(lastDay + " " + cmMarketingActivity2.endTime);
							TimeSpan tmpe = DateTime.Now - tmpdtend;
							if (isInDailyWindow && tmpe.TotalMinutes <= 0.0 && tmps.TotalMinutes >= 0.0 && (cmMarketingActivity2.activityType != (int)EnumClass.DishDiscountType.marketingActivityDaySpecial || BasicClass.Instance().Week(DateTime.Now.DayOfWeek.ToString()) == cmMarketingActivity2.weekDay))
							{
								bool hasDish = false;
								CmDishKey_BLL.Instance().SetMarketingActivity(cmMarketingActivity2.dishId, cmMarketingActivity2.daId, cmMarketingActivity2.activityType, cmMarketingActivity2.madsId, cmMarketingActivity2.discount, cmMarketingActivity2.specialPrice, cmMarketingActivity2.createTime, ref hasDish);
								isPriceChanged = true;
							}
						}
					}
					// Pass three considers only pending activities not yet in the applied list.
					// ArrayList.Contains matches through Equals on CmMarketingActivity.
					for (int j = 0; j < BasicClass.Instance().marketingActivityList.Count; j++)
					{
						CmMarketingActivity cmMarketingActivity = BasicClass.Instance().marketingActivityList[j];
						if (!this.alUsedMarketingActivity.Contains(cmMarketingActivity))
						{
							bool isInDailyWindow = this.JustMmarketingActivityTime(cmMarketingActivity.startTime, cmMarketingActivity.endTime, cmMarketingActivity.isCrossDay);
							string lastDay = Convert.ToDateTime(cmMarketingActivity.endDate).ToString("yyyy-MM-dd");
							if (cmMarketingActivity.isCrossDay == "1")
							{
								lastDay = Convert.ToDateTime(cmMarketingActivity.endDate).AddDays(1.0).ToString("yyyy-MM-dd");
							}
							DateTime tmpdtstart = Convert.ToDateTime(cmMarketingActivity.effectDay + " " + cmMarketingActivity.startTime);
							TimeSpan tmps = DateTime.Now - tmpdtstart;
							DateTime tmpdtend = Convert.ToDateTime(lastDay + " " + cmMarketingActivity.endTime);
							TimeSpan tmpe = DateTime.Now - tmpdtend;
							if (isInDailyWindow && tmpe.TotalMinutes <= 0.0 && tmps.TotalMinutes >= 0.0 && (cmMarketingActivity.activityType != (int)EnumClass.DishDiscountType.marketingActivityDaySpecial || BasicClass.Instance().Week(DateTime.Now.DayOfWeek.ToString()) == cmMarketingActivity.weekDay))
							{
								bool hasDish = false;
								CmDishKey_BLL.Instance().SetMarketingActivity(cmMarketingActivity.dishId, cmMarketingActivity.daId, cmMarketingActivity.activityType, cmMarketingActivity.madsId, cmMarketingActivity.discount, cmMarketingActivity.specialPrice, cmMarketingActivity.createTime, ref hasDish);
								// When SetMarketingActivity reports failure through hasDish, the
								// activity is removed from the pending list. j-- keeps the loop on
								// the next item.
								if (!hasDish)
								{
									BasicClass.Instance().marketingActivityList.Remove(cmMarketingActivity);
									j--;
								}
								else
								{
									// Only successfully set activities enter the applied list, so
									// pass one later knows which ones to withdraw.
									this.alUsedMarketingActivity.Add(cmMarketingActivity);
									isPriceChanged = true;
								}
							}
							else
							{
								// An activity outside its window stays pending unless its final
								// end has passed. In that case it is dropped, and j-- keeps the
								// index on the next item.
								if (tmpe.TotalMinutes > 0.0)
								{
									BasicClass.Instance().marketingActivityList.Remove(cmMarketingActivity);
									j--;
								}
							}
						}
					}
					// Invoke blocks this thread until the UI thread has run the dish-group handler
					// with the remembered button.
					if (isPriceChanged && this.selDishGroupBtn != null)
					{
						base.Invoke(new Action(() => this.btnDishGroup_Click(this.selDishGroupBtn, null)));
					}
				}
				catch (Exception exMsg)
				{
					Log.BugInfo("营销活动应用失败", exMsg.ToString(), "");
				}
				// The sleep also runs after a logged exception, so failures retry at the same
				// 10-second pace.
				Thread.Sleep(10000);
			}
		}

		/// <summary>
		/// Adds num (callers may pass a negative value) to the shared counter and shows the result.
		/// btnJieGua_Click reads this label to decide whether it may open.
		/// </summary>
		public void RefreshGuaDanCount(int num)
		{
			BasicClass.Instance().guanDanCount += num;
			this.lbGuaDanCount.Text = BasicClass.Instance().guanDanCount.ToString();
		}

		/// <summary>
		/// Does nothing when SelBill is already active. Otherwise it closes the JieGua or Member
		/// panel and clears the bill's dishes when estimateAmountSetting is "1". It then marks
		/// SelBill and un-highlights the current bill-type button. pnlTemp1 covers the rightmost
		/// 100 px and the checkout button is hidden. selBill is sized to the form width minus 410,
		/// so a 1920 px form gives 1510 px.
		/// </summary>
		private void btnSelBill_Click(object sender, EventArgs e)
		{
			if (this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.SelBill)
			{
				if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.JieGua)
				{
					this.lbGuaDanCount.BackColor = this.defaultBackColor;
					this.btnJieGua.BackColor = this.defaultBackColor;
					this.btnJieGua.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnJieGua.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					this.jieGuaBill.Visible = false;
				}
				else if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Member)
				{
					this.btnMember.BackColor = this.defaultBackColor;
					this.btnMember.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnMember.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					this.myFrmMember.Visible = false;
					this.btnCheckOut.Visible = true;
				}
				if (BasicClass.Instance().estimateAmountSetting.setInformation == "1")
				{
					this.ClearBillDishes();
				}
				this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.SelBill;
				this.btnSelBill.BackColor = this.selectedBackColor;
				this.btnSelBill.FlatAppearance.MouseDownBackColor = this.selectedBackColor;
				this.btnSelBill.FlatAppearance.MouseOverBackColor = this.selectedBackColor;
				switch (this.billType)
				{
				case EnumClass.BillType.Eat:
					this.btnEat.BackColor = this.defaultBackColor;
					this.btnEat.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnEat.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					break;
				case EnumClass.BillType.Pack:
					this.btnPack.BackColor = this.defaultBackColor;
					this.btnPack.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnPack.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					break;
				case EnumClass.BillType.Delivery:
					this.btnDelivery.BackColor = this.defaultBackColor;
					this.btnDelivery.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnDelivery.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					break;
				}
				this.SetCallTelImage();
				this.pnlTemp1.Location = new Point(base.Width - 100, 0);
				this.pnlTemp1.Visible = true;
				this.pnlTemp1.BringToFront();
				this.btnCheckOut.Visible = false;
				this.selBill.Size = new Size(base.Width - 310 - 100, base.Height);
				this.selBill.InitData();
				this.selBill.Visible = true;
				this.selBill.BringToFront();
				this.selBill.tbBillNo.Focus();
			}
		}

		/// <summary>
		/// Two modes. With isRefreshBillDishes set, the amount arguments are ignored: the dish list
		/// is rebuilt from page 1 with no dish selected, totals are recomputed and the second
		/// screen is refilled. Otherwise only the labels change. The text shows the real total and
		/// the Tag keeps the original total, both with "0.##", so 12.50 gives "12.5" and 12.00
		/// gives "12".
		/// </summary>
		public void RefreshTotalCost(decimal realTotalCost, decimal oriTotalCost, bool isRefreshBillDishes = false)
		{
			if (isRefreshBillDishes)
			{
				this.selBillDishItem = null;
				this.currentDishListPage = 1;
				this.GetDishListPage();
				this.DisplayDishList();
				this.StatisticBillDishes();
				this.FillSecondScreenData();
			}
			else
			{
				this.lbCurrentTotalCost.Text = realTotalCost.ToString("0.##");
				this.lbCurrentTotalCost.Tag = oriTotalCost.ToString("0.##");
			}
		}

		/// <summary>
		/// Allowed only in the Eat or Pack states and only when the bill has at least one dish. The
		/// work is delegated to btnCheckOut_Click with the same sender, and the member is cleared
		/// afterwards.
		/// </summary>
		private void btnGuaDan_Click(object sender, EventArgs e)
		{
			if (this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.Eat && this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.Pack)
			{
				// The state's integer value is turned into a string and parsed back to the enum,
				// so that its description can be put at the front of the error text.
				string description = EnumDescriptionClass.GetDescription(Enum.Parse(typeof(EnumClass.DishPageRigthKeyStatus), Convert.ToString((int)this.rigthKeyStatus, CultureInfo.InvariantCulture), true));
				BasicClass.Instance().ErrorBox(description + "不能进行挂单操作！");
			}
			else
			{
				if (this.norralinBillDishesList.Count == 0)
				{
					BasicClass.Instance().ErrorBox("请先点菜再挂单！");
				}
				else
				{
					this.btnCheckOut_Click(sender, e);
					this.btnClearMember_Click(null, null);
				}
			}
		}

		/// <summary>
		/// Opens the member panel unless it is already active. Coming from SelBill, the loaded bill
		/// is cleared completely, and a visible delivery panel is hidden while pnlBill and
		/// pnlBottom1 return to their normal positions. The member panel takes the form width minus
		/// 100 px.
		/// </summary>
		private void btnMember_Click(object sender, EventArgs e)
		{
			bool isBillCleared = false;
			if (this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.Member)
			{
				if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.JieGua)
				{
					this.lbGuaDanCount.BackColor = this.defaultBackColor;
					this.btnJieGua.BackColor = this.defaultBackColor;
					this.btnJieGua.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnJieGua.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					this.jieGuaBill.Visible = false;
				}
				if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.SelBill)
				{
					this.btnSelBill.BackColor = this.defaultBackColor;
					this.btnSelBill.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnSelBill.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					if (this.deliveryInfoControl.Visible)
					{
						this.deliveryInfoControl.Visible = false;
						this.pnlBill.Location = new Point(0, 31);
						this.pnlBottom1.Location = new Point(0, base.Height - 368);
					}
					this.ClearBillAll(false);
					isBillCleared = true;
				}
				this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.Member;
				this.btnMember.BackColor = this.selectedBackColor;
				this.btnMember.FlatAppearance.MouseDownBackColor = this.selectedBackColor;
				this.btnMember.FlatAppearance.MouseOverBackColor = this.selectedBackColor;
				switch (this.billType)
				{
				case EnumClass.BillType.Eat:
					this.btnEat.BackColor = this.defaultBackColor;
					this.btnEat.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnEat.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					break;
				case EnumClass.BillType.Pack:
					this.btnPack.BackColor = this.defaultBackColor;
					this.btnPack.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnPack.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					break;
				case EnumClass.BillType.Delivery:
					this.btnDelivery.BackColor = this.defaultBackColor;
					this.btnDelivery.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
					this.btnDelivery.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
					break;
				}
				this.SetCallTelImage();
				this.pnlTemp1.Location = new Point(base.Width - 100, 0);
				this.pnlTemp1.Visible = true;
				this.pnlTemp1.BringToFront();
				this.btnCheckOut.Visible = false;
				this.myFrmMember.reciveMemberInfo = this.reciveMemberInfo;
				this.myFrmMember.Size = new Size(base.Width - 100, base.Height);
				this.myFrmMember.Init();
				this.myFrmMember.Visible = true;
				this.myFrmMember.memberList1.tbCardNo.Focus();
				this.myFrmMember.BringToFront();
				// The second screen is refilled only after a clear and after the panel is shown.
				// Its payment info uses the current total label with zero for the other two
				// values.
				if (isBillCleared)
				{
					this.FillSecondScreenData();
					this.FillSecondScreenRemark("");
					this.FillSecondScreenPayInfo(this.lbCurrentTotalCost.Text, "0", "0");
				}
			}
		}

		/// <summary>
		/// Ignored while lbGuaDanCount shows "0" or is empty. Coming from SelBill, the bill is
		/// cleared as in btnMember_Click. Coming from Member, the member panel closes and checkout
		/// is shown again. From any other state, only the highlighted bill-type button is reset.
		/// jieGuaBill then loads its data and takes the form width minus 100 px.
		/// </summary>
		private void btnJieGua_Click(object sender, EventArgs e)
		{
			bool isBillCleared = false;
			if (!(this.lbGuaDanCount.Text == "0") && !(this.lbGuaDanCount.Text == ""))
			{
				if (this.rigthKeyStatus != EnumClass.DishPageRigthKeyStatus.JieGua)
				{
					if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.SelBill)
					{
						this.btnSelBill.BackColor = this.defaultBackColor;
						this.btnSelBill.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
						this.btnSelBill.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
						if (this.deliveryInfoControl.Visible)
						{
							this.deliveryInfoControl.Visible = false;
							this.pnlBill.Location = new Point(0, 31);
							this.pnlBottom1.Location = new Point(0, base.Height - 368);
						}
						this.ClearBillAll(false);
						isBillCleared = true;
					}
					else if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Member)
					{
						this.btnMember.BackColor = this.defaultBackColor;
						this.btnMember.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
						this.btnMember.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
						this.myFrmMember.Visible = false;
						this.btnCheckOut.Visible = true;
					}
					else
					{
						switch (this.billType)
						{
						case EnumClass.BillType.Eat:
							this.btnEat.BackColor = this.defaultBackColor;
							this.btnEat.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
							this.btnEat.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
							break;
						case EnumClass.BillType.Pack:
							this.btnPack.BackColor = this.defaultBackColor;
							this.btnPack.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
							this.btnPack.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
							break;
						case EnumClass.BillType.Delivery:
							this.btnDelivery.BackColor = this.defaultBackColor;
							this.btnDelivery.FlatAppearance.MouseDownBackColor = this.defaultBackColor;
							this.btnDelivery.FlatAppearance.MouseOverBackColor = this.defaultBackColor;
							break;
						}
					}
					this.rigthKeyStatus = EnumClass.DishPageRigthKeyStatus.JieGua;
					this.lbGuaDanCount.BackColor = this.selectedBackColor;
					this.btnJieGua.BackColor = this.selectedBackColor;
					this.btnJieGua.FlatAppearance.MouseDownBackColor = this.selectedBackColor;
					this.btnJieGua.FlatAppearance.MouseOverBackColor = this.selectedBackColor;
					this.SetCallTelImage();
					this.pnlTemp1.Location = new Point(base.Width - 100, 0);
					this.pnlTemp1.Visible = true;
					this.pnlTemp1.BringToFront();
					this.btnCheckOut.Visible = false;
					this.jieGuaBill.Size = new Size(base.Width - 100, base.Height);
					this.jieGuaBill.LoadData();
					this.jieGuaBill.Visible = true;
					this.jieGuaBill.BringToFront();
					if (isBillCleared)
					{
						this.FillSecondScreenData();
						this.FillSecondScreenRemark("");
						this.FillSecondScreenPayInfo(this.lbCurrentTotalCost.Text, "0", "0");
					}
				}
			}
		}

		/// <summary>
		/// Acts only when a bill dish is selected. It applies the button's CmDishRemark, empties
		/// lbDishCout and refreshes the second screen. Focus always returns to tbCode so code entry
		/// continues.
		/// </summary>
		private void Remark_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.selBillDishItem != null)
			{
				RemarkButton remarkButton = (RemarkButton)sender;
				int num = 0;
				int.TryParse(this.lbDishCout.Text.Trim(), out num);
				if (num == 0)
				{
					num = 1;
				}
				this.AddDishRemark(remarkButton.cmDishRemark);
				this.lbDishCout.Text = "";
				this.FillSecondScreenData();
			}
			this.tbCode.Focus();
		}

		/// <summary>
		/// Adds one remark to the selected dish and ignores it when its id is already listed
		/// according to CharClass.ContainsId. A plain remark is tracked by cdrId in rdcIdArray and
		/// rdcNameArray. A priced remark (isPrice "1") is tracked by dishId in the price arrays and
		/// also adds a child dish line. Names are joined with "；" and ids each end with a comma, so
		/// two ids give "a,b,". DishRemarkName collects the names of both kinds.
		/// </summary>
		private void AddDishRemark(CmDishRemark cmDishRemark)
		{
			string remarkNames = this.selBillDishItem.norralinBillDish.rdcNameArray ?? "";
			string remarkIds = this.selBillDishItem.norralinBillDish.rdcIdArray ?? "";
			string remarkId = cmDishRemark.cdrId;
			bool isPriced = false;
			if (cmDishRemark.isPrice == "1")
			{
				isPriced = true;
				remarkNames = (this.selBillDishItem.norralinBillDish.rdcNameArraysPrice ?? "");
				remarkIds = (this.selBillDishItem.norralinBillDish.rdcIdArrayPrice ?? "");
				remarkId = cmDishRemark.dishId;
			}
			if (!CharClass.ContainsId(remarkIds, remarkId))
			{
				if (remarkNames != "")
				{
					remarkNames += "；";
				}
				remarkNames += cmDishRemark.name;
				remarkIds = remarkIds + remarkId + ",";
				if (string.IsNullOrEmpty(this.selBillDishItem.DishRemarkName))
				{
					this.selBillDishItem.DishRemarkName = cmDishRemark.name;
				}
				else
				{
					this.selBillDishItem.DishRemarkName += "；" + cmDishRemark.name;
				}
				if (isPriced)
				{
					this.selBillDishItem.norralinBillDish.rdcIdArrayPrice = remarkIds;
					this.selBillDishItem.norralinBillDish.isHasRemarkDish = "1";
					this.selBillDishItem.norralinBillDish.rdcNameArraysPrice = remarkNames;
					bool isReturned = false;
					// Child quantity: a non-weighed parent passes on its unitNum, while a weighed
					// parent counts as 1, or -1 when returned. Example: parent unitNum 3 with
					// remark price 2 gives a total of 6.00. A returned weighed parent with price 2
					// gives -2.00.
					decimal remarkDishNum = new decimal(1);
					if (!this.selBillDishItem.norralinBillDish.isWeigh)
					{
						remarkDishNum = this.selBillDishItem.norralinBillDish.unitNum;
					}
					// A parent with dishSatus 1 is treated as returned, and the child line takes
					// the same status.
					if (this.selBillDishItem.norralinBillDish.dishSatus == 1)
					{
						isReturned = true;
						if (this.selBillDishItem.norralinBillDish.isWeigh)
						{
							remarkDishNum = new decimal(-1);
						}
					}
					NorralinBillDishes norralinBillDishes = new NorralinBillDishes();
					norralinBillDishes.bdId = Lanvetro8Config.GetGuid();
					norralinBillDishes.chainId = BasicClass.Instance().basicInfo.chainId;
					norralinBillDishes.restId = BasicClass.Instance().basicInfo.restId;
					norralinBillDishes.dishId = cmDishRemark.dishId;
					norralinBillDishes.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
					norralinBillDishes.categoryId = cmDishRemark.categoryId;
					norralinBillDishes.sdId = "";
					norralinBillDishes.dishName = cmDishRemark.name;
					norralinBillDishes.dishOriName = cmDishRemark.name;
					norralinBillDishes.dishSetDiv = 1;
					norralinBillDishes.isHasRebateMoney = "0";
					norralinBillDishes.parentBdId = "";
					norralinBillDishes.childrenDishCount = 0;
					norralinBillDishes.isRemarkDish = "1";
					norralinBillDishes.isHasRemarkDish = "0";
					if (isReturned)
					{
						norralinBillDishes.dishSatus = 1;
					}
					else
					{
						norralinBillDishes.dishSatus = 0;
					}
					norralinBillDishes.dishCode = cmDishRemark.code;
					norralinBillDishes.daId = cmDishRemark.daId;
					norralinBillDishes.daName = cmDishRemark.daName;
					norralinBillDishes.giveDishId = "";
					norralinBillDishes.giveDishDaId = "";
					norralinBillDishes.giveNum = new decimal(0);
					norralinBillDishes.baseUnitPrice = cmDishRemark.price;
					norralinBillDishes.isGiveDish = false;
					norralinBillDishes.currentUnitPrice = norralinBillDishes.baseUnitPrice;
					norralinBillDishes.consumeNum = new decimal(0);
					norralinBillDishes.giveCategoryId = "";
					norralinBillDishes.giveDuaId = "";
					norralinBillDishes.duaId = cmDishRemark.duaId;
					norralinBillDishes.discount = 100;
					norralinBillDishes.discountType = 0;
					norralinBillDishes.unitNum = remarkDishNum;
					norralinBillDishes.unitId = cmDishRemark.unitId;
					norralinBillDishes.unitName = cmDishRemark.unitName;
					norralinBillDishes.isWeigh = false;
					norralinBillDishes.isDelivery = cmDishRemark.isDelivery;
					norralinBillDishes.isDiscount = cmDishRemark.isDiscount;
					// Both totals are rounded to two decimals. Because discount is 100 and the
					// current price equals the base price, they start out equal.
					norralinBillDishes.baseTotalCost = Math.Round(norralinBillDishes.unitNum * norralinBillDishes.baseUnitPrice, 2);
					norralinBillDishes.currentTotalCost = Math.Round(norralinBillDishes.unitNum * norralinBillDishes.currentUnitPrice, 2);
					norralinBillDishes.cancelReasonId = "";
					norralinBillDishes.cancelReasonName = "";
					// remarkDishId links the child line to the parent's bdId.
					norralinBillDishes.remarkDishId = this.selBillDishItem.norralinBillDish.bdId;
					norralinBillDishes.userId = BasicClass.Instance().basicInfo.userId;
					norralinBillDishes.loginUserName = BasicClass.Instance().basicInfo.loginUserName;
					norralinBillDishes.name = BasicClass.Instance().basicInfo.name;
					norralinBillDishes.createTime = BasicClass.Instance().GetCurrentDateTime();
					norralinBillDishes.createBy = BasicClass.Instance().basicInfo.userId;
					norralinBillDishes.updateTime = BasicClass.Instance().GetCurrentDateTime();
					norralinBillDishes.updateBy = BasicClass.Instance().basicInfo.userId;
					// The child's cost is added to the parent's running remark total and the bill
					// totals are recomputed. The return skips the plain-array assignment below,
					// since the price arrays were already stored above.
					this.selBillDishItem.norralinBillDish.remarkDishTotalPrice += norralinBillDishes.currentTotalCost;
					if (this.selBillDishItem.norralinBillDish.remarkDishList == null)
					{
						this.selBillDishItem.norralinBillDish.remarkDishList = new List<NorralinBillDishes>();
					}
					this.selBillDishItem.norralinBillDish.remarkDishList.Add(norralinBillDishes);
					this.StatisticBillDishes();
					return;
				}
				// The plain-remark path stores only the updated id and name strings and does not
				// call StatisticBillDishes.
				this.selBillDishItem.norralinBillDish.rdcIdArray = remarkIds;
				this.selBillDishItem.norralinBillDish.rdcNameArray = remarkNames;
			}
		}

		/// <summary>
		/// Removes every remark of both kinds from the selected dish. The child remark lines, the
		/// price arrays and remarkDishTotalPrice are reset only when isHasRemarkDish is "1", and
		/// only then are the totals recomputed. The second screen is refreshed either way.
		/// </summary>
		private void btnCancelRemark_Click(object sender, EventArgs e)
		{
			if (this.selBillDishItem != null && this.selBillDishItem.DishRemarkName != "")
			{
				this.selBillDishItem.DishRemarkName = "";
				this.selBillDishItem.norralinBillDish.rdcIdArray = "";
				this.selBillDishItem.norralinBillDish.rdcNameArray = "";
				if (this.selBillDishItem.norralinBillDish.isHasRemarkDish == "1")
				{
					this.selBillDishItem.norralinBillDish.isHasRemarkDish = "0";
					this.selBillDishItem.norralinBillDish.rdcNameArraysPrice = "";
					this.selBillDishItem.norralinBillDish.rdcIdArrayPrice = "";
					this.selBillDishItem.norralinBillDish.remarkDishTotalPrice = new decimal(0);
					this.selBillDishItem.norralinBillDish.remarkDishList = null;
					this.StatisticBillDishes();
				}
				this.FillSecondScreenData();
			}
		}
	}
}
