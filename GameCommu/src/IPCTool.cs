/*
 * Declares user32 functions for finding windows, sending them messages, and reparenting,
 * restyling, resizing and showing them, plus the structure used to pass data with WM_COPYDATA.
 * IsWindow is the only wrapped function, and it checks the platform before calling into user32.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GameCommu
{
    /// <summary>
    /// The user32 calls through which GameCommu drives the emulator windows.
    /// </summary>
    public static class IPCTool
    {
        /// <summary>
        /// The layout matches the Win32 COPYDATASTRUCT: a caller-defined value, a byte count and a
        /// pointer to the data. The field order must stay as it is for marshalling.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            /// <summary>
            /// The data is marshalled as a null-terminated ANSI string, and cbData is not filled in
            /// by the marshaller; the receiver reads the byte count the caller sets.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// SendMessage waits until the target window has handled the message. This overload takes
        /// the handle as an int, the type FindWindow returns.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, int msg, int wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, string lParam);

        /// <summary>
        /// Unlike SendMessage, this queues the message and returns at once, so true means only that
        /// the message was queued.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// Returns 0 when no top-level window matches; a null argument matches any class or title.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Returns the previous parent, or IntPtr.Zero on failure.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// Returns the previous value of the slot, so 0 can mean either failure or a previous value
        /// of 0.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// Returns the number of characters copied, or 0 on failure; nMaxCount should not exceed
        /// the builder's capacity.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll", EntryPoint = "IsWindow")]
        private static extern bool IsWindowWin32(IntPtr hWnd);

        /// <summary>
        /// False where the platform is not Windows NT, which has no user32 and so no emulator window.
        /// </summary>
        public static bool IsWindow(IntPtr hWnd)
        {
            // The && stops before the native call when the platform is not Windows NT, so such a
            // platform gets false instead of a DllNotFoundException.
            return Environment.OSVersion.Platform == PlatformID.Win32NT && IsWindowWin32(hWnd);
        }
    }
}
