/*
 * Builds a fixed grid that fills the control, with six equal-width columns and two equal-height
 * rows. At construction only the top-left cell is filled, holding a fill-docked panel whose
 * 6-pixel right and bottom margins leave a gap before the next cells.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 套餐的一个菜位: 6列2行的表格, 第一格(pnlDefaultSetDish)放默认菜, 其余格放可替换的菜
    /// </summary>
    public class SetDishPanel : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 菜位表格
        /// </summary>
        public TableLayoutPanel tlpSetDish;
        /// <summary>
        /// 默认菜所在的面板(表格第0行第0列)
        /// </summary>
        public Panel pnlDefaultSetDish;

        public SetDishPanel()
        {
            InitializeComponent();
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
            this.tlpSetDish = new TableLayoutPanel();
            this.pnlDefaultSetDish = new Panel();
            this.tlpSetDish.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpSetDish
            // 
            this.tlpSetDish.ColumnCount = 6;
            for (int i = 0; i < 6; i++)
            {
                this.tlpSetDish.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / 6));
            }
            this.tlpSetDish.RowCount = 2;
            this.tlpSetDish.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpSetDish.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpSetDish.Controls.Add(this.pnlDefaultSetDish, 0, 0);
            this.tlpSetDish.Dock = DockStyle.Fill;
            this.tlpSetDish.Location = new Point(0, 0);
            this.tlpSetDish.Name = "tlpSetDish";
            this.tlpSetDish.Size = new Size(700, 152);
            this.tlpSetDish.TabIndex = 0;
            // 
            // pnlDefaultSetDish
            // 
            this.pnlDefaultSetDish.Dock = DockStyle.Fill;
            this.pnlDefaultSetDish.Margin = new Padding(0, 0, 6, 6);
            this.pnlDefaultSetDish.Name = "pnlDefaultSetDish";
            this.pnlDefaultSetDish.TabIndex = 0;
            // 
            // SetDishPanel
            // 
            this.Controls.Add(this.tlpSetDish);
            this.Name = "SetDishPanel";
            this.Size = new Size(700, 152);
            this.tlpSetDish.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
