/*
 * A fixed 23-pixel square badge: a dark one-character label with white one-pixel lines on its left
 * and top edges that form a border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    public class EstimateLable : UserControl
    {
        public EstimateLable()
        {
            InitializeComponent();
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbEstimate = new System.Windows.Forms.Label();
            this.lineLeft = new System.Windows.Forms.Panel();
            this.lineTop = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbEstimate
            // 
            this.lbEstimate.BackColor = System.Drawing.Color.FromArgb(44, 44, 44);
            this.lbEstimate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbEstimate.ForeColor = System.Drawing.Color.White;
            this.lbEstimate.Location = new System.Drawing.Point(1, 1);
            this.lbEstimate.Name = "lbEstimate";
            this.lbEstimate.Size = new System.Drawing.Size(22, 22);
            this.lbEstimate.TabIndex = 4;
            this.lbEstimate.Text = "清";
            this.lbEstimate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineLeft
            // 
            this.lineLeft.BackColor = System.Drawing.Color.White;
            this.lineLeft.Location = new System.Drawing.Point(0, 0);
            this.lineLeft.Name = "lineLeft";
            this.lineLeft.Size = new System.Drawing.Size(1, 21);
            this.lineLeft.TabIndex = 5;
            // 
            // lineTop
            // 
            this.lineTop.BackColor = System.Drawing.Color.White;
            this.lineTop.Location = new System.Drawing.Point(1, 0);
            this.lineTop.Name = "lineTop";
            this.lineTop.Size = new System.Drawing.Size(22, 1);
            this.lineTop.TabIndex = 6;
            // 
            // EstimateLable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lineTop);
            this.Controls.Add(this.lineLeft);
            this.Controls.Add(this.lbEstimate);
            this.Name = "EstimateLable";
            this.Size = new System.Drawing.Size(23, 23);
            this.ResumeLayout(false);
        }

        #endregion

        private Label lbEstimate;
        private Panel lineLeft;
        private Panel lineTop;
    }
}
