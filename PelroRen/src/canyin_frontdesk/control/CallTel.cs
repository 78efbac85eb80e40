/*
 * Shows an incoming phone number with the contact name and address last recorded for it, and saves
 * a new call record each time a call is shown. FillCallInfo builds the record and copies the name
 * and address from the latest matching call in the past year. It then saves the record and keeps
 * it in a field. The order button later hands that same record to the main dish form, and the
 * other buttons open the call list or ask that form to close this panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// 来电显示面板：显示来电号码和该号码上次的联系人、地址，记录来电（norralin_call_log），
    /// “去下单”转到外送点菜
    /// </summary>
    public class CallTel : UserControl
    {
        /// <summary>
        /// 来电号码输入框
        /// </summary>
        public TextBox tbxTelNumber;
        private MyButton btnGoOrder;
        private MyButton btnClose;
        private MyButton btnCallLog;
        private Label lbName;
        private Label lbAddress;
        private IContainer components = null;

        /// <summary>
        /// Stays null until FillCallInfo runs. Each call replaces it with a fresh record, so
        /// ordering uses the most recently shown call.
        /// </summary>
        private NorralinCallLog norralinCallLog = null;

        public CallTel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示来电信息
        /// </summary>
        /// <param name="tel">来电号码</param>
        public void FillCallInfo(string tel)
        {
            // A null number becomes empty, and trimming keeps padded input from failing the exact
            // match against stored numbers below.
            tel = (tel ?? "").Trim();
            BasicInfo basicInfo = BasicClass.Instance().basicInfo;
            string currentTime = BasicClass.Instance().GetCurrentDateTime();
            norralinCallLog = new NorralinCallLog();
            norralinCallLog.cclId = Lanvetro8Config.GetGuid();
            norralinCallLog.chainId = basicInfo.chainId;
            norralinCallLog.restId = basicInfo.restId;
            norralinCallLog.deviceNo = basicInfo.deviceNo;
            norralinCallLog.callTime = currentTime;
            norralinCallLog.contactTel = tel;
            norralinCallLog.contactPerson = "";
            norralinCallLog.lastAddress = "";
            norralinCallLog.createTime = currentTime;
            norralinCallLog.createBy = basicInfo.userId;
            norralinCallLog.updateTime = currentTime;
            norralinCallLog.updateBy = basicInfo.userId;
            try
            {
                //取该号码最近一次来电的联系人和地址
                List<NorralinCallLog> callLogList = NorralinCallLog_BLL.Instance().GetNorralinCallLogList(basicInfo.chainId, basicInfo.restId, basicInfo.deviceNo,
                    DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd HH:mm:ss"), currentTime);
                // Among records with the same number and a parseable call time, the latest one
                // wins; because of ">=", a tie goes to the record later in the list. If nothing
                // matches, the name and address stay empty.
                DateTime lastTime = DateTime.MinValue;
                foreach (NorralinCallLog callLog in callLogList)
                {
                    DateTime callTime;
                    if (callLog.contactTel == tel && DateTime.TryParse(callLog.callTime, out callTime) && callTime >= lastTime)
                    {
                        lastTime = callTime;
                        norralinCallLog.contactPerson = callLog.contactPerson;
                        norralinCallLog.lastAddress = callLog.lastAddress;
                    }
                }
                // The save sits in the same try block as the lookup, so a failed lookup also skips
                // the save. Either failure is only logged, and the labels are still filled.
                NorralinCallLog_BLL.Instance().SaveData(norralinCallLog);
            }
            catch (Exception ex)
            {
                Log.BugInfo("保存来电记录失败!", ex.ToString(), "");
            }
            // An empty contact shows a placeholder name before the number.
            lbName.Text = (string.IsNullOrEmpty(norralinCallLog.contactPerson) ? "无姓名" : norralinCallLog.contactPerson) + "  " + tel;
            lbAddress.Text = "地址：" + norralinCallLog.lastAddress;
        }

        private void btnGoOrder_Click(object sender, EventArgs e)
        {
            // Nothing happens until call info has been filled at least once.
            if (norralinCallLog == null)
            {
                return;
            }
            BasicClass.Instance().myFrmDish.GoToOrder(norralinCallLog);
        }

        /// <summary>
        /// 今日来电记录
        /// </summary>
        private void btnCallLog_Click(object sender, EventArgs e)
        {
            frmDish myFrmDish = BasicClass.Instance().myFrmDish;
            // The dialog is placed 310 pixels to the right of the main dish form's top-left corner
            // and is owned by that form.
            new FrmCallLog(myFrmDish.Location.X + 310, myFrmDish.Location.Y).ShowDialog(myFrmDish);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            BasicClass.Instance().myFrmDish.CloseTheCallTel(this.Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbxTelNumber = new TextBox();
            this.btnGoOrder = PelroRen.UiStyle.Button("btnGoOrder", "去下单", PelroRen.UiStyle.Green, 186, 0, 64, 30);
            this.btnClose = PelroRen.UiStyle.Button("btnClose", "关闭", PelroRen.UiStyle.Gray, 252, 0, 52, 30);
            this.lbName = PelroRen.UiStyle.Label("lbName", "", 0, 34, 304, 24, 16F, PelroRen.UiStyle.Gray);
            this.lbAddress = PelroRen.UiStyle.Label("lbAddress", "", 0, 58, 224, 42, 14F, PelroRen.UiStyle.Gray);
            this.btnCallLog = PelroRen.UiStyle.Button("btnCallLog", "今日来电", PelroRen.UiStyle.Gray, 226, 66, 78, 30);
            this.SuspendLayout();
            this.tbxTelNumber.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbxTelNumber.Location = new Point(0, 2);
            this.tbxTelNumber.MaxLength = 30;
            this.tbxTelNumber.Name = "tbxTelNumber";
            this.tbxTelNumber.Size = new Size(182, 26);
            this.btnGoOrder.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnGoOrder.Click += new EventHandler(this.btnGoOrder_Click);
            this.btnClose.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnCallLog.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCallLog.Click += new EventHandler(this.btnCallLog_Click);
            this.lbAddress.TextAlign = ContentAlignment.TopLeft;
            this.BackColor = Color.White;
            this.Controls.Add(this.tbxTelNumber);
            this.Controls.Add(this.btnGoOrder);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.btnCallLog);
            this.Name = "CallTel";
            this.Size = new Size(304, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
