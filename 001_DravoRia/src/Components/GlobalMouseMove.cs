/*
 * Observes the application's message loop once added as a message filter. It raises events for
 * mouse-move, left-button-down and left-button-up messages, with the cursor position read from
 * Control.MousePosition rather than from the message. It never swallows a message.
 */
using System.Windows.Forms;

namespace DravoRia.Components
{
    public delegate void MouseMovedEvent(MouseEventArgs e);
    public delegate void MouseLClickEvent(MouseEventArgs e);

    internal class GlobalMouseMove : IMessageFilter
    {
        #region Public Events

        public event MouseMovedEvent TheMouseMoved;

        public event MouseLClickEvent LeftClick;

        public event MouseLClickEvent LeftUpClick;
        #endregion
        #region Public Methods
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_MOUSEMOVE)
            {
                if (TheMouseMoved != null)
                {
                    // Control.MousePosition gives screen coordinates, not coordinates relative to
                    // the window that received the message.
                    var pos = Control.MousePosition;
                    TheMouseMoved(new MouseEventArgs(MouseButtons.None, 0, pos.X, pos.Y, 0));
                }
            }
            else if (m.Msg == WM_LBUTTONDOWN)
            {
                if (LeftClick != null)
                {
                    var pos = Control.MousePosition;
                    LeftClick(new MouseEventArgs(MouseButtons.Left, 0, pos.X, pos.Y, 0));
                }
            }
            else if (m.Msg == WM_LBUTTONUP)
            {
                if (LeftUpClick != null)
                {
                    var pos = Control.MousePosition;
                    LeftUpClick(new MouseEventArgs(MouseButtons.Left, 0, pos.X, pos.Y, 0));
                }
            }

            // Returning false lets every message go on to its target control; the filter only
            // watches.
            return false;
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Win32 message ids for mouse move, left button down and left button up.
        /// </summary>
        private const int WM_MOUSEMOVE = 0x200;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        #endregion
    }
}
