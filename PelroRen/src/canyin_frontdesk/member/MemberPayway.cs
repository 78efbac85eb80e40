/*
 * A payment-method row for member top-up or card opening: a button showing the method's name
 * beside a bordered box for a typed amount. The owner reads and sets the public fields; nothing
 * here changes isBtnSelected or cmPaymentType.
 */
using System.Drawing;
using System.Windows.Forms;
using MyControl;
using MyModel;

namespace PelroRen.canyin_frontdesk.member
{
    /// <summary>
    /// 会员充值/开卡的一种支付方式：支付方式按钮加金额输入框
    /// </summary>
    public class MemberPayway : UserControl
    {
        /// <summary>
        /// 支付方式按钮
        /// </summary>
        public MyButton btnPayment;
        /// <summary>
        /// 金额输入框外框
        /// </summary>
        private MyPanel pnlValue;
        /// <summary>
        /// 该支付方式的金额
        /// </summary>
        public TextBox tbValue;
        /// <summary>
        /// 支付方式是否已选中
        /// </summary>
        public bool isBtnSelected = false;
        /// <summary>
        /// 对应的支付方式
        /// </summary>
        public CmPaymentType cmPaymentType = null;
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string payName = "";

        public MemberPayway()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置支付方式名称
        /// </summary>
        public void SetPaymentName(string paymentName)
        {
            this.payName = paymentName;
            // Keeps payName and the button text equal, so set the name through this method to keep
            // them in step.
            this.btnPayment.Text = paymentName;
        }

        private void tbValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 只允许数字、小数点和退格
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != (char)8)
            {
                // Setting Handled drops any key other than a digit, '.' or backspace (char 8)
                // before it reaches the box.
                e.Handled = true;
            }
        }

        private void InitializeComponent()
        {
            this.btnPayment = new MyButton();
            this.pnlValue = new MyPanel();
            this.tbValue = new TextBox();
            this.pnlValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPayment
            // 
            this.btnPayment.BackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnPayment.Cursor = Cursors.Hand;
            this.btnPayment.FlatAppearance.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
            this.btnPayment.FlatAppearance.BorderSize = 1;
            this.btnPayment.FlatAppearance.MouseDownBackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnPayment.FlatAppearance.MouseOverBackColor = ColorTranslator.FromHtml("#fafafa");
            this.btnPayment.FlatStyle = FlatStyle.Flat;
            this.btnPayment.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnPayment.ForeColor = ColorTranslator.FromHtml("#333333");
            this.btnPayment.Location = new Point(0, 0);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new Size(100, 48);
            this.btnPayment.UseVisualStyleBackColor = false;
            // 
            // pnlValue
            // 
            this.pnlValue.BackColor = Color.White;
            this.pnlValue.BorderColor = ColorTranslator.FromHtml("#dfdfdf");
            this.pnlValue.BorderSize = 1;
            this.pnlValue.BorderVisbile = true;
            this.pnlValue.Controls.Add(this.tbValue);
            this.pnlValue.Location = new Point(100, 0);
            this.pnlValue.Name = "pnlValue";
            this.pnlValue.Size = new Size(105, 48);
            // 
            // tbValue
            // 
            this.tbValue.BorderStyle = BorderStyle.None;
            this.tbValue.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tbValue.Location = new Point(6, 13);
            this.tbValue.MaxLength = 8;
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new Size(93, 22);
            this.tbValue.KeyPress += new KeyPressEventHandler(this.tbValue_KeyPress);
            // 
            // MemberPayway
            // 
            this.Controls.Add(this.btnPayment);
            this.Controls.Add(this.pnlValue);
            this.Name = "MemberPayway";
            this.Size = new Size(205, 48);
            this.pnlValue.ResumeLayout(false);
            this.pnlValue.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
