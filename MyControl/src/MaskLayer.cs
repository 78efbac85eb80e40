/*
 * A borderless, half-transparent black form that, once shown, dims another form while a dialog is
 * open over it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class MaskLayer : Form
{
    /// <summary>
    /// 重写关闭函数
    /// </summary>
    /// <param name="disposing"></param>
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
        this.SuspendLayout();
        // 
        // MaskLayer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Black;
        this.ClientSize = new System.Drawing.Size(476, 446);
        this.ControlBox = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MaskLayer";
        this.Opacity = 0.5D;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components = null;

    //条件窗体显示的遮罩层
    public MaskLayer(Form main)
    {
        InitializeComponent();
        // Brings the main form forward before the mask copies its bounds.
        main.BringToFront();
        // Copies the main form's position and size only once here, so the mask does not follow if
        // the main form moves later; the caller must still show it.
        this.Location = new System.Drawing.Point(main.Location.X, main.Location.Y);
        this.Size = new System.Drawing.Size(main.Size.Width, main.Size.Height);
        this.ShowInTaskbar = false;
        this.FormBorderStyle = FormBorderStyle.None;
        // Matching TopMost keeps the mask on the same layer as the form it covers.
        this.TopMost = main.TopMost;
        this.Icon = main.Icon;
        this.ShowIcon = main.ShowIcon;

        this.DoubleBuffered = true;                    //设置本窗体
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);     //忽略WM_ERASEBKGND消息
        SetStyle(ControlStyles.DoubleBuffer, true);       //双缓冲
        SetStyle(ControlStyles.UserPaint, true);          //表明窗口需要控件绘制
        SetStyle(ControlStyles.ResizeRedraw, true);       //调整窗体大小时，重新绘制
    }
}
