/*
 * Declares three user32 imports: one finds a top-level window by class name or title, one changes
 * its show state, and one brings it to the foreground.
 */
using System;
using System.Runtime.InteropServices;

namespace XPing
{
    /// <summary>
    /// user32 调用，用于激活已运行的窗口
    /// </summary>
    static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
