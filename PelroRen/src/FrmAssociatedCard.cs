/*
 * Lets the cashier pick one of a member's cards from a list of master and supplementary cards. One
 * button per card is added to a flow panel. Clicking a button highlights it and stores it in
 * selectedBtn, and OK refuses to finish until a card is chosen. After an OK result the caller
 * reads selectedBtn.suppCard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyControl;
using MyModel;

namespace PelroRen
{
    /// <summary>
    /// 关联卡选择：会员有副卡时，列出主卡和副卡供选择
    /// </summary>
    public class FrmAssociatedCard : MyFrmBox
    {
        /// <summary>
        /// 关联卡按钮，记录对应的卡
        /// </summary>
        public class SuppCardButton : MyButton
        {
            /// <summary>
            /// The card this button stands for, set once when the button is built.
            /// </summary>
            public ApiMember_SuppCard suppCard = null;
        }

        private IContainer components = null;
        private Label lbMemberInfo;
        private FlowLayoutPanel flpCard;
        private MyButton btnOK;
        private MyButton btnCancel;
        /// <summary>
        /// 选中的卡按钮（确定后由调用方读取 suppCard）
        /// </summary>
        public SuppCardButton selectedBtn = null;

        public FrmAssociatedCard(List<ApiMember_SuppCard> suppCardList, string name, string mobile, int x, int y)
        {
            InitializeComponent();
            SetTitle("选择会员卡");
            this.StartPosition = FormStartPosition.Manual;
            // The form is placed at the screen coordinates given by the caller instead of being
            // centered.
            this.Location = new Point(x, y);
            lbMemberInfo.Text = (name ?? "") + "  " + (mobile ?? "");
            foreach (ApiMember_SuppCard suppCard in suppCardList)
            {
                SuppCardButton btn = new SuppCardButton();
                btn.suppCard = suppCard;
                btn.FlatStyle = FlatStyle.Flat;
                btn.BackColor = ColorTranslator.FromHtml("#fafafa");
                btn.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
                btn.Size = new Size(200, 70);
                btn.Margin = new Padding(0, 0, 10, 10);
                // The label has two lines: the card type and number, then the balance with up to
                // two decimals. For example, a balance of 12.50 shows as 12.5 and 10 shows as 10.
                btn.Text = (suppCard.isMasterCard ? "主卡 " : "副卡 ") + suppCard.cardNo + "\r\n余额：" + suppCard.currentBalance.ToString("0.##");
                btn.Cursor = Cursors.Hand;
                btn.Click += new EventHandler(btnCard_Click);
                flpCard.Controls.Add(btn);
            }
        }

        private void btnCard_Click(object sender, EventArgs e)
        {
            // Only one card is highlighted at a time, so the previous pick gets its unselected
            // colors back first.
            if (selectedBtn != null)
            {
                selectedBtn.BackColor = ColorTranslator.FromHtml("#fafafa");
                selectedBtn.ForeColor = Color.Black;
            }
            selectedBtn = (SuppCardButton)sender;
            selectedBtn.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            selectedBtn.ForeColor = Color.White;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With an empty card list there are no buttons, so OK can only show this error.
            if (selectedBtn == null)
            {
                BasicClass.Instance().ErrorBox("请选择会员卡！");
                return;
            }
            // Setting DialogResult closes the form when it was opened with ShowDialog.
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
            this.lbMemberInfo = new Label();
            this.flpCard = new FlowLayoutPanel();
            this.btnOK = new MyButton();
            this.btnCancel = new MyButton();
            this.SuspendLayout();
            // 
            // lbMemberInfo
            // 
            this.lbMemberInfo.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbMemberInfo.Location = new Point(20, 60);
            this.lbMemberInfo.Name = "lbMemberInfo";
            this.lbMemberInfo.Size = new Size(420, 28);
            // 
            // flpCard
            // 
            this.flpCard.AutoScroll = true;
            this.flpCard.Location = new Point(20, 95);
            this.flpCard.Name = "flpCard";
            this.flpCard.Size = new Size(430, 250);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = ColorTranslator.FromHtml("#2ecc5e");
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(250, 355);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(140, 44);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.Location = new Point(80, 355);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(140, 44);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmAssociatedCard
            // 
            this.ClientSize = new Size(470, 420);
            this.Controls.Add(this.lbMemberInfo);
            this.Controls.Add(this.flpCard);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmAssociatedCard";
            this.ResumeLayout(false);
        }
    }
}
