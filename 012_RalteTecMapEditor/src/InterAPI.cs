/*
 * Window helpers: mouse capture is done through Windows Forms controls rather than native calls,
 * and the class also declares a RECT-shaped class plus P/Invoke entry points for re-parenting
 * windows, drawing text and handling GDI objects.
 */
using System;
using System.Runtime.InteropServices;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// InterAPI 的摘要说明。
    /// </summary>
    internal class InterAPI
    {
        /// <summary>
        /// SetCapture and ReleaseCapture must be called in pairs, or the window keeps receiving all
        /// mouse input.
        /// </summary>
        // Mouse capture through the window's control (user32 is not there under Mono).
        public static IntPtr SetCapture(HandleRef hwnd)
        {
            // Control.FromHandle gives null for a handle that no Windows Forms control owns, and
            // then nothing is captured; the return value is always IntPtr.Zero.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hwnd.Handle);
            if (control != null)
                control.Capture = true;
            return IntPtr.Zero;
        }

        public static bool ReleaseCapture()
        {
            // Clears capture by walking every open form and, recursively, every child control,
            // unsetting Capture wherever it is set; the method always returns true.
            foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                ReleaseIn(form);
            return true;
        }

        private static void ReleaseIn(System.Windows.Forms.Control control)
        {
            if (control.Capture)
                control.Capture = false;
            foreach (System.Windows.Forms.Control child in control.Controls)
                ReleaseIn(child);
        }

        /// <summary>
        /// Sequential layout keeps the fields in the order left, top, right, bottom, the rectangle
        /// order DrawTextW reads. Because TagRect is a class, it is passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal class TagRect
        {
            public TagRect(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("User32.dll")]
        public static extern IntPtr SetParent(IntPtr hWnd, IntPtr hPtWnd);

        [DllImport("User32.dll", CharSet = CharSet.Unicode)]
        internal static extern int DrawTextW(IntPtr hdc, string lpstr, int count, TagRect rect, uint uformat);

        [DllImport("Gdi32.dll")]
        internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("Gdi32.dll")]
        internal static extern int DeleteObject(IntPtr objHandle);

        [DllImport("Gdi32.dll")]
        internal static extern int SetBkMode(IntPtr hdc, int iBkMode);
    }
}
