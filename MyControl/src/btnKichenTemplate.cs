/*
 * Edits one field of a kitchen print template as a list row: a label with the field name, and
 * three radio buttons for large, medium or small font. SetInfo stores the setting object and
 * checks the radio button that matches its driveFontSize. Each CheckedChanged handler writes 20,
 * 14 or 9 back into that same object, so an edit here changes the setting the caller passed in.
 * The odd and even row methods give the list its alternating stripes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MyCommon;
using MyModel;

namespace MyControl
{
    /// <summary>
    /// 厨打模板
    /// </summary>
    public class btnKichenTemplate : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbFileName;
        private MyPanel myPanel2;
        private RadioButton rbSmall;
        private RadioButton rbNormal;
        private RadioButton rbBig;
        
        /// <summary>
        /// Stays null until SetInfo or the property setter runs. The radio handlers write into it,
        /// so it must be assigned before any radio button becomes checked.
        /// </summary>
        NorralinPrintTemplateSetting _printTemplateSetting = null;
        public btnKichenTemplate()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint |     
                     ControlStyles.ResizeRedraw |
                     ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.DoubleBuffer,     
                     true);
            // Applies the style bits set just above right away.
            UpdateStyles();
        }
        /// <summary>
        /// 模板对应的设置
        /// </summary>
        public NorralinPrintTemplateSetting printTemplateSetting
        {
            get { return _printTemplateSetting; }
            set { _printTemplateSetting = value; }
        }
        /// <summary>
        /// 设置奇数行背景色
        /// </summary>
        public void SetOddRowBackColor()
        {
            Color clr = Color.FromArgb(237, 237, 237);
            this.SetBackColor(clr);
        }
        /// <summary>
        /// 设置偶数行背景色
        /// </summary>
        public void SetEvenRowBackColor()
        {
            Color clr = Color.FromArgb(255, 255, 255);
            this.SetBackColor(clr);
        }
        /// <summary>
        /// Every child gets the color explicitly, so the panel and the radio buttons match the
        /// stripe.
        /// </summary>
        private void SetBackColor(Color color)
        {
            this.BackColor = color;
            lbFileName.BackColor = color;
            myPanel2.BackColor = color;
            rbBig.BackColor = color;
            rbSmall.BackColor = color;
            rbNormal.BackColor = color;
        }
        /// <summary>
        /// 传入打印模板设置显示信息
        /// </summary>
        /// <param name="printTemplateSetting">打印模板</param>
        public void SetInfo(NorralinPrintTemplateSetting printTemplateSetting)
        {
            // This must come before the radio buttons are checked, because checking one fires its
            // handler, which writes into this object.
            this.printTemplateSetting = printTemplateSetting;
            this.lbFileName.Text = printTemplateSetting.fieldName;
            // Any size other than 20, 14 or 9 leaves the radio buttons as they were, so none is
            // checked on the first fill.
            if (printTemplateSetting.driveFontSize == 20)
            {
                rbBig.Checked = true;
            }
            else if (printTemplateSetting.driveFontSize == 14)
            {
                rbNormal.Checked = true;
            }
            else if (printTemplateSetting.driveFontSize == 9)
            {
                rbSmall.Checked = true;
            }
        }

        /// <summary>
        /// Re-raises a child's click as this control's Click.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void rbBig_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being checked and for the one being
            // cleared. Only the checked one writes, so the size is set exactly once per switch.
            if (rbBig.Checked == true)
            {
                printTemplateSetting.driveFontSize = 20;
            }
        }

        private void rbNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNormal.Checked == true)
            {
                printTemplateSetting.driveFontSize = 14;
            }
        }

        private void rbSmall_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSmall.Checked == true)
            {
                printTemplateSetting.driveFontSize = 9;
            }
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
            this.lbFileName = new System.Windows.Forms.Label();
            this.myPanel2 = new MyControl.MyPanel();
            this.rbSmall = new System.Windows.Forms.RadioButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.rbBig = new System.Windows.Forms.RadioButton();
            this.myPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFileName
            // 
            this.lbFileName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbFileName.Location = new System.Drawing.Point(0, 0);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(190, 46);
            this.lbFileName.TabIndex = 0;
            this.lbFileName.Text = "叫号号码";
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myPanel2
            // 
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.myPanel2.BorderSize = 1;
            this.myPanel2.BorderVisbile = false;
            this.myPanel2.Controls.Add(this.rbSmall);
            this.myPanel2.Controls.Add(this.rbNormal);
            this.myPanel2.Controls.Add(this.rbBig);
            this.myPanel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.myPanel2.Location = new System.Drawing.Point(190, 0);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(135, 46);
            this.myPanel2.TabIndex = 3;
            // 
            // rbSmall
            // 
            this.rbSmall.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbSmall.Location = new System.Drawing.Point(99, 3);
            this.rbSmall.Name = "rbSmall";
            this.rbSmall.Size = new System.Drawing.Size(35, 40);
            this.rbSmall.TabIndex = 4;
            this.rbSmall.TabStop = true;
            this.rbSmall.Text = "小";
            this.rbSmall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSmall.UseVisualStyleBackColor = true;
            this.rbSmall.CheckedChanged += new System.EventHandler(this.rbSmall_CheckedChanged);
            // 
            // rbNormal
            // 
            this.rbNormal.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbNormal.Location = new System.Drawing.Point(54, 3);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(35, 40);
            this.rbNormal.TabIndex = 3;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "中";
            this.rbNormal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbNormal.UseVisualStyleBackColor = true;
            this.rbNormal.CheckedChanged += new System.EventHandler(this.rbNormal_CheckedChanged);
            // 
            // rbBig
            // 
            this.rbBig.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbBig.Location = new System.Drawing.Point(9, 3);
            this.rbBig.Name = "rbBig";
            this.rbBig.Size = new System.Drawing.Size(35, 40);
            this.rbBig.TabIndex = 2;
            this.rbBig.TabStop = true;
            this.rbBig.Text = "大";
            this.rbBig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbBig.UseVisualStyleBackColor = true;
            this.rbBig.CheckedChanged += new System.EventHandler(this.rbBig_CheckedChanged);
            // 
            // btnKichenTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.lbFileName);
            this.Name = "btnKichenTemplate";
            this.Size = new System.Drawing.Size(375, 46);
            this.myPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
