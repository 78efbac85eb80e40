/*
 * A recharge button made of a flat MyButton with a small coupon badge label in its top-right
 * corner. RechargeText and IsHasCoupon write directly to the button text and to the badge's
 * visibility. MouseUp on the button or on the badge is raised again as this control's own MouseUp,
 * so a parent should listen for MouseUp on the whole control.
 */
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyModel;
using MyResources;

namespace MyControl
{
    public class btnRecharge : UserControl
    {
        public btnRecharge()
        {
            InitializeComponent();
            // Overrides the zero border width set in the designer, so the light grey border
            // appears at run time.
            myButton1.FlatAppearance.BorderSize = 1;
            myButton1.MouseUp += recharge_MouseUp;
            // The badge sits inside the button and would otherwise capture mouse-ups over its
            // 17-by-16 area.
            label1.MouseUp += recharge_MouseUp;
        }

        /// <summary>
        /// 子控件抬起鼠标时触发本控件的MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void recharge_MouseUp(object sender, MouseEventArgs e)
        {
            // Raises this control's MouseUp with the child's arguments, which keeps the
            // child-relative mouse coordinates.
            base.OnMouseUp(e);
        }
        /// <summary>
        /// 按钮内容
        /// </summary>
        public string RechargeText
        {
            get
            {
                return this.myButton1.Text;
            }
            set
            {
                this.myButton1.Text = value;
            }
        }
        /// <summary>
        /// 是否显示券标识
        /// </summary>
        public bool IsHasCoupon
        {
            get
            {
                // Control.Visible reports false while any parent is hidden, so this can read false
                // even after true was assigned.
                return this.label1.Visible;
            }
            set
            {
                this.label1.Visible = value;
            }
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.myButton1 = new MyButton();
            this.label1 = new System.Windows.Forms.Label();
            this.myButton1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myButton1
            // 
            this.myButton1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.myButton1.Controls.Add(this.label1);
            this.myButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.myButton1.FlatAppearance.BorderSize = 0;
            this.myButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.myButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.myButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myButton1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myButton1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.myButton1.Location = new System.Drawing.Point(0, 0);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(100, 44);
            this.myButton1.TabIndex = 0;
            this.myButton1.Text = "充99999送33333";
            this.myButton1.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(252, 153, 75);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(83, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "券";
            // 
            // btnRecharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myButton1);
            this.Name = "btnRecharge";
            this.Size = new System.Drawing.Size(100, 44);
            this.myButton1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MyButton myButton1;
        private System.Windows.Forms.Label label1;
        #endregion

        #endregion
    }
}
