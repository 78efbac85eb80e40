/*
 * Shows the recharge trades (card-opening and member top-ups) that this device recorded within the
 * current settlement window, plus a count and total of the rows with status TOS_002. InitData gets
 * the window bounds from BasicClass and loads the trade table from CmLocalTradeOrder_BLL for this
 * chain, restaurant and device. It then rebuilds the grid row by row and rewrites the two summary
 * labels. The constructor only builds the layout, so nothing appears until InitData is called.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;

namespace PelroRen.canyin_frontdesk.control
{
    /// <summary>
    /// 门店当天充值记录：本设备当前营业日内的开卡充值和会员充值交易
    /// </summary>
    public class DayRecPay : UserControl
    {
        private Label label1;
        private Label lbCount;
        private Label label2;
        private Label lbTotalMoney;
        private DataGridView dgvRecPay;

        public DayRecPay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载当天充值记录，mobile 不为空时只显示该手机号的记录
        /// </summary>
        public void InitData(string mobile)
        {
            string currentDate = "", startTime = "", endTime = "";
            // GetSettlement fills all three strings by ref, but only startTime and endTime are
            // used here, to bound the query.
            BasicClass.Instance().GetSettlement(ref currentDate, ref startTime, ref endTime);
            DataTable dt = CmLocalTradeOrder_BLL.Instance().GetRechargeTradeOrderTable(BasicClass.Instance().basicInfo.chainId,
                BasicClass.Instance().basicInfo.restId, BasicClass.Instance().basicInfo.deviceNo, startTime, endTime);
            // The grid is cleared first, so each call replaces the previous list instead of
            // appending to it.
            dgvRecPay.Rows.Clear();
            int count = 0;
            decimal totalMoney = 0;
            foreach (DataRow row in dt.Rows)
            {
                // This is a substring match: "1380" keeps a row with "13800001111". A null or
                // empty mobile keeps every row, and a DBNull mobile cell becomes "", which a
                // non-empty filter skips.
                if (!string.IsNullOrEmpty(mobile) && (row["mobile"] + "").IndexOf(mobile) < 0)
                {
                    continue;
                }
                string status = row["trade_order_status"] + "";
                decimal money = 0;
                // A money cell that is DBNull or cannot be parsed leaves money at 0 instead of
                // throwing.
                decimal.TryParse(row["money"] + "", out money);
                string createTime = row["create_time"] == DBNull.Value ? "" : Convert.ToDateTime(row["create_time"]).ToString("HH:mm:ss");
                // Every type other than TOT_001 is labelled as a member recharge.
                string typeName = (row["trade_order_type"] + "") == EnumClass.TradeOrderTypeEnum.TOT_001.ToString() ? "开卡充值" : "会员充值";
                // Status codes that are not defined in the enum are shown as the raw code.
                string statusName = Enum.IsDefined(typeof(EnumClass.TradeOrderStatusEnum), status) ? EnumDescriptionClass.GetDescription(Enum.Parse(typeof(EnumClass.TradeOrderStatusEnum), status)) : status;
                dgvRecPay.Rows.Add(createTime, row["mobile"] + "", typeName, money.ToString("0.##"), statusName, row["trade_no"] + "");
                // Every row is displayed, but only TOS_002 rows are counted. For example, rows of
                // 100 and 50 with TOS_002 and 30 with another status give count 2 and total 150.
                if (status == EnumClass.TradeOrderStatusEnum.TOS_002.ToString())
                {
                    count++;
                    totalMoney += money;
                }
            }
            lbCount.Text = count.ToString();
            // The "0.##" format drops trailing zeros, so 150.50 shows as "150.5" and 150 shows as
            // "150".
            lbTotalMoney.Text = totalMoney.ToString("0.##");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lbCount = new Label();
            this.label2 = new Label();
            this.lbTotalMoney = new Label();
            this.dgvRecPay = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecPay)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.Location = new Point(20, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 30);
            this.label1.Text = "充值笔数：";
            // 
            // lbCount
            // 
            this.lbCount.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbCount.Location = new Point(130, 15);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new Size(100, 30);
            this.lbCount.Text = "0";
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Location = new Point(260, 15);
            this.label2.Name = "label2";
            this.label2.Size = new Size(110, 30);
            this.label2.Text = "充值金额：";
            // 
            // lbTotalMoney
            // 
            this.lbTotalMoney.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbTotalMoney.ForeColor = Color.FromArgb(249, 125, 4);
            this.lbTotalMoney.Location = new Point(370, 15);
            this.lbTotalMoney.Name = "lbTotalMoney";
            this.lbTotalMoney.Size = new Size(150, 30);
            this.lbTotalMoney.Text = "0";
            // 
            // dgvRecPay
            // 
            this.dgvRecPay.AllowUserToAddRows = false;
            this.dgvRecPay.AllowUserToDeleteRows = false;
            this.dgvRecPay.AllowUserToResizeRows = false;
            this.dgvRecPay.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgvRecPay.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRecPay.BackgroundColor = Color.White;
            this.dgvRecPay.ColumnHeadersHeight = 40;
            this.dgvRecPay.Columns.Add("createTime", "时间");
            this.dgvRecPay.Columns.Add("mobile", "手机号");
            this.dgvRecPay.Columns.Add("tradeOrderType", "类型");
            this.dgvRecPay.Columns.Add("money", "充值金额");
            this.dgvRecPay.Columns.Add("tradeOrderStatus", "状态");
            this.dgvRecPay.Columns.Add("tradeNo", "交易号");
            this.dgvRecPay.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dgvRecPay.Location = new Point(20, 60);
            this.dgvRecPay.MultiSelect = false;
            this.dgvRecPay.Name = "dgvRecPay";
            this.dgvRecPay.ReadOnly = true;
            this.dgvRecPay.RowHeadersVisible = false;
            this.dgvRecPay.RowTemplate.Height = 40;
            this.dgvRecPay.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecPay.Size = new Size(884, 620);
            // 
            // DayRecPay
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTotalMoney);
            this.Controls.Add(this.dgvRecPay);
            this.Name = "DayRecPay";
            this.Size = new Size(924, 700);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecPay)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
