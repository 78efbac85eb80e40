/*
 * Records the start of business for the logged-in operator. The dialog shows the restaurant and
 * operator name and takes the spare cash amount. On confirmation it builds a NorralinSpareCash row
 * marked open, closes earlier open records through IscloseshopUpdate and inserts the new row.
 * DialogResult.OK is set only when the insert succeeds; errors appear in lbErrorInfo and keep the
 * dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyBLL;
using MyCommon;
using MyControl;
using MyModel;

namespace PelroRen.canyin_frontdesk
{
    /// <summary>
    /// 开店营业：本营业日还没有开店记录时，录入备用金并写入开店记录（norralin_spare_cash，is_close_shop=0）
    /// </summary>
    public class frmOnLine : MyFrmBox
    {
        private Label lbInfo;
        private MyControl.LabelTx labelTx1;
        private TextBox txtSparePrice;
        private Label lbErrorInfo;
        private MyButton BtnYes;
        private MyButton BtnCancle;
        private IContainer components = null;

        public frmOnLine()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            this.SetTitle("开店营业");
            this.lbInfo.Text = BasicClass.Instance().basicInfo.restName + "  营业员：" + BasicClass.Instance().basicInfo.name;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            lbErrorInfo.Text = "";
            decimal sparePrice = 0;
            // Zero is accepted, matching the initial text "0"; negative or non-numeric input is
            // refused.
            if (!decimal.TryParse(txtSparePrice.Text.Trim(), out sparePrice) || sparePrice < 0)
            {
                lbErrorInfo.Text = "请输入正确的备用金金额!";
                txtSparePrice.Focus();
                return;
            }
            BasicInfo basicInfo = BasicClass.Instance().basicInfo;
            // One timestamp serves as both creation and update time, so the two fields match on a
            // new record.
            string currentTime = BasicClass.Instance().GetCurrentDateTime();
            NorralinSpareCash model = new NorralinSpareCash();
            model.spareId = Lanvetro8Config.GetGuid();
            model.chainId = basicInfo.chainId;
            model.restId = basicInfo.restId;
            model.deviceNo = basicInfo.deviceNo;
            model.sparePrice = sparePrice;
            model.userId = basicInfo.userId;
            model.loginUserName = basicInfo.loginUserName;
            model.name = basicInfo.name;
            model.isCloseShop = 0;
            model.createTime = currentTime;
            model.createBy = basicInfo.userId;
            model.updateTime = currentTime;
            model.updateBy = basicInfo.userId;
            model.version = 0;
            model.deleteFlag = 0;
            try
            {
                //之前的开店记录全部置为已闭店
                NorralinSpareCash_BLL.Instance().IscloseshopUpdate(basicInfo.userId);
                // The close step runs first, keyed by the user ID, so it acts on earlier records
                // before this one is inserted; a false return from Add shows the error without
                // closing the form.
                if (!NorralinSpareCash_BLL.Instance().Add(model))
                {
                    lbErrorInfo.Text = "开店失败!";
                    return;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either step end up here, so a failed close and a failed insert
                // look the same to the operator.
                Log.BugInfo("开店失败！", ex.ToString(), "");
                lbErrorInfo.Text = "开店失败!";
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void BtnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void txtSparePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) confirms like the button; passing nulls works because
            // BtnYes_Click does not use its arguments.
            if (e.KeyChar == 13)
            {
                BtnYes_Click(null, null);
            }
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
            this.components = new System.ComponentModel.Container();
            this.lbInfo = new Label();
            this.labelTx1 = new MyControl.LabelTx(this.components);
            this.txtSparePrice = new TextBox();
            this.lbErrorInfo = new Label();
            this.BtnYes = new MyButton();
            this.BtnCancle = new MyButton();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbInfo.ForeColor = Color.FromArgb(70, 70, 69);
            this.lbInfo.Location = new Point(40, 70);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(520, 40);
            this.lbInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelTx1
            // 
            this.labelTx1.BackColor = Color.White;
            this.labelTx1.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labelTx1.LineDistance = 5;
            this.labelTx1.Location = new Point(110, 135);
            this.labelTx1.Name = "labelTx1";
            this.labelTx1.Size = new Size(90, 29);
            this.labelTx1.Text = "备用金：";
            // 
            // txtSparePrice
            // 
            this.txtSparePrice.Font = new Font("微软雅黑", 25F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtSparePrice.Location = new Point(210, 130);
            this.txtSparePrice.MaxLength = 10;
            this.txtSparePrice.Name = "txtSparePrice";
            this.txtSparePrice.Size = new Size(220, 40);
            this.txtSparePrice.TabIndex = 0;
            this.txtSparePrice.Text = "0";
            this.txtSparePrice.KeyPress += new KeyPressEventHandler(this.txtSparePrice_KeyPress);
            // 
            // lbErrorInfo
            // 
            this.lbErrorInfo.ForeColor = Color.Red;
            this.lbErrorInfo.Location = new Point(110, 180);
            this.lbErrorInfo.Name = "lbErrorInfo";
            this.lbErrorInfo.Size = new Size(400, 25);
            this.lbErrorInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BtnYes
            // 
            this.BtnYes.BackColor = Color.FromArgb(46, 204, 94);
            this.BtnYes.Cursor = Cursors.Hand;
            this.BtnYes.FlatAppearance.BorderSize = 0;
            this.BtnYes.FlatStyle = FlatStyle.Flat;
            this.BtnYes.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnYes.ForeColor = Color.White;
            this.BtnYes.Location = new Point(150, 220);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new Size(140, 56);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Text = "开始营业";
            this.BtnYes.UseVisualStyleBackColor = false;
            this.BtnYes.Click += new EventHandler(this.BtnYes_Click);
            // 
            // BtnCancle
            // 
            this.BtnCancle.BackColor = Color.FromArgb(70, 70, 69);
            this.BtnCancle.Cursor = Cursors.Hand;
            this.BtnCancle.FlatAppearance.BorderSize = 0;
            this.BtnCancle.FlatStyle = FlatStyle.Flat;
            this.BtnCancle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnCancle.ForeColor = Color.White;
            this.BtnCancle.Location = new Point(310, 220);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new Size(140, 56);
            this.BtnCancle.TabIndex = 2;
            this.BtnCancle.Text = "退出";
            this.BtnCancle.UseVisualStyleBackColor = false;
            this.BtnCancle.Click += new EventHandler(this.BtnCancle_Click);
            // 
            // frmOnLine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 310);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.labelTx1);
            this.Controls.Add(this.txtSparePrice);
            this.Controls.Add(this.lbErrorInfo);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnCancle);
            this.Name = "frmOnLine";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
