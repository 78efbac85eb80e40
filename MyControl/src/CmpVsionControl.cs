/*
 * A 1024-by-40 footer strip that shows one centred grey line of company and version text on a
 * light background.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MyCommon;

namespace MyControl
{
    public class CmpVsionControl : UserControl
    {
        public CmpVsionControl()
        {
            InitializeComponent();
            // Replaces the designer text at construction, so the text set in the designer is never
            // shown.
            labCompaName.Text = "示例软件公司       软件版本：V5.0.3";
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labCompaName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // labCompaName
            //
            this.labCompaName.Dock = DockStyle.Fill;
            this.labCompaName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labCompaName.ForeColor = Color.FromArgb(0x55, 0x55, 0x55);
            this.labCompaName.Location = new System.Drawing.Point(0, 0);
            this.labCompaName.Name = "labCompaName";
            this.labCompaName.Size = new System.Drawing.Size(1024, 40);
            this.labCompaName.TabIndex = 19;
            this.labCompaName.Text = "示例软件公司";
            this.labCompaName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // CmpVsionControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0xFA, 0xFA, 0xFA);
            this.Controls.Add(this.labCompaName);
            this.Name = "CmpVsionControl";
            this.Size = new System.Drawing.Size(1024, 40);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labCompaName;
    }
}
