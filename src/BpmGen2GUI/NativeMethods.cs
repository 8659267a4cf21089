/*
 * Win32 declarations for installing and removing a CBT hook on the current thread, reading window
 * data and moving a window.
 */
using System;
using System.Runtime.InteropServices;

namespace BpmGen2GUI
{
    internal static class NativeMethods
    {
        public delegate int CenterMessageCallBackDelegate(int message, int wParam, int lParam);

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// WH_CBT is the CBT hook type; HCBT_ACTIVATE is the hook code for a window about to be
        /// activated.
        /// </summary>
        public const int WH_CBT = 5;
        public const int HCBT_ACTIVATE = 5;
        public const int GWL_HINSTANCE = -6;
        public const int HWND_TOP = 0;
        /// <summary>
        /// These flags are combined with OR so that SetWindowPos changes only the position, keeping
        /// size, z-order and activation.
        /// </summary>
        public const int SWP_NOSIZE = 0x0001;
        public const int SWP_NOZORDER = 0x0004;
        public const int SWP_NOACTIVATE = 0x0010;

        /// <summary>
        /// The delegate passed here must stay referenced while the hook is installed, since the
        /// garbage collector doesn't track the native copy.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(int idHook, CenterMessageCallBackDelegate callBack, IntPtr hInstance, int threadId);

        [DllImport("user32.dll")]
        public static extern bool UnhookWindowsHookEx(int hook);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int index);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int flags);

        [DllImport("kernel32.dll")]
        public static extern int GetCurrentThreadId();
    }
}
