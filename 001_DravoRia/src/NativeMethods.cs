/*
 * Wraps the user32 scroll calls as Control extension methods, so callers can nudge a control's
 * vertical scroll from the cursor position or read and set a scroll bar's thumb position by
 * handle.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DravoRia
{
    public static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        internal static extern Int32 GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll", SetLastError = false, CharSet = CharSet.Unicode)]
        internal static extern Int32 SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// Each call sends at most one line step per direction, so callers repeat it (e.g. during a
        /// drag) to keep scrolling; with Height 300, Y 290 gives 310 &gt; 300 and scrolls down.
        /// </summary>
        public static void Scroll(this Control control)
        {
            Point _mousePos = control.PointToClient(Cursor.Position);

            if (_mousePos.Y + 20 > control.Height)
                SendMessage(control.Handle, 0x115, (IntPtr)1, (IntPtr)0);
            // This reduces to Y < 20, so Y 10 scrolls up; a control under 40 px tall can get both
            // messages in one call.
            if (_mousePos.Y + (control.Height - 20) < control.Height)
                SendMessage(control.Handle, 0x115, (IntPtr)0, (IntPtr)0);
        }

        /// <summary>
        /// Values are cast straight to the native bar argument, where 0 selects horizontal and 1
        /// vertical.
        /// </summary>
        public enum ScrollBar
        {
            Horizontal = 0,
            Vertical = 1
        }

        public static Int32 GetScrollPos(this Control control, ScrollBar bar)
        {
            return GetScrollPos(control.Handle, (int)bar);
        }

        public static Int32 SetScrollPos(this Control control, ScrollBar bar, Int32 pos, bool redraw = true)
        {
            return SetScrollPos(control.Handle, (int)bar, pos, redraw);
        }
    }
}
