/*
 * One payment row built from a name label, a right-aligned amount label and a delete picture
 * inside a public panel, so the form can attach delete handling. Setting PayId shows the delete
 * picture only for a non-empty id; it starts hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using MyResources;

namespace MyControl
{
    /// <summary>
    /// 结账界面的一行付款: 付款方式名称, 金额, 右边删除按钮(有付款时才显示)
    /// </summary>
    public class PaymentItem : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbPayName;
        private Label lbPayMoney;
        /// <summary>
        /// 删除按钮所在的面板
        /// </summary>
        public Panel pnDel;
        /// <summary>
        /// 删除按钮
        /// </summary>
        public MyPicture picDel;
        private string _payId = "";

        public PaymentItem()
        {
            InitializeComponent();
            picDel.Image = ImageResources.delFindDish;
        }

        /// <summary>
        /// 付款方式名称
        /// </summary>
        public string PayName
        {
            get { return lbPayName.Text; }
            set { lbPayName.Text = value; }
        }

        /// <summary>
        /// 付款金额
        /// </summary>
        public string PayMoney
        {
            get { return lbPayMoney.Text; }
            set { lbPayMoney.Text = value; }
        }

        /// <summary>
        /// 付款方式ID, 为空时这一行没有付款, 不显示删除按钮
        /// </summary>
        public string PayId
        {
            get { return _payId; }
            set
            {
                // Both null and "" hide the delete button.
                _payId = value;
                picDel.Visible = !string.IsNullOrEmpty(value);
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

        /// <summary>
        /// Going by the designer locations, the 40-pixel delete panel sits rightmost at x 210 and
        /// the 90-pixel amount label at x 120. The name label fills the remaining 120 pixels of the
        /// 250-pixel row.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbPayName = new Label();
            this.lbPayMoney = new Label();
            this.pnDel = new Panel();
            this.picDel = new MyPicture();
            this.pnDel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPayName
            // 
            this.lbPayName.BackColor = Color.Transparent;
            this.lbPayName.Dock = DockStyle.Fill;
            this.lbPayName.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbPayName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbPayName.Location = new Point(0, 0);
            this.lbPayName.Name = "lbPayName";
            this.lbPayName.Padding = new Padding(10, 0, 0, 0);
            this.lbPayName.Size = new Size(120, 44);
            this.lbPayName.TabIndex = 0;
            this.lbPayName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbPayMoney
            // 
            this.lbPayMoney.BackColor = Color.Transparent;
            this.lbPayMoney.Dock = DockStyle.Right;
            this.lbPayMoney.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbPayMoney.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbPayMoney.Location = new Point(120, 0);
            this.lbPayMoney.Name = "lbPayMoney";
            this.lbPayMoney.Size = new Size(90, 44);
            this.lbPayMoney.TabIndex = 1;
            this.lbPayMoney.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnDel
            // 
            this.pnDel.BackColor = Color.Transparent;
            this.pnDel.Controls.Add(this.picDel);
            this.pnDel.Cursor = Cursors.Hand;
            this.pnDel.Dock = DockStyle.Right;
            this.pnDel.Location = new Point(210, 0);
            this.pnDel.Name = "pnDel";
            this.pnDel.Size = new Size(40, 44);
            this.pnDel.TabIndex = 2;
            // 
            // picDel
            // 
            this.picDel.BackColor = Color.Transparent;
            this.picDel.Dock = DockStyle.Fill;
            this.picDel.Location = new Point(0, 0);
            this.picDel.Name = "picDel";
            this.picDel.Size = new Size(40, 44);
            this.picDel.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picDel.TabIndex = 0;
            this.picDel.TabStop = false;
            this.picDel.Visible = false;
            // 
            // PaymentItem
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lbPayName);
            this.Controls.Add(this.lbPayMoney);
            this.Controls.Add(this.pnDel);
            this.Name = "PaymentItem";
            this.Size = new Size(250, 44);
            this.pnDel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
