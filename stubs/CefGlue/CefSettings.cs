// A stand-in for Xilium.CefGlue's CefSettings and CefLogSeverity: the settings the program passes to
// CefRuntime.Initialize.
namespace Xilium.CefGlue
{
    public sealed class CefSettings
    {
        public bool SingleProcess { get; set; }
        public bool MultiThreadedMessageLoop { get; set; }
        public CefLogSeverity LogSeverity { get; set; }
        public string Locale { get; set; }
        public bool CommandLineArgsDisabled { get; set; }
        public int ContextSafetyImplementation { get; set; }
        public bool IgnoreCertificateErrors { get; set; }
        public bool PackLoadingDisabled { get; set; }
        public int RemoteDebuggingPort { get; set; }
    }

    public enum CefLogSeverity
    {
        Disable,
    }
}
