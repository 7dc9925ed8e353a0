/*
 * Owner-drawn combo box that paints its own closed face and its list items with cached solid
 * brushes. The constructor turns on user painting, and InitializeComponent switches to
 * fixed-height owner drawing and wires DrawItem and SizeChanged. SizeChanged computes the
 * rectangles that OnPaintBackground later uses for the face and the themed drop-down button, so
 * they follow the control's size. List items show selection only through text color: the
 * background is always BackColor, and the selected item's text uses HighlightTextColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DravoRia.Controls._00Generic
{
    public class BMComboBox : System.Windows.Forms.ComboBox
    {


        /// <summary>
        /// Pairs a brush with the color it was built from, so a brush is recreated only when that
        /// color changes.
        /// </summary>
        struct cachedBrush
        {
            public System.Drawing.Brush brush;
            public System.Drawing.Color backColor;
        }

        /// <summary>
        /// State passed to the drop-down button renderer; nothing shown moves it off Normal.
        /// </summary>
        System.Windows.Forms.VisualStyles.ComboBoxState arrowState = System.Windows.Forms.VisualStyles.ComboBoxState.Normal;
        Color mHighlightTextColor = Color.White;


        /// <summary>
        ///  The size of the ComboBox button
        /// </summary>
        private Size arrowSize;

        /// <summary>
        ///  Positon and size of the ComboBox during draw
        /// </summary>
        private Rectangle arrowRectangle, topTextBoxRectangle;
        /// <summary>
        /// Caches for the background, normal text and selected text brushes; the two text caches
        /// keep their text color in the backColor field.
        /// </summary>
        cachedBrush m_cachedBrush, m_cachedTextBrush, m_cachedTextHighlightBrush;



        [Description("Color of the text when the item is on Select state")]
        [Category("Appearance")]
        public Color HighlightTextColor
        {
            get
            {
                return mHighlightTextColor;
            }
            set
            {
                mHighlightTextColor = value;
            }
        }

        public BMComboBox()
        {
            InitializeComponent();
            // With UserPaint and AllPaintingInWmPaint set, the closed face is drawn by this
            // class's painting override rather than by the native control.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            Font = SystemFonts.IconTitleFont;
        }
        /// <summary>
        /// Rebuilds the background brush on first use, or when BackColor has changed since the last
        /// build.
        /// </summary>
        private void checkCachedBrush()
        {
            if (m_cachedBrush.brush == null || m_cachedBrush.backColor != BackColor)
            {
                m_cachedBrush.brush = new SolidBrush(this.BackColor);
                m_cachedBrush.backColor = BackColor;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The face is drawn only when the visual-style combo box renderer is available. The
            // steps run in order: fill the background, draw Text at the top-left corner in
            // ForeColor, then draw the drop-down button over the right edge.
            if (ComboBoxRenderer.IsSupported)
            {
                checkCachedBrush();
                e.Graphics.FillRectangle(m_cachedBrush.brush, topTextBoxRectangle);
                e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), 0, 0);
                ComboBoxRenderer.DrawDropDownButton(e.Graphics, arrowRectangle, arrowState);
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        // Summary:
        //     Handle the change in size of the ComboBox
        private void BMComboBox_SizeChanged(object sender, EventArgs e)
        {
            // Example: a 120x24 box gives an 18x22 arrow at x 101, y 1, leaving a one-pixel margin
            // on the right, top and bottom; the face rectangle covers the whole control.
            arrowSize = new Size(18, this.Height - 2);
            arrowRectangle = new Rectangle(this.ClientRectangle.X + this.Width - arrowSize.Width - 1, this.ClientRectangle.Y + 1, arrowSize.Width, arrowSize.Height);
            topTextBoxRectangle = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.Width, this.Height);
        }

        // Summary:
        //     Draw an item of the ComboBox
        private void comboBox1_DrawItem(Object sender, DrawItemEventArgs e)
        {
            checkCachedBrush();
            Font myFont = (sender as ComboBox).Font;
            Brush myBrush;

            // Selected items use a brush in HighlightTextColor and others one in ForeColor; each
            // brush is rebuilt only when its color changes.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                if (m_cachedTextHighlightBrush.brush == null || m_cachedTextHighlightBrush.backColor != mHighlightTextColor)
                {
                    m_cachedTextHighlightBrush.brush = new SolidBrush(mHighlightTextColor);
                    m_cachedTextHighlightBrush.backColor = mHighlightTextColor;
                }
                myBrush = m_cachedTextHighlightBrush.brush;

            }
            else
            {
                if (m_cachedTextBrush.brush == null || m_cachedTextBrush.backColor != ForeColor)
                {
                    m_cachedTextBrush.brush = new SolidBrush(ForeColor);
                    m_cachedTextBrush.backColor = ForeColor;
                }
                myBrush = m_cachedTextBrush.brush;
            }

            // The background is filled with BackColor whether or not the item is selected.
            e.Graphics.FillRectangle(m_cachedBrush.brush, e.Bounds);

            // Index is -1 when there is no item to draw, so then only the background is painted.
            if (e.Index >= 0)
            {
                e.Graphics.DrawString((sender as ComboBox).Items[e.Index].ToString(), myFont, myBrush, e.Bounds);
            }
        }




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
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox1_DrawItem);
            this.SizeChanged += new System.EventHandler(this.BMComboBox_SizeChanged);
            this.ResumeLayout(false);
        }



        #endregion Code generated by designer

    }
}
