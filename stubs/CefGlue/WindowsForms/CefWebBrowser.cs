// A stand-in for Xilium.CefGlue.WindowsForms's CefWebBrowser (the embedded Chromium control) and LoadEndEventArgs: a plain
// control that keeps the URL of its page and shows it as text. Its Browser is made, and StartUrl
// loaded, when the control's window is created, as with the real control.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xilium.CefGlue.WindowsForms
{
    public class CefWebBrowser : Control
    {
        public CefWebBrowser()
        {
            StartUrl = "about:blank";
            BackColor = Color.White;
        }

        public string StartUrl { get; set; }

        public CefBrowser Browser { get; private set; }

        public event EventHandler<LoadEndEventArgs> LoadEnd;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Browser == null)
            {
                Browser = new CefBrowser(OnLoadEnd);
                Browser.GetMainFrame().LoadUrl(StartUrl);
            }
        }

        private void OnLoadEnd(CefFrame frame)
        {
            Text = frame.Url;
            if (LoadEnd != null)
            {
                LoadEnd(this, new LoadEndEventArgs(frame));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    public sealed class LoadEndEventArgs : EventArgs
    {
        public LoadEndEventArgs(CefFrame frame)
        {
            Frame = frame;
        }

        public CefFrame Frame { get; private set; }
    }
}
