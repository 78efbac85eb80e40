/*
 * Freezes part of a member's available balance or releases part of the frozen amount. The caller
 * passes the current frozen amount and available balance. Both are shown and used to validate the
 * entered sum before one request goes to the balance-freeze endpoint. On a 200 result code the
 * public frozenAmount is moved by the sum and the dialog closes with DialogResult.OK, so the
 * caller reads the new frozen amount from it; availableBalance is not updated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyControl;
using MyModel;
using Newtonsoft.Json;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// 会员余额冻结/解冻
    /// </summary>
    public class frmMemberFrozen : MyFrmBox
    {
        private IContainer components = null;
        private Label label1;
        private Label lbFrozenAmount;
        private Label label2;
        private Label lbAvailable;
        private Label label3;
        private ComboBox cbFrozenType;
        private Label label4;
        private TextBox tbMoney;
        private MyButton btnSave;
        private MyButton btnCancel;
        private string mcId = "";
        /// <summary>
        /// 冻结金额（进入时为原冻结金额，确定后为新的冻结金额）
        /// </summary>
        public decimal frozenAmount = 0;
        /// <summary>
        /// 可用余额
        /// </summary>
        private decimal availableBalance = 0;

        public frmMemberFrozen(string mcId, decimal frozenAmount, decimal availableBalance)
        {
            InitializeComponent();
            this.mcId = mcId ?? "";
            this.frozenAmount = frozenAmount;
            this.availableBalance = availableBalance;
            // "0.##" drops trailing zeros, showing 20.50 as "20.5" and 20.00 as "20".
            lbFrozenAmount.Text = frozenAmount.ToString("0.##");
            lbAvailable.Text = availableBalance.ToString("0.##");
            // Item order matters: btnSave_Click treats index 0 as freeze and any other index as
            // unfreeze.
            cbFrozenType.Items.Add("冻结");
            cbFrozenType.Items.Add("解冻");
            cbFrozenType.SelectedIndex = 0;
            SetTitle("冻结/解冻");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            decimal money = 0;
            // Rejects text that is not a decimal, as well as zero and negative sums.
            if (!decimal.TryParse(tbMoney.Text.Trim(), out money) || money <= 0)
            {
                BasicClass.Instance().ErrorBox("请输入大于0的金额！");
                tbMoney.Focus();
                return;
            }
            // 冻结不能超过可用余额，解冻不能超过已冻结金额
            bool isFrozen = cbFrozenType.SelectedIndex == 0;
            // With 100 available and 20 frozen, freezing 150 is refused here and unfreezing 30 is
            // refused below; freezing exactly 100 or unfreezing exactly 20 passes.
            if (isFrozen && money > availableBalance)
            {
                BasicClass.Instance().ErrorBox("冻结金额不能大于可用余额！");
                return;
            }
            if (!isFrozen && money > frozenAmount)
            {
                BasicClass.Instance().ErrorBox("解冻金额不能大于已冻结金额！");
                return;
            }
            // The request encodes freeze as frozenType "1" and unfreeze as "2", and formats the
            // sum the same "0.##" way as the labels.
            string sendData = GetLanvetro8Link.createJsonParams(new
            {
                restId = BasicClass.Instance().basicInfo.restId,
                chainId = BasicClass.Instance().basicInfo.chainId,
                deviceNo = BasicClass.Instance().basicInfo.deviceNo,
                userId = BasicClass.Instance().basicInfo.userId,
                userName = BasicClass.Instance().basicInfo.name,
                mcId = mcId,
                frozenType = isFrozen ? "1" : "2",
                money = money.ToString("0.##")
            });
            string resultStr = "";
            string url = BasicClass.Instance().memberApiUrl + Lanvetro8Config.balanceFrozen;
            if (!SendDataToCloud.SendPostDataToCloud(url, sendData, ref resultStr, true, 30))
            {
                Log.BugInfo("会员余额冻结失败\r\n", resultStr ?? "");
                BasicClass.Instance().ErrorBox(resultStr);
                return;
            }
            // Only resultCode and resultDesc of the reply are read.
            ApiMember_ReciveGetTradeNo result = JsonConvert.DeserializeObject<ApiMember_ReciveGetTradeNo>(resultStr);
            if (result.resultCode != "200")
            {
                BasicClass.Instance().ErrorBox(result.resultDesc ?? "");
                return;
            }
            // The new total is computed locally without another query: 20 frozen becomes 50 after
            // freezing 30, or 5 after unfreezing 15.
            frozenAmount = isFrozen ? frozenAmount + money : frozenAmount - money;
            BasicClass.Instance().Add_Sys_log(((int)EnumClass.OperationType.MEMBER).ToString(), string.Format("会员余额{0}{1}元", isFrozen ? "冻结" : "解冻", money.ToString("0.##")));
            BasicClass.Instance().SuccessBox((isFrozen ? "冻结" : "解冻") + "成功！");
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
            this.label1 = new Label();
            this.lbFrozenAmount = new Label();
            this.label2 = new Label();
            this.lbAvailable = new Label();
            this.label3 = new Label();
            this.cbFrozenType = new ComboBox();
            this.label4 = new Label();
            this.tbMoney = new TextBox();
            this.btnSave = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            Label[] labels = { label1, label2, label3, label4 };
            string[] texts = { "已冻结金额：", "可用余额：", "操作：", "金额：" };
            Control[] inputs = { lbFrozenAmount, lbAvailable, cbFrozenType, tbMoney };
            string[] names = { "lbFrozenAmount", "lbAvailable", "cbFrozenType", "tbMoney" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
                labels[i].Location = new Point(20, 68 + i * 50);
                labels[i].Name = "label" + (i + 1);
                labels[i].Size = new Size(110, 30);
                labels[i].Text = texts[i];
                labels[i].TextAlign = ContentAlignment.MiddleRight;
                inputs[i].Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point);
                inputs[i].Location = new Point(135, 65 + i * 50);
                inputs[i].Name = names[i];
                inputs[i].Size = new Size(230, 34);
                this.Controls.Add(labels[i]);
                this.Controls.Add(inputs[i]);
            }
            this.cbFrozenType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbMoney.MaxLength = 9;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(215, 275);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(140, 44);
            this.btnSave.Text = "确定";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.Location = new Point(55, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmMemberFrozen
            // 
            this.ClientSize = new Size(410, 340);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmMemberFrozen";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
