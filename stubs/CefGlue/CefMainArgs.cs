// A stand-in for Xilium.CefGlue's CefMainArgs: the process's command-line arguments handed to CefRuntime.
namespace Xilium.CefGlue
{
    public sealed class CefMainArgs
    {
        public CefMainArgs(string[] args)
        {
            Args = args ?? new string[0];
        }

        public string[] Args { get; private set; }
    }
}
