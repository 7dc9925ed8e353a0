/*
 * Panel that strokes a border onto its parent's surface and can be widened by dragging. A mouse
 * press records the cursor position and installs a GlobalMouseMove message filter for the whole
 * application. The handler on that filter's TheMouseMoved event changes Width while m_resize is
 * set, and releasing the button removes the filter again. The edge flags that gate resizing and
 * choose the cursor are static, so all instances share them.
 */
using DravoRia.Components;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DravoRia.Controls._00Generic
{
    public class BMPanel : Panel
    {
        private bool m_resize;
        private System.Drawing.Size m_currentSize;
        private Point m_currentPosition;
        /// <summary>
        /// Installed as an application message filter only between mouse press and release.
        /// </summary>
        private GlobalMouseMove m_mouseMove;
        private Control previousParent;

        private System.ComponentModel.IContainer components;

        public BMPanel()
        {
            InitializeComponent();

            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BMPanel_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BMPanel_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BMPanel_MouseDown);
            m_resize = false;
            m_mouseMove = new GlobalMouseMove();
            m_mouseMove.TheMouseMoved += MouseMove_TheMouseMoved;
        }

        private void BMPanel_MouseDown(object sender, MouseEventArgs e)
        {
            m_currentPosition = Control.MousePosition;
            m_currentSize = this.Size;
            m_resize = true;
            Application.AddMessageFilter(m_mouseMove);
        }

        /// <summary>
        /// Widens the panel by the horizontal distance since the last applied step, then moves the
        /// anchor forward, so each event adds only the new movement. An anchor X of 500 and an
        /// event X of 520 add 20 pixels, and the next event is measured from 520.
        /// </summary>
        private void MouseMove_TheMouseMoved(MouseEventArgs e)
        {
            if (m_resize)
            {
                int xDif = e.Location.X - m_currentPosition.X;

                // Resizing happens only at the right edge, and only when both the right-edge flag
                // and enableResizeRight are true.
                if (MouseIsInRightEdge && enableResizeRight)
                {
                    Width = (Width) + (xDif);
                    m_currentPosition = e.Location;
                }
            }
        }

        private void BMPanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Removing the filter on release keeps global mouse events away from this panel
            // between drags.
            Application.RemoveMessageFilter(m_mouseMove);
            m_resize = false;
        }

        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }

        public bool enableResizeLeft { get; set; }

        public bool enableResizeRight { get; set; }

        public bool enableResizeTop { get; set; }

        public bool enableResizeBottom { get; set; }

        /// <summary>
        /// Static, so every BMPanel shares one value instead of holding its own.
        /// </summary>
        private static bool MouseIsInLeftEdge { get; set; }
        private static bool MouseIsInRightEdge { get; set; }
        private static bool MouseIsInTopEdge { get; set; }
        private static bool MouseIsInBottomEdge { get; set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != previousParent)
            {
                if (Parent != null)
                    Parent.Paint += ParentPaint;
                if (previousParent != null)
                    previousParent.Paint -= ParentPaint;
                previousParent = Parent;
            }
        }

        /// <summary>
        /// Builds a new pen and path for each paint and disposes them afterwards. The rectangle is
        /// widened by half the border width on every side, so the centred stroke sits just outside
        /// the panel.
        /// </summary>
        private void ParentPaint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(BorderColor, BorderWidth))
            {
                using (var path = new GraphicsPath())
                {
                    var x = BorderWidth / 2;
                    var rect = new RectangleF(Left - x, Top - x, Width + BorderWidth, Height + BorderWidth);
                    path.AddRectangle(rect);
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Redraw parent to get rid of border turds.
            if (Parent != null)
                Parent.Invalidate();
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Redraw parent to get rid of border turds.
            if (Parent != null)
                Parent.Invalidate();
        }

        private void BMPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Returns at once when no edge is enabled for resizing.
            if(!enableResizeLeft && !enableResizeRight && !enableResizeTop && !enableResizeBottom)
            {
                return;
            }
        }

        private void Update_Edge_Properties(Point mouseLocationInControl)
        {
        }

        /// <summary>
        /// Chooses a resize cursor from the edge flags. A left edge gives a diagonal cursor when
        /// the mouse is also in the top or bottom edge. A right edge gives a diagonal only when the
        /// matching top or bottom flag is enabled. An enabled top or bottom edge alone gives the
        /// vertical cursor, and anything else gives the default.
        /// </summary>
        private void UpdateCursor()
        {
            if (MouseIsInLeftEdge && enableResizeLeft)
            {
                if (MouseIsInTopEdge)
                    Cursor = Cursors.SizeNWSE;
                else if (MouseIsInBottomEdge)
                    Cursor = Cursors.SizeNESW;
                else
                    Cursor = Cursors.SizeWE;
            }
            else if (MouseIsInRightEdge && enableResizeRight)
            {
                if (MouseIsInTopEdge && enableResizeTop)
                    Cursor = Cursors.SizeNESW;
                else if (MouseIsInBottomEdge && enableResizeBottom)
                    Cursor = Cursors.SizeNWSE;
                else
                    Cursor = Cursors.SizeWE;
            }
            else if ((MouseIsInTopEdge && enableResizeTop) || (MouseIsInBottomEdge && enableResizeBottom))
                Cursor = Cursors.SizeNS;
            else
                Cursor = Cursors.Default;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
