/*
 * A Button subclass whose constructor fixes its whole look. It gets a flat style with no border,
 * one RGB fill at rest and a brighter one for hover and press, white 14-pixel text and the hand
 * cursor. Turning off ControlStyles.Selectable means clicking or tabbing does not move focus to
 * it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyUpdate
{
    public class MyButton : Button
    {
        private System.ComponentModel.IContainer components = null;

        public MyButton()
            : base()
        {
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(181)))), ((int)(((byte)(45)))));
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(181)))), ((int)(((byte)(45)))));
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(204)))), ((int)(((byte)(51)))));
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.White;
            // With UseVisualStyleBackColor off, the custom BackColor shows instead of the theme's
            // colour.
            this.UseVisualStyleBackColor = false;
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been set, while the base Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
