// A stand-in for Xilium.CefGlue's CefCommandLine: the command line passed to CefApp.OnBeforeCommandLineProcessing.
namespace Xilium.CefGlue
{
    public sealed class CefCommandLine
    {
        private readonly string[] argv;

        internal CefCommandLine(string[] argv)
        {
            this.argv = argv;
        }
    }
}
