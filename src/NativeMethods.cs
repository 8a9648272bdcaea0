/*
 * Declares User32 calls for posting window messages, and a message id registered system-wide under
 * the name WM_SHOWME.
 */
using System;
using System.Runtime.InteropServices;

namespace ViewResult
{
    class NativeMethods
    {
        public const int HWND_BROADCAST = 65535;

        [DllImport("User32")]
        public static extern bool PostMessage(System.IntPtr hwnd,
           int msg, System.IntPtr wparam, System.IntPtr lparam);

        [DllImport("User32")]
        public static extern int RegisterWindowMessage(string message);

        /// <summary>
        /// Registered once, when the class is first used.
        /// </summary>
        public static readonly int WM_SHOWME = RegisterWindowMessage("WM_SHOWME");

    }
}
