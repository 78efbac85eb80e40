// A stand-in for Xilium.CefGlue's CefBrowser and CefFrame: a browser with one frame that keeps the URL
// it was told to load and tells its CefWebBrowser control (which shows the URL) when the load ends.
using System;

namespace Xilium.CefGlue
{
    public sealed class CefBrowser
    {
        private readonly CefFrame mainFrame;

        internal CefBrowser(Action<CefFrame> loadEnd)
        {
            mainFrame = new CefFrame(loadEnd);
        }

        public CefFrame GetMainFrame()
        {
            return mainFrame;
        }
    }

    public sealed class CefFrame
    {
        private readonly Action<CefFrame> loadEnd;

        internal CefFrame(Action<CefFrame> loadEnd)
        {
            this.loadEnd = loadEnd;
        }

        public string Url { get; private set; }

        public void LoadUrl(string url)
        {
            Url = url;
            loadEnd(this);
        }
    }
}
