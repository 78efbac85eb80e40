using Xilium.CefGlue;


namespace Xilium.CefGlue.WindowsForms
{
    /// <summary>
    /// The render-process handler CefWebApp hands to CEF. The online-bill page needs nothing from the
    /// render process, so CEF's own handling is kept.
    /// </summary>
    public class CefWebRenderProcessHandler : CefRenderProcessHandler
    {
    }
}
