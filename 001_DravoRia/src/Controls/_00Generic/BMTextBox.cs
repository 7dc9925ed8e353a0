/*
 * Text box that strokes a BorderWidth, BorderColor border onto its parent's surface, outside its
 * own bounds. It follows parent changes by moving its Paint subscription. After each move or
 * resize it asks the parent to repaint, so the border is redrawn at the new place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DravoRia.Controls._00Generic
{
    public class BMTextBox : TextBox
    {
        private Control previousParent;

        private System.ComponentModel.IContainer components;

        public BMTextBox()
        {
            InitializeComponent();
        }

        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The subscription moves only when the parent really changes, so the handler stays
            // attached to the current parent alone.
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
        /// Creates and disposes a pen and path on each paint. Half the border width is added on
        /// every side, so a pen centred on the path ends at the box's edge.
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
