/*
 * Gives the numeric up-down a flat look: it fills its own background, strokes a border onto the
 * parent's surface and hides the spin buttons. Pressing the mouse starts a polling loop on a
 * separate task, and that loop turns vertical cursor movement into value changes until the button
 * is released. Double-clicking places an editable text box over the control, which on Enter
 * accepts a number or a short arithmetic expression. These handlers share the parent's Paint
 * subscription, the drag flags and the overlay box.
 */
using DravoRia.Components;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DravoRia.Controls._00Generic
{
    public class BMNumericUpDown : NumericUpDown
    {
        /// <summary>
        /// Pairs a brush with the color it was made from, so OnPaint can tell when BackColor has
        /// changed and a new brush is needed.
        /// </summary>
        private struct cachedBrush
        {
            public SolidBrush brush;
            public Color color;
        }

        /// <summary>
        /// Holds the border pen and rectangle path together with the width, color and bounds they
        /// were built for. ParentPaint compares these to the current values and rebuilds only what
        /// no longer matches.
        /// </summary>
        private struct cachedParentBrush
        {
            public Pen pen;
            public GraphicsPath path;
            public float borderWidth;
            public float left;
            public float top;
            public float width;
            public float height;
            public Color borderColor;
        }

        private cachedBrush m_backGround;
        private cachedParentBrush m_cachedParentBrush;
        private Control previousParent;
        public bool changeAllowed = true;
        public bool remoteChange = true;

        /// <summary>
        /// Stays true until the cursor first leaves the 15-pixel dead zone above and below the
        /// press point. After that, every poll applies the drag offset.
        /// </summary>
        private bool firstChange = true;
        /// <summary>
        /// Keeps the drag loop running; MouseDown sets it and MouseUp clears it.
        /// </summary>
        private bool changeValue;
        private Task valueMouseChange;
        /// <summary>
        /// Anchor in screen coordinates that the vertical drag offset is measured from. It is reset
        /// to the current cursor position after each applied step.
        /// </summary>
        private Point mousePosition;
        /// <summary>
        /// Screen position of the control's top-left corner, captured when the mouse is pressed.
        /// </summary>
        private Point location;
        /// <summary>
        /// While true, the drag loop keeps polling but changes nothing.
        /// </summary>
        private bool mMoveLock;
        private decimal defaultValue;

        private BMTextBox box;

        private System.ComponentModel.IContainer components;

        public BMNumericUpDown()
        {
            InitializeComponent();
            Controls[0].Visible = false; // Buttons for UpDown
            // UserPaint makes the OnPaint override responsible for drawing the control's own
            // surface. Double buffering avoids flicker on repaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Records the value present right after construction.
            defaultValue = Value;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A new brush is created only on the first paint or when BackColor differs from the
            // cached color.
            if ((m_backGround.brush == null) || (m_backGround.color != BackColor))
            {
                m_backGround.brush = new SolidBrush(BackColor);
                m_backGround.color = BackColor;
            }

            e.Graphics.FillRectangle(m_backGround.brush, ClientRectangle);
        }

        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel input changes the value only while this control has focus. Scrolling over it
            // while another control is active leaves the value alone.
            if (Focused)
            {
                base.OnMouseWheel(e);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Moves the Paint subscription from the old parent to the new one. The border is then
            // drawn only on the current parent, and the old parent stops calling back.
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
        /// Strokes the border on the parent's surface, because it lies outside this control's
        /// bounds. The rectangle is grown by half the pen width on each side. With BorderWidth 2,
        /// Left 10, Top 20, Width 100 and Height 30, the path is (9, 19, 102, 32), and a 2-pixel
        /// pen centred on it covers 8 to 10, ending at the control's edge.
        /// </summary>
        private void ParentPaint(object sender, PaintEventArgs e)
        {
            // A hidden control draws no border.
            if (!Visible)
            {
                return;
            }

            if ((m_cachedParentBrush.pen == null) || (m_cachedParentBrush.borderWidth != BorderWidth) || (m_cachedParentBrush.borderColor != BorderColor))
            {
                m_cachedParentBrush.pen = new Pen(BorderColor, BorderWidth);
                m_cachedParentBrush.borderColor = BorderColor;
                m_cachedParentBrush.borderWidth = BorderWidth;
            }

            float x = BorderWidth / 2f;

            if ((m_cachedParentBrush.path == null) || (m_cachedParentBrush.left != Left - x) || 
                (m_cachedParentBrush.top != Top - x) || (m_cachedParentBrush.width != Width + BorderWidth) ||
                (m_cachedParentBrush.height != Height + BorderWidth))
            {
                m_cachedParentBrush.path = new GraphicsPath();
                RectangleF rect = new RectangleF(Left - x, Top - x, Width + BorderWidth, Height + BorderWidth);
                m_cachedParentBrush.left = Left - x;
                m_cachedParentBrush.top = Top - x;
                m_cachedParentBrush.width = Width + BorderWidth;
                m_cachedParentBrush.height = Height + BorderWidth;
                m_cachedParentBrush.path.AddRectangle(rect);
            }

            e.Graphics.DrawPath(m_cachedParentBrush.pen, m_cachedParentBrush.path);
        }

        public void redraw()
        {
            // Has the base class validate and redisplay the current edit text.
            ValidateEditText();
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

        private void BMNumericUpDown_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a drag by recording the cursor and the control position in screen
            // coordinates, then starting the polling loop on a task. The flag is set before the
            // task starts, so the loop's first check already sees it.
            changeValue = true;

            mousePosition = Control.MousePosition;
            location = PointToScreen(Point.Empty);

            valueMouseChange = new Task(valueMouseChangeTask);
            valueMouseChange.Start();


            firstChange = true;
        }

        private void BMNumericUpDown_MouseUp(object sender, MouseEventArgs e)
        {
            // Stops the polling loop at its next check and restores the dead zone for the next
            // press.
            changeValue = false;
            valueMouseChange = null;
            firstChange = true;
        }

        private void BMNumericUpDown_OnMouseMove(MouseEventArgs e)
        {
            if (changeValue)
            {
                if ((Cursor.Position.Y > mousePosition.Y + 15) ||
                    (Cursor.Position.Y < mousePosition.Y - 15) || !firstChange)
                {
                    firstChange = false;
                    decimal newValue = 0;
                    if (DecimalPlaces > 0)
                    {
                        newValue = (newValue * 100 + (mousePosition.Y - Control.MousePosition.Y)) / 100;
                    }
                    else
                    {
                        newValue = newValue + (mousePosition.Y - Control.MousePosition.Y);
                    }
                    if (Cursor.Position.Y < location.Y)
                    {
                        newValue = Value;
                        mousePosition = Control.MousePosition;
                    }
                    if (Cursor.Position.Y > location.Y)
                    {
                        newValue = Value;
                        mousePosition = Control.MousePosition;
                    }
                }
            }
            base.OnMouseMove(e);
        }

        public void moveLock(bool state)
        {
            mMoveLock = state;
        }

        /// <summary>
        /// Polls the cursor every millisecond while the button is held, and moving the cursor
        /// upward raises the value. Example: oldValue is 5 and the cursor is 30 pixels above the
        /// anchor. With decimal places the result is (500 + 30) / 100 = 5.30; without them it is
        /// 35. Value is written through Invoke because the loop runs off the UI thread.
        /// </summary>
        private async void valueMouseChangeTask()
        {
            decimal oldValue = 0;
            // Reads the starting value on the UI thread when this runs on another thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => { oldValue = Value; }));
            }
            else
            {
                oldValue = Value;
            }

            while (changeValue)
            {
                if (!mMoveLock && changeValue)
                {
                    if ((Cursor.Position.Y > mousePosition.Y + 15) ||
                        (Cursor.Position.Y < mousePosition.Y - 15) || !firstChange)
                    {
                        firstChange = false;
                        decimal newValue = 0;
                        if (DecimalPlaces > 0)
                        {
                            newValue = (oldValue * 100 + (mousePosition.Y - Control.MousePosition.Y))/100;

                        }
                        else
                        {
                            newValue = oldValue + (mousePosition.Y - Control.MousePosition.Y);
                        }

                        // Results outside Minimum to Maximum are clamped to the nearest bound, so
                        // the Value setter only receives numbers within range.
                        if (newValue >= Minimum && newValue <= Maximum)
                        {
                            Invoke(new Action(() => { Value = newValue; }));
                        }
                        else if(newValue < Minimum)
                        {
                            Invoke(new Action(() => { Value = Minimum; }));
                        }
                        else if(newValue > Maximum)
                        {
                            Invoke(new Action(() => { Value = Maximum; }));
                        }

                        // Together these two checks reset the anchor whenever the cursor's screen
                        // Y differs from the control's top edge. Each following step is then
                        // measured from the latest cursor position and added to the value just
                        // set.
                        if (Cursor.Position.Y < location.Y)
                        {
                            oldValue = Value;
                            mousePosition = Control.MousePosition;
                        }
                        if (Cursor.Position.Y > location.Y)
                        {
                            oldValue = Value;
                            mousePosition = Control.MousePosition;
                        }
                    }
                }
                // Waits between polls without blocking. The loop ends once changeValue is false.
                await Task.Delay(1);
            }
        }

        /// <summary>
        /// Replaces any earlier overlay with a new BMTextBox placed over this control in the
        /// parent, filled with the current text and focused. Leaving the box or losing focus
        /// disposes it and repaints the parent to clear its border.
        /// </summary>
        private void BMNumericUpDown_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (box != null)
            {
                if (!box.IsDisposed)
                {
                    box.Dispose();
                }
                box = null;
            }

            box = new BMTextBox();
            box.BackColor = Color.FromArgb(54, 64, 64);
            box.ForeColor = Color.FromArgb(43, 182, 115);
            box.BorderStyle = BorderStyle.None;
            box.BorderWidth = 2;
            box.BorderColor = Color.FromArgb(255, 0, 0);
            box.Font = Font;
            box.Multiline = true;

            box.KeyDown += Box_KeyDown;
            box.Leave += (object b, EventArgs c) =>
            {
                box.Dispose();
                Parent.Refresh();
            };
            box.LostFocus += (object b, EventArgs c) =>
            {
                box.Dispose();
                Parent.Refresh();
            };

            // The bounds are in parent coordinates, the same space as Left and Top, because the
            // box is added to the parent rather than to this control.
            box.SetBounds(Left, Top, Width, Height);
            Parent.Controls.Add(box);

            box.Text = Text;
            box.BringToFront();

            box.Focus();

            Parent.Refresh();
        }

        /// <summary>
        /// On Enter, a plain number is used as it is. Otherwise a doubled operator applies to the
        /// current value: with Value 10, the text "++5" becomes "10+5" and DataTable.Compute yields
        /// 15. Any parse, evaluation or range failure is swallowed and Value stays unchanged; the
        /// box is disposed either way.
        /// </summary>
        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    double value = 0.0;
                    if (double.TryParse(txtBox.Text, out value) == false)
                    {
                        string expression = txtBox.Text;
                        if (expression.Contains("++"))
                        {
                            expression = Convert.ToDouble(Value).ToString() + "+" + expression.Replace("++", "");
                        }
                        else if (expression.Contains("--"))
                        {
                            expression = Convert.ToDouble(Value).ToString() + "-" + expression.Replace("--", "");
                        }
                        else if (expression.Contains("**"))
                        {
                            expression = Convert.ToDouble(Value).ToString() + "*" + expression.Replace("**", "");
                        }
                        else if (expression.Contains("//"))
                        {
                            expression = Convert.ToDouble(Value).ToString() + "/" + expression.Replace("//", "");
                        }
                        // Commas become dots because the expression evaluator reads dot decimals,
                        // and under some cultures the current value's text carries a comma.
                        expression = expression.Replace(",", ".");
                        value = Convert.ToDouble(new System.Data.DataTable().Compute(expression, null));
                    }

                    Value = Convert.ToDecimal(value);
                }
                catch { }
                finally
                {
                    if (!txtBox.IsDisposed)
                    {
                        txtBox.Dispose();
                    }
                    box = null;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape discards the typed text and repaints the parent to remove the box's
                // border.
                if (!txtBox.IsDisposed)
                {
                    txtBox.Dispose();
                }
                Parent.Refresh();
                box = null;
            }
        }

        private void BMNumericUpDown_Leave(object sender, EventArgs e)
        {
            // An emptied edit field is refilled with the current value when focus leaves.
            if(Text == "")
            {
                Text = Value.ToString();
            }
        }

        private void BMNumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            // Take parents focus on ENTER
            if (e.KeyCode == Keys.Return && ParentForm != null)
            {
                ParentForm.ActiveControl = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the key, leave, double-click and mouse press and release handlers inside a
        /// BeginInit and EndInit pair.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BMNumericUpDown_KeyDown);
            this.Leave += new System.EventHandler(this.BMNumericUpDown_Leave);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.BMNumericUpDown_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BMNumericUpDown_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BMNumericUpDown_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
