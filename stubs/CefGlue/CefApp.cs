// A stand-in for Xilium.CefGlue's CefApp and CefRenderProcessHandler: the application hooks the program
// overrides (CefWebApp).
namespace Xilium.CefGlue
{
    public abstract class CefApp
    {
        internal void BeforeCommandLineProcessing(string processType, CefCommandLine commandLine)
        {
            OnBeforeCommandLineProcessing(processType, commandLine);
        }

        protected virtual void OnBeforeCommandLineProcessing(string processType, CefCommandLine commandLine)
        {
        }

        /// <summary>
        /// Asked for in render processes only; the stand-in starts none.
        /// </summary>
        protected virtual CefRenderProcessHandler GetRenderProcessHandler()
        {
            return null;
        }
    }

    public abstract class CefRenderProcessHandler
    {
    }
}
