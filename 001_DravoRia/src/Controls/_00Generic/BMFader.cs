/*
 * Vertical fader that keeps an integer Value between Minimum and Maximum and draws it as a
 * horizontal bar, with the area below the bar filled in MinColor. Painting goes through
 * drawElement, which gets the bar's y from Value through Range; dragging maps the mouse y back to
 * a value through Range with the ranges swapped. MouseDown arms dragging only when the press lands
 * near the bar, MouseMove updates Value and raises Scroll while armed, and MouseUp disarms it. The
 * wheel steps Value by the system scroll-line setting, and assigning an in-range Value raises
 * ValueChanged and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DravoRia.Controls._00Generic
{
    public class BMFader : Control
    {
        #region fader properties
        /// <summary>
        /// Color filled below the bar, showing the level.
        /// </summary>
        public Color MinColor { get; set; }
        public Color FaderBackColor { get; set; }
        /// <summary>
        /// Bar thickness in pixels. It also shortens the travel, since the bar's top runs from 0 to
        /// Height - FaderHeight + 1.
        /// </summary>
        public int FaderHeight { get; set; }
        public Color FaderBorderColor { get; set; }
        public int FaderBorderWidth { get; set; }

        /// <summary>
        /// Minimum is not set in the constructor, so it starts at 0.
        /// </summary>
        public int Maximum { get; set; }
        public int Minimum { get; set; }

        /// <summary>
        /// Starts at 10 within the default range of 0 to 100.
        /// </summary>
        private int mValue;

        public BMFader()
        {

            InitializeComponent();
            // The whole control is repainted in OnPaintBackground, so double buffering with all
            // painting in WM_PAINT avoids flicker. ResizeRedraw repaints on each size change so
            // the bar position follows Height.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            MinColor = Color.FromArgb(255, 192, 0);
            FaderBackColor = Color.Gray;
            FaderHeight = 6;
            FaderBorderColor = Color.DarkGreen;
            FaderBorderWidth = 2;
            Maximum = 100;
            mValue = 10;

            this.MouseWheel += BMFader_MouseWheel;

        }

        #region line paint
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (IsDisposed)
                return;

            // Maps Value to the bar's top y, inverted so larger values sit higher. Example:
            // Minimum 0, Maximum 100, Height 106 and FaderHeight 6 give outputs 101 down to 0, and
            // Value 10 maps to 101 - 1.01 * 10 = 90.9, truncated to 90.
            drawElement(e.Graphics, (int)Range(Minimum, Maximum, Height - FaderHeight + 1, 0, mValue));
        }

        /// <summary>
        /// Per-element cache of a GDI+ brush or pen with the color and rectangle it was last built
        /// for. Drawing reuses them until a color, the size or the bar position changes.
        /// </summary>
        struct cachedBrush
        {
            public System.Drawing.Brush brush;
            public System.Drawing.Pen pen;
            public System.Drawing.Color color;
            public System.Drawing.Rectangle rectangle;
            public int height;
        }

        cachedBrush m_backColor, m_minColor, m_FaderBackColor, m_FaderBorderColor;

        /// <summary>
        /// Paints back to front: the whole client in BackColor, the level from height down in
        /// MinColor, then the bar filled with FaderBackColor and outlined in FaderBorderColor.
        /// height is the bar's top y; MouseMove passes the raw mouse y so the bar follows the
        /// pointer directly.
        /// </summary>
        private void drawElement(Graphics graphics, int height)
        {

            if (m_backColor.brush == null || m_backColor.color != BackColor)
            {
                m_backColor.color = BackColor;
                m_backColor.brush = new SolidBrush(m_backColor.color);
            }

            graphics.FillRectangle(m_backColor.brush, this.ClientRectangle);

            if (Value > 0) // A completely empty bar don't need to be painted
            {
                if (m_minColor.brush == null || m_minColor.color != MinColor)
                {
                    m_minColor.color = MinColor;
                    m_minColor.brush = new SolidBrush(m_minColor.color);
                }

                // The level rectangle is Height tall starting at height, so it runs past the
                // bottom and the extra part is clipped.
                if (m_minColor.rectangle.Width != Width ||
                    m_minColor.rectangle.Height != Height ||
                    m_minColor.height != height)
                {
                    m_minColor.rectangle = new Rectangle(0, //X
                        height, //Y
                        Width, //Width
                        Height); //Height

                    m_minColor.height = height;
                }

                graphics.FillRectangle(m_minColor.brush, m_minColor.rectangle);
            }

            if (m_FaderBackColor.brush == null || m_FaderBackColor.color != FaderBackColor)
            {
                m_FaderBackColor.color = FaderBackColor;
                m_FaderBackColor.brush = new SolidBrush(m_FaderBackColor.color);
            }

            // Rebuilt only when the width, bar thickness or position differs from the cached one.
            if (m_FaderBackColor.rectangle.Width != Width ||
                m_FaderBackColor.rectangle.Height != FaderHeight ||
                m_FaderBackColor.height != height)
            {
                m_FaderBackColor.rectangle = new Rectangle(0, //X
                    height, //Y
                    Width, //Width
                    FaderHeight); //Height

                m_FaderBackColor.height = height;
            }

            graphics.FillRectangle(m_FaderBackColor.brush, m_FaderBackColor.rectangle);

            if (m_FaderBorderColor.pen == null || m_FaderBorderColor.color != FaderBorderColor)
            {
                m_FaderBorderColor.color = FaderBorderColor;
                m_FaderBorderColor.pen = new Pen(m_FaderBorderColor.color);
            }

            if (m_FaderBorderColor.rectangle.Width != Width ||
                m_FaderBorderColor.rectangle.Height != FaderHeight ||
                m_FaderBorderColor.height != height)
            {
                m_FaderBorderColor.rectangle = new Rectangle(0, //X
                    height, //Y
                    Width, //Width
                    FaderHeight); //Height

                m_FaderBorderColor.height = height;
            }

            graphics.DrawRectangle(m_FaderBorderColor.pen, m_FaderBorderColor.rectangle);
        }

        /// <summary>
        /// Set by a press near the bar and cleared on release; MouseMove acts only while it is
        /// true.
        /// </summary>
        bool moveSlider;
        private void BMFader_MouseDown(object sender, MouseEventArgs e)
        {
            if (IsDisposed)
                return;

            // Bar position from Height and Maximum alone. Example: Height 100, Maximum 100 and
            // value 10 give p = 90, so a left press with y between 82 and 98 starts dragging.
            double p = Convert.ToDouble(Height) / Maximum * (Maximum - mValue);
            if (e.Button == MouseButtons.Left)
            {
                if (e.Location.Y > p - 8 && e.Location.Y < p + 8)
                {
                    moveSlider = true;
                }
            }
        }
        private void BMFader_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsDisposed)
                return;

            moveSlider = false;
        }

        private void BMFader_MouseWheel(object sender, MouseEventArgs e)
        {
            // Delta is 120 per wheel notch. One notch up with 3 scroll lines gives +3, one down
            // gives -3, and a partial delta of 40 gives 1 through integer division; the sum is
            // then clamped to Minimum and Maximum.
            int newValue = e.Delta * SystemInformation.MouseWheelScrollLines / 120;

            if (Value + newValue < Minimum)
            {
                Value = Minimum;
            }
            else if (Value + newValue > Maximum)
            {
                Value = Maximum;
            }
            else
            {
                Value = Value + newValue;
            }
        }

        private void BMFader_MouseMove(object sender, MouseEventArgs e)
        {
            ScrollEventType scrollEventType = ScrollEventType.ThumbPosition;

            if (moveSlider)
            {
                // Inside the travel, the bar is drawn at the mouse y and the y is mapped back to a
                // value. Example with Height 106 and FaderHeight 6: y 90 maps to (101 - 90) * 100
                // / 101 = 10.9, truncated to 10.
                if (e.Location.Y < Height - FaderHeight + 1 && e.Location.Y > 0)
                {
                    using (Graphics g = this.CreateGraphics()) drawElement(g, e.Location.Y);
                    mValue = (int)Range(Height - FaderHeight + 1, 0, Minimum, Maximum, e.Location.Y);
                    Value = mValue;
                    if (Scroll != null)
                        Scroll(this, new ScrollEventArgs(scrollEventType, mValue));
                }
                else if (e.Location.Y < 0 && moveSlider)
                {
                    // Above the top, the bar is pinned at y 0 and the value at Maximum, reported
                    // as ThumbTrack.
                    using (Graphics g = this.CreateGraphics()) drawElement(g, 0);
                    mValue = Maximum;
                    Value = mValue;
                    if (Scroll != null)
                        Scroll(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, mValue));
                }
                else if (e.Location.Y > Height && moveSlider)
                {
                    // Below the bottom, the value drops to Minimum and the repaint comes from
                    // Value's Invalidate. A y of exactly 0, or between Height - FaderHeight + 1
                    // and Height, matches no branch and changes nothing.
                    mValue = Minimum;
                    Value = mValue;
                    if (Scroll != null)
                        Scroll(this, new ScrollEventArgs(scrollEventType, mValue));
                }

            }
        }

        #region Standard definations
        [Description("Event fires when the Value property changes")]
        [Category("Action")]
        public event EventHandler ValueChanged;

        [Description("Event fires when the Slider position is changed")]
        [Category("Behavior")]
        public event ScrollEventHandler Scroll;

        public bool changeAllowed = true;

        public bool remoteChange = true;

        /// <summary>
        /// In-range assignments store the value, raise ValueChanged and repaint. Out-of-range
        /// assignments are clamped to the nearest bound only when ValueChanged has a subscriber;
        /// otherwise the value stays as it was.
        /// </summary>
        public int Value
        {
            get
            {
                return mValue;
            }

            set
            {
                if ((value >= Minimum) && (value <= Maximum))
                {
                    mValue = value;
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this, new EventArgs());
                    }

                    this.Invalidate();
                }
                else if (value > Maximum)
                {
                    if (ValueChanged != null)
                    {
                        mValue = Maximum;
                        this.ValueChanged(this, new EventArgs());
                        this.Invalidate();
                    }
                }
                else if (value < Minimum)
                {
                    if (ValueChanged != null)
                    {
                        mValue = Minimum;
                        this.ValueChanged(this, new EventArgs());
                        this.Invalidate();
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Value is outside appropriate range (min, max)");
                }
            }
        }

        /// <summary>
        /// Linear map of inputValue from inputMin..inputMax onto outputMin..outputMax, computed as
        /// slope * input + outputMin - slope * inputMin. Either range may run backwards, which is
        /// how the fader inverts y, and input outside the range extrapolates rather than clamping.
        /// </summary>
        private double Range(double inputMin, double inputMax, double outputMin, double outputMax, double inputValue)
        {
            return ((outputMax - outputMin) / (inputMax - inputMin)) * inputValue + outputMin - ((outputMax - outputMin) / (inputMax - inputMin) * inputMin);
        }
        #endregion

        #endregion

        #endregion

        #region Code generated by designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BMFader_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BMFader_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BMFader_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
