// A stand-in for Xilium.CefGlue's CefRuntime (the embedded Chromium's runtime). No Chromium is loaded:
// there are no sub-processes, so every process is the browser process, and pages are not rendered
// (CefWebBrowser shows the URL it holds).
using System;
using System.Collections.Generic;

namespace Xilium.CefGlue
{
    public static class CefRuntime
    {
        private static bool loaded;
        private static readonly List<string> crossOriginWhitelist = new List<string>();

        public static void Load()
        {
            loaded = true;
        }

        /// <summary>
        /// Returns -1: this process is the browser process (the stand-in never starts sub-processes).
        /// </summary>
        public static int ExecuteProcess(CefMainArgs args, CefApp application)
        {
            return -1;
        }

        public static void Initialize(CefMainArgs args, CefSettings settings, CefApp application, IntPtr windowsSandboxInfo)
        {
            if (!loaded)
            {
                throw new InvalidOperationException("CefRuntime.Load must be called before Initialize.");
            }
            if (application != null)
            {
                // The browser process's command line goes through the application first (process type "").
                application.BeforeCommandLineProcessing("", new CefCommandLine(args.Args));
            }
        }

        public static bool AddCrossOriginWhitelistEntry(string sourceOrigin, string targetProtocol, string targetDomain, bool allowTargetSubdomains)
        {
            crossOriginWhitelist.Add(sourceOrigin + " " + targetProtocol + "://" + targetDomain + (allowTargetSubdomains ? " (subdomains)" : ""));
            return true;
        }

        /// <summary>
        /// There is no Chromium message loop to pump: pages load at once (CefFrame.LoadUrl).
        /// </summary>
        public static void DoMessageLoopWork()
        {
        }

        public static void Shutdown()
        {
            crossOriginWhitelist.Clear();
        }
    }
}
