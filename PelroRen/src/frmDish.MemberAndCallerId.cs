/*
 * Shows either a member or an incoming caller in one shared panel (pnlMember) of the dish form,
 * and also handles the caller-ID device, the count of active production lines and the online-bill
 * window. ReciveTelNO opens the caller-ID device and registers TeleRead as its callback. TeleRead
 * moves each call onto the UI thread and passes it to CallTelRead, which fills callTel and shows
 * pnlCallTel. GoToOrder turns a chosen call log into the current customer and switches to
 * delivery. The fields reciveMemberInfo and norralinCallLog take turns: filling the panel from one
 * clears or replaces the other. The visibility of pnlCallTel drives picDisplayCallTel through
 * pnlCallTel_VisibleChanged.
 */
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;
using MyPrint;
using MyResources;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace PelroRen
{
    public partial class frmDish : Form
    {
        /// <summary>
        /// 填充会员信息
        /// </summary>
        private void FillMemberInfo()
        {
            // The same panel also shows caller details, so it is brought to the front to cover
            // them.
            pnlMember.Visible = true;
            pnlMember.BringToFront();
            if (string.IsNullOrEmpty(reciveMemberInfo.name))
            {
                lbMemberName.Text = "无姓名";
            }
            else
            {
                // The name goes through CharClass.GetChar with a length of 8 and an empty suffix.
                lbMemberName.Text = CharClass.GetChar(reciveMemberInfo.name, 8, "");
            }
            lbMemberMobile.Text = "";
            if (!string.IsNullOrEmpty(reciveMemberInfo.mobile))
            {
                // The three trailing spaces separate the mobile number from the points text added
                // next. With no mobile, the label starts with the points.
                lbMemberMobile.Text = (reciveMemberInfo.mobile ?? "") + "   ";
            }
            lbMemberMobile.Text += "积分：" + reciveMemberInfo.currentIntegral;
            // The width goes back to 80 because GoToOrder widens this label to 280 for an address.
            lbMemberBalance.Size = new Size(80, 20);
            // The shown balance is current balance minus frozen amount. For example, 100 and 20.5
            // give "￥79.5", and 80.00 gives "￥80", since "0.##" drops trailing zeros.
            lbMemberBalance.Text = "￥" + (Convert.ToDecimal(reciveMemberInfo.currentBalance) - Convert.ToDecimal(reciveMemberInfo.frozenAmount)).ToString("0.##");
            // Only the exact value "1" counts as a physical card. Null and any other value show
            // the no-card text.
            if ((reciveMemberInfo.isPhysicalCard ?? "") != "1")
            {
                label10.Text = "卡号：暂无实体卡";
            }
            else
            {
                label10.Text = "卡号：" + reciveMemberInfo.cardNo;
            }
        }

        /// <summary>
        /// 清除会员信息
        /// </summary>
        private void btnClearMember_Click(object sender, EventArgs e)
        {
            // Both the member and the caller state are cleared, because the panel may be showing
            // either one.
            norralinCallLog = new NorralinCallLog();
            reciveMemberInfo = null;
            pnlMember.Visible = false;
        }

        public void ProductionLine()
        {
            int goodNumber = 0;
            // Counts the entries whose pplStatus is "1". Statuses "1", "0", "1" would show "2".
            foreach (NorralinPrintingProductionLine item in BasicClass.Instance().printingProductionLineList)
            {
                if (item.pplStatus == "1")
                {
                    goodNumber++;
                }
            }
            lbProductionLine.Text = goodNumber.ToString();
        }

        #region||来电显示方法

        /// <summary>
        /// 来电显示接收
        /// </summary>
        /// <param name="telno">来电号码</param>
        /// <param name="time">来电时间</param>
        /// <param name="DevID">设备ID</param>
        private void TeleRead(string telno, string time, string DevID)
        {
            // The device callback can arrive off the UI thread. Invoke runs the update on the UI
            // thread and waits until it finishes.
            this.Invoke(new MethodInvoker(delegate
            {
                CallTelRead(telno);
            }));
        }
        private void KeyPress(string Key, string DevID)
        {
        }

        /// <summary>
        /// 显示来电信息
        /// </summary>
        /// <param name="telno">来电号码</param>
        private void CallTelRead(string telno)
        {
            callTel.FillCallInfo(telno);
            pnlCallTel.Visible = true;
            pnlCallTel.BringToFront();
        }

        /// <summary>
        /// 接收来电显示信息
        /// </summary>
        public void ReciveTelNO()
        {
            if (JDAPI.OpenDevice() == 0)//0：表示成功; -1:表示不成功
            {
                // The delegate is kept in a field so the registered callback stays referenced
                // while the device uses it.
                CallTelReadNo = new JDAPI.TelReadNo(TeleRead);
                JDAPI.SetReadNo(CallTelReadNo);
            }
            else
            {
                Log.BugInfo("连接来电显示设备失败!", "", "");
            }
        }

        /// <summary>
        /// 点击来电显示切换窗口和隐藏
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // This is a manual trigger that treats the text in tbCode as the caller's number. It
            // follows the CallTelRead path without Invoke.
            callTel.FillCallInfo(tbCode.Text);  
            this.pnlCallTel.Visible = true;
            this.pnlCallTel.BringToFront();

        }

        /// <summary>
        /// 关闭来电显示
        /// </summary>
        public void CloseTheCallTel(string callTelName)
        {
            pnlCallTel.Visible = false;
        }

        /// <summary>
        /// 点击来电显示切换窗口和关闭来电显示搜索菜品（出现窗体）
        /// </summary>
        /// <param name="norralinCallLog"></param>
        public void GoToOrder(NorralinCallLog norralinCallLog)
        {
            if ((this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Eat || this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Pack)
                && this.norralinBillDishesList.Count > 0)
            {
                Control control = new Control();
                control.Name = this.btnGuaDan.Name;
                this.btnGuaDan_Click(control, null);
            }
            this.norralinCallLog = norralinCallLog;
            // The member is dropped because the panel now describes the caller.
            reciveMemberInfo = null;
            pnlMember.Visible = true;
            pnlMember.BringToFront();
            if (String.IsNullOrEmpty(norralinCallLog.contactPerson))
            {
                lbMemberName.Text = "无姓名";
            }
            else
            {
                lbMemberName.Text = (norralinCallLog.contactPerson ?? "");
            }
            // callTime is parsed with Convert.ToDateTime and shown as hours and minutes, for
            // example 18:05.
            lbMemberMobile.Text = norralinCallLog.contactTel + "  来电时间：" + Convert.ToDateTime(norralinCallLog.callTime).ToString("HH:mm");
            lbMemberBalance.Size = new Size(280, 20);
            // The address is limited through GetChar to 32 with a "..." suffix.
            lbMemberBalance.Text = "地址：" + CharClass.GetChar(norralinCallLog.lastAddress, 32, "...");
            label10.Text = "";
            this.lbMemberBalance.BringToFront();
            // Hiding pnlCallTel fires VisibleChanged, which shows picDisplayCallTel. The next line
            // must come after this one so the picture ends up hidden.
            this.pnlCallTel.Visible = false;
            picDisplayCallTel.Visible = false;

            // Switches the form to delivery mode for the caller's order.
            btnDelivery_Click(null, null);
        }
        #endregion

        /// <summary>
        /// 点击会员图片回到来电显示窗体
        /// </summary>
        private void picDisplayCallTel_Click(object sender, EventArgs e)
        {
            // Showing the panel fires VisibleChanged, which hides this picture again.
            this.pnlCallTel.Visible = true;
        }

        /// <summary>
        /// 设置打开来电显示图片
        /// </summary>
        private void SetCallTelImage()
        {
            if (this.picDisplayCallTel.Visible)
            {
                // The picture's background matches the delivery button. It uses the selected image
                // only while the form is in delivery mode.
                this.picDisplayCallTel.BackColor = btnDelivery.BackColor;
                if (this.rigthKeyStatus == EnumClass.DishPageRigthKeyStatus.Delivery)
                {
                    this.picDisplayCallTel.Image = MyResources.ImageResources.displayCallTel_selected;
                }
                else
                {
                    this.picDisplayCallTel.Image = MyResources.ImageResources.displayCallTel;
                }
            }
        }

        private void pnlCallTel_VisibleChanged(object sender, EventArgs e)
        {
            // The picture and the call panel are never visible together.
            this.picDisplayCallTel.Visible = !this.pnlCallTel.Visible;
            SetCallTelImage();
        }

        #region FindNewOnLineBill
        /// <summary>
        /// 查询新的网络订单
        /// </summary>
        public void FindNewOnLineBill()
        {
            // Moves the new-bill marker into view. btnCloudBill_Click moves it to x = -100 to hide
            // it. DoEvents processes pending messages so the move paints immediately.
            this.picNewOnLineBill.Location = new Point(65, 5);
            Application.DoEvents();
        }
        #endregion

        #region 跳转到网络订单页面
        private void btnCloudBill_Click(object sender, EventArgs e)
        {
            // Unless the setting is "1", the click does nothing.
            if ((BasicClass.Instance().onLineBillSetting.setInformation ?? "") == "1")
            {
                this.picNewOnLineBill.Location = new Point(-100, 5);
                // 开始页面只在设置已启用时创建云订单页面，后台本次启用的在这里创建
                if (BasicClass.Instance().myFrmOnLineBill == null)
                {
                    BasicClass.Instance().myFrmOnLineBill = new GarbeFen.FrmOnLineBill(BasicClass.Instance().onLineBillUrl);
                }

                // InitLocation runs once per window instance. After that, size and position are
                // copied from this form on every click.
                if (!BasicClass.Instance().myFrmOnLineBill.isInitLocation)
                {
                    BasicClass.Instance().myFrmOnLineBill.InitLocation(this.Location.X, this.Location.Y);
                }
                BasicClass.Instance().myFrmOnLineBill.Size = new Size(this.Width, this.Height);
                BasicClass.Instance().myFrmOnLineBill.Location = new Point(this.Location.X, this.Location.Y);
                // Show(this) makes this form the owner of the online-bill window.
                BasicClass.Instance().myFrmOnLineBill.Show(this);
            }
        }
        #endregion 返回

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
