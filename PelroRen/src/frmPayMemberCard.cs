/*
 * Shows a dialog that looks up a member card by card number or mobile number before paying with
 * it. The caller passes the amounts, the bill's dishes and an optional stored-value card name.
 * Confirming builds a lookup request from these, posts it as JSON to the member API, keeps the
 * parsed reply in reciveMemberInfo and sets DialogResult to OK only when the reply is accepted. A
 * swiped value containing '=' is split by the Enter handler; the full string goes to readCardNo
 * and is used instead of the typed text until the box is cleared.
 */
using MyCommon;
using MyControl;
using MyModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace PelroRen
{
    public class frmPayMemberCard : MyFrmBox
    {
        public MyButton BtnCancle;
        public MyButton BtnYes;
        private MyPanel myPanel1;
        private Label label2;
        private Label lbErrorInfo;
        private WaterTextBox tbCardNo;

        private IContainer components = null;

        /// <summary>
        /// Full raw string from a swipe, set only when Enter sees an '='; it is reset when the text
        /// box becomes empty.
        /// </summary>
        string readCardNo = "";
        /// <summary>
        /// Assigned from every reply the server accepts, even when resultCode is not "200" or the
        /// card is reported lost, so callers should read it only after DialogResult OK.
        /// </summary>
        public ApiMember_ReciveMemberInfo reciveMemberInfo = null;
        decimal payableCost = 0;

        string yoCardName = "";//优储卡名称
        List<ApiBillDish> billDishList = null;

        decimal prePayableCost = 0;//可以抵扣的金额

        decimal canUseDiscountBillMoney = 0;//可用于折扣总金额

        public frmPayMemberCard(string paymentName, decimal payableCost, List<ApiBillDish> billDishList, decimal prePayableCost, decimal canUseDiscountBillMoney,string yoCardName)
        {
            InitializeComponent();
            this.SetTitle(paymentName);
            label2.Text = "卡号/手机号:";
            this.payableCost = payableCost;
            this.billDishList = billDishList;
            this.prePayableCost = prePayableCost;
            this.canUseDiscountBillMoney = canUseDiscountBillMoney;
            this.yoCardName = yoCardName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BtnCancle = new MyButton();
            this.BtnYes = new MyButton();
            this.myPanel1 = new MyPanel();
            this.tbCardNo = new WaterTextBox();
            this.label2 = new Label();
            this.lbErrorInfo = new Label();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.Cursor = Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatAppearance.MouseDownBackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatAppearance.MouseOverBackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.FlatStyle = FlatStyle.Flat;
            this.BtnCancle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = Color.White;
            this.BtnCancle.Location = new Point(260, 215);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new Size(100, 56);
            this.BtnCancle.TabIndex = 2;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            // 
            // BtnYes
            // 
            this.BtnYes.BackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.Cursor = Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatAppearance.MouseDownBackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatAppearance.MouseOverBackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.FlatStyle = FlatStyle.Flat;
            this.BtnYes.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = Color.White;
            this.BtnYes.Location = new Point(130, 215);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new Size(100, 56);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Text = "确定";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            // 
            // myPanel1
            // 
            this.myPanel1.BorderColor = Color.FromArgb(221, 230, 230);
            this.myPanel1.BorderSize = 1;
            this.myPanel1.BorderVisbile = true;
            this.myPanel1.Controls.Add(this.tbCardNo);
            this.myPanel1.Location = new Point(143, 120);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(318, 46);
            this.myPanel1.TabIndex = 5;
            // 
            // tbCardNo
            // 
            this.tbCardNo.BackColor = Color.White;
            this.tbCardNo.BorderStyle = BorderStyle.None;
            this.tbCardNo.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbCardNo.ForeColor = Color.Black;
            this.tbCardNo.Location = new Point(4, 12);
            this.tbCardNo.MaxLength = 50;
            this.tbCardNo.Name = "tbCardNo";
            this.tbCardNo.Size = new Size(305, 22);
            this.tbCardNo.TabIndex = 1;
            this.tbCardNo.WaterText = "";
            this.tbCardNo.TextChanged += new EventHandler(this.tbCardNo_TextChanged);
            this.tbCardNo.KeyPress += new KeyPressEventHandler(this.tbCardNo_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.Location = new Point(12, 128);
            this.label2.Name = "label2";
            this.label2.Size = new Size(126, 27);
            this.label2.TabIndex = 6;
            this.label2.Text = "卡号/手机号:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbErrorInfo
            // 
            this.lbErrorInfo.BackColor = Color.Transparent;
            this.lbErrorInfo.ForeColor = Color.Red;
            this.lbErrorInfo.Location = new Point(143, 172);
            this.lbErrorInfo.Name = "lbErrorInfo";
            this.lbErrorInfo.Size = new Size(335, 25);
            this.lbErrorInfo.TabIndex = 14;
            this.lbErrorInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmPayMemberCard
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(490, 300);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "frmPayMemberCard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmNote";
            this.Controls.SetChildIndex(this.BtnCancle, 0);
            this.Controls.SetChildIndex(this.BtnYes, 0);
            this.Controls.SetChildIndex(this.myPanel1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lbErrorInfo, 0);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #region 控件事件
        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BtnYes_Click(object sender, EventArgs e)
        {
            lbErrorInfo.Text = "";
            ApiMember_FindMemberInfo SendMemberInfo = new ApiMember_FindMemberInfo();

            if (string.IsNullOrEmpty(tbCardNo.Text))
            {
                lbErrorInfo.Text = "必须输入" + label2.Text.TrimEnd(':');
                return;
            }
            SendMemberInfo.cardType = null;
            // A swiped value takes priority over whatever is now shown in the box.
            if (!string.IsNullOrEmpty(readCardNo))
            {
                SendMemberInfo.cardNo = readCardNo;
                SendMemberInfo.mobile = "";
            }
            else
            {
                // Length alone picks the field: an 11-character entry is sent as mobile, and a 10-
                // or 12-character entry as cardNo.
                if (tbCardNo.Text.Length == 11)
                {
                    SendMemberInfo.cardNo = "";
                    SendMemberInfo.mobile = tbCardNo.Text;
                }
                else
                {
                    SendMemberInfo.cardNo = tbCardNo.Text;
                    SendMemberInfo.mobile = "";
                }   
            }
            SendMemberInfo.chainId = BasicClass.Instance().basicInfo.chainId;
            SendMemberInfo.deviceNo = BasicClass.Instance().basicInfo.deviceNo;
            SendMemberInfo.restId = BasicClass.Instance().basicInfo.restId;
            SendMemberInfo.verSeq = 55;
            SendMemberInfo.userId = BasicClass.Instance().basicInfo.userId;
            //20181112 增加参数
            SendMemberInfo.payableCost = payableCost.ToString("0.##");//当前支付中不包含本金的总金额
            SendMemberInfo.canUseDiscountBillMoney = canUseDiscountBillMoney.ToString("0.##");//折扣总金额
            SendMemberInfo.prePayableCost = prePayableCost.ToString("0.##");//可以抵扣金额
            SendMemberInfo.billDishList = billDishList;
            // With no stored-value card name, isSelectYocardBalance is left at whatever the
            // request object starts with.
            if (!string.IsNullOrEmpty(yoCardName))
            {
                SendMemberInfo.isSelectYocardBalance = "1";
            }

            string strContent = GetLanvetro8Link.createJsonParams(SendMemberInfo);
            string outError = "";
            // On success outError carries the response body, which is deserialized below; on
            // failure it carries the error text shown to the user.
            if (SendDataToCloud.SendPostDataToCloud(BasicClass.Instance().memberApiUrl + Lanvetro8Config.memberFindInfo, strContent, ref outError, true, 120))
            {
                reciveMemberInfo = JsonConvert.DeserializeObject<ApiMember_ReciveMemberInfo>(outError);
                if (reciveMemberInfo.resultCode != "200")
                {
                    lbErrorInfo.Text = reciveMemberInfo.resultDesc;
                    return;
                }
                if ((reciveMemberInfo.cardStatus ?? "") == "3")
                {
                    Log.BugInfo("查询会员信息失败！", outError);
                    lbErrorInfo.Text = "此卡已挂失！";
                    return;
                }
            }
            else
            {
                Log.BugInfo("查询会员信息失败！", outError);
                lbErrorInfo.Text = outError;
                return;
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void tbCardNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // For example "12345=678" keeps "12345=678" in readCardNo, shows "12345" and moves
                // the caret to the end.
                string[] v = tbCardNo.Text.Split('=');
                if (v.Length > 1)
                {
                    readCardNo = tbCardNo.Text;
                    tbCardNo.Text = v[0].ToString();
                    tbCardNo.SelectionStart = tbCardNo.Text.Length;
                }
                // Enter always runs the lookup, with or without an '='.
                BtnYes_Click(null,null);
            }
            // This filter also runs for Enter, so '\r' is marked handled and not inserted; only
            // digits, backspace and '=' reach the box.
            if (!(char.IsNumber(e.KeyChar)) && e.KeyChar != (char)8 && e.KeyChar != (char)('='))
            {
                e.Handled = true; //不接受非数字

            }
        }

        private void tbCardNo_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box drops the stored swipe, so the next lookup uses the typed text.
            if (string.IsNullOrEmpty(tbCardNo.Text))
            {
                readCardNo = "";
            }
        }
    }
}
