/*
 * A combo box that draws its own list items, fixed as a drop-down list, with its own painting,
 * mouse-down and click handling overridden to do nothing, and uxtheme's SetWindowTheme applied
 * when its window is created.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace DravoRia
{
    class MyComboBoxXX : ComboBox
    {
        [DllImport("uxtheme.dll")]
        private static extern int SetWindowTheme(IntPtr hWnd, string appname, string idlist);

        /// <summary>
        /// With OwnerDrawVariable, each item's height comes from OnMeasureItem, and IntegralHeight
        /// off lets the drop-down keep the exact height set there.
        /// </summary>
        public MyComboBoxXX() : base()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;
            MaxDropDownItems = 5;
            IntegralHeight = false;
            DoubleBuffered = true;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            // Every item measures 40 pixels, so the 200-pixel drop-down shows five rows, matching
            // MaxDropDownItems.
            e.ItemHeight = 40;
            DropDownHeight = 200;
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            int index = e.Index;
            if (index < 0 || index >= Items.Count) return;
            using (Brush br = new SolidBrush(e.ForeColor))
            {
                // Centres a band of ItemHeight pixels inside the 40-pixel row: with ItemHeight 16,
                // the top offset is (40 - 16) / 2 = 12.
                Rectangle bounds = new Rectangle(e.Bounds.Left, e.Bounds.Top + (e.Bounds.Height - ItemHeight) / 2, e.Bounds.Width, ItemHeight);
                e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, br, bounds);
            }
            e.DrawFocusRectangle();
        }
        protected override void OnPaint(PaintEventArgs e) { }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Neither mouse override calls base, so the MouseDown and MouseClick events are not raised
        /// to handlers attached to this control.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
        }
        protected override void OnMouseClick(MouseEventArgs e) { }

        protected override void OnHandleCreated(EventArgs e)
        {
            // Runs before base.OnHandleCreated, passing empty application and id-list strings for
            // the new native handle.
            SetWindowTheme(Handle, "", "");
            base.OnHandleCreated(e);
        }
    }
}
