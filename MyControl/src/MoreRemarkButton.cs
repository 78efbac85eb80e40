/*
 * On every mouse press the button toggles between a highlight colour and the colour it had when
 * constructed, changing its own state before the base handler runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyControl
{
    /// <summary>
    /// 多选备注按钮: 每按一下在选中和未选中之间切换颜色
    /// </summary>
    public class MoreRemarkButton : RemarkButton
    {
        private bool isSelected = false;
        private Color defaultBackColor;

        public MoreRemarkButton()
        {
            // Captured after the base constructor has run, so it holds the colour RemarkButton's
            // constructor leaves; later BackColor changes are not picked up.
            defaultBackColor = this.BackColor;
        }

        /// <summary>
        /// 设为选中状态
        /// </summary>
        public void SetSelectedStatus()
        {
            isSelected = true;
            this.BackColor = Color.FromArgb(25, 202, 186);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            //先切换样式, 再通知窗体(窗体那边同时切换选中的备注)
            if (isSelected)
            {
                isSelected = false;
                this.BackColor = defaultBackColor;
            }
            else
            {
                this.SetSelectedStatus();
            }
            base.OnMouseDown(e);
        }
    }
}
