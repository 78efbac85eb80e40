/*
 * Gives CEF an application object that returns one shared render-process handler on every request
 * and leaves the command line unchanged.
 */
using Xilium.CefGlue;
using PelroRen;


namespace Xilium.CefGlue.WindowsForms
{
    public class CefWebApp : CefApp
    {
        private CefWebRenderProcessHandler _renderProcessHandler = new CefWebRenderProcessHandler();
        protected override void OnBeforeCommandLineProcessing(string processType, CefCommandLine commandLine)
        {
        }

        protected override CefRenderProcessHandler GetRenderProcessHandler()
        {
            return _renderProcessHandler;
        }


    }
}
