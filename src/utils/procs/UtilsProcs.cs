using System;
using System.Diagnostics;

namespace draterex.utils.procs
{
    public static class UtilsProcs
    {
        /// <summary>
        /// Opens a file or URL with the desktop's opener. Off Windows that is xdg-open: Mono's shell
        /// execute does not reach it.
        /// </summary>
        public static void StartShellExecute(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
            else
                Process.Start(new ProcessStartInfo("xdg-open", $"\"{target}\"") { UseShellExecute = false });
        }
    }
}
