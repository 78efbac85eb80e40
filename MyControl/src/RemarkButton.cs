/*
 * Draws a 90x62 clickable tile for one dish remark option: the name in white, with an optional
 * orange surcharge below it. MouseDown on either label is re-raised as the tile's own MouseDown.
 * SetRemarkInfo sets the text and moves the name label depending on whether there is a surcharge.
 * isPrice and cmDishRemark are only stored here for the caller to read back.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyModel;

namespace MyControl
{
    public class RemarkButton : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbRemarkMoney;
        private Label lbRemarkName;
        private bool _isPrice;
        private CmDishRemark _cmDishRemark;

        public RemarkButton()
        {
            InitializeComponent();
            // The labels fill the tile, so their presses are forwarded for the tile to report a
            // single MouseDown.
            lbRemarkMoney.MouseDown += new MouseEventHandler(Remark_MouseDown);
            lbRemarkName.MouseDown += new MouseEventHandler(Remark_MouseDown);
        }

        void Remark_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }
        /// <summary>
        /// 设置备注内容
        /// </summary>
        /// <param name="remarkName">备注名称</param>
        /// <param name="remarkMoney">加价钱数</param>
        public void SetRemarkInfo(string remarkName, decimal remarkMoney)
        {
            this.lbRemarkName.Text = remarkName;
            // A positive surcharge of 3 shows "￥3.00", and the name keeps the band from y 4 to 44
            // above the money label at y 43. A surcharge of zero or less clears the money text and
            // stretches the name over the full tile height, so it is centred vertically.
            if (remarkMoney > 0)
            {
                lbRemarkMoney.Text = "￥" + remarkMoney.ToString("F2");
                lbRemarkName.Location = new Point(lbRemarkName.Location.X, 4);
                lbRemarkName.Size = new Size(lbRemarkName.Width, 40);
            }
            else
            {
                lbRemarkMoney.Text = "";
                lbRemarkName.Location = new Point(lbRemarkName.Location.X, 0);
                lbRemarkName.Size = new Size(lbRemarkName.Width, this.Height);
            }
        }

        /// <summary>单价(加价)</summary>
        public bool isPrice
        {
            get { return _isPrice; }
            set { _isPrice = value; }
        }
        /// <summary>菜品备注对象</summary>
        public CmDishRemark cmDishRemark
        {
            get { return _cmDishRemark; }
            set { _cmDishRemark = value; }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbRemarkMoney = new System.Windows.Forms.Label();
            this.lbRemarkName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbRemarkMoney
            // 
            this.lbRemarkMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbRemarkMoney.BackColor = System.Drawing.Color.Transparent;
            this.lbRemarkMoney.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbRemarkMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(124)))), ((int)(((byte)(4)))));
            this.lbRemarkMoney.Location = new System.Drawing.Point(5, 43);
            this.lbRemarkMoney.Name = "lbRemarkMoney";
            this.lbRemarkMoney.Size = new System.Drawing.Size(80, 15);
            this.lbRemarkMoney.TabIndex = 3;
            this.lbRemarkMoney.Text = "￥20.00";
            this.lbRemarkMoney.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbRemarkName
            // 
            this.lbRemarkName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbRemarkName.BackColor = System.Drawing.Color.Transparent;
            this.lbRemarkName.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbRemarkName.ForeColor = System.Drawing.Color.White;
            this.lbRemarkName.Location = new System.Drawing.Point(5, 4);
            this.lbRemarkName.Name = "lbRemarkName";
            this.lbRemarkName.Size = new System.Drawing.Size(80, 40);
            this.lbRemarkName.TabIndex = 2;
            this.lbRemarkName.Tag = "";
            this.lbRemarkName.Text = "多冰多";
            this.lbRemarkName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RemarkButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.Controls.Add(this.lbRemarkName);
            this.Controls.Add(this.lbRemarkMoney);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "RemarkButton";
            this.Size = new System.Drawing.Size(90, 62);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
