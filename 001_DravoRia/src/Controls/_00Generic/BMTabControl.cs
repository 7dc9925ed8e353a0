/*
 * Owner-drawn tab control that paints its whole tab strip in OnPaintBackground. It clears to
 * BackgroundColor, fills a cached triangle shape, draws each unselected tab with a coloured bar
 * under it, and draws the selected tab last so its bar and highlight lie on top. Tab backgrounds
 * follow a priority: PlayedIndex first, then the selected tab, then the plain colour. The colour,
 * alignment and header properties only store values, so a change appears at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DravoRia.Controls._00Generic
{
    public class BMTabControl : TabControl
    {
        /// <summary>
        /// Height in pixels of the coloured bar drawn under the tabs.
        /// </summary>
        private const int TAB_BOTTOM_BORDER_HEIGHT = 3;

        [StructLayout(LayoutKind.Sequential)]
        private struct TCHITTESTINFO
        {
            public Point pt;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wParam, ref TCHITTESTINFO lParam);

        private ContentAlignment textAlign = ContentAlignment.MiddleLeft;
        private Color mItemColor = Color.Blue;
        private Color mItemColorSelected = Color.Yellow;
        private Color mItemColorBackground = Color.Black;
        private Color mItemColorSelectedBackground = Color.Black;
        private Color mItemColorPlayedBackground = Color.Red;
        private Color mItemColorText = Color.White;
        private Color mBackgroundColor = Color.Black;
        /// <summary>
        /// Index of the tab painted with ItemColorPlayedBackground. The value -1 matches no tab.
        /// </summary>
        private int mPlayedIndex = -1;
        /// <summary>
        /// When false, DrawTab paints nothing, but the bars and the triangle are still drawn.
        /// </summary>
        private bool mShowHeader = true;

        /// <summary>
        /// Caches the background brush and the triangle path, which are rebuilt only when
        /// BackgroundColor changes.
        /// </summary>
        private struct cachedDrawUpDown
        {
            public SolidBrush brush;
            public Rectangle borderRect;
            public Color backColor;
            public System.Drawing.Drawing2D.GraphicsPath path;
        }
        private cachedDrawUpDown m_cachedDrawUpDown;

        private System.ComponentModel.IContainer components;

        public BMTabControl()
        {
            InitializeComponent();

            // UserPaint with AllPaintingInWmPaint sends all drawing through this class's paint
            // overrides. The calls that follow set the same flags again and add support for a
            // transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Owner-drawn fixed mode gives all tabs the same size, and GetTabRect supplies the
            // rectangles the drawing methods use.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; }
        }

        public Color ItemColor
        {
            get { return mItemColor; }
            set { mItemColor = value; }
        }

        public Color ItemColorSelected
        {
            get { return mItemColorSelected; }
            set { mItemColorSelected = value; }
        }

        public Color ItemColorBackground
        {
            get { return mItemColorBackground; }
            set { mItemColorBackground = value; }
        }
        public Color ItemColorSelectedBackground
        {
            get { return mItemColorSelectedBackground; }
            set { mItemColorSelectedBackground = value; }
        }
        public Color ItemColorPlayedBackground
        {
            get { return mItemColorPlayedBackground; }
            set { mItemColorPlayedBackground = value; }
        }

        public Color ItemColorText
        {
            get { return mItemColorText; }
            set { mItemColorText = value; }
        }

        public Color BackgroundColor
        {
            get { return mBackgroundColor; }
            set { mBackgroundColor = value; }
        }

        public int PlayedIndex
        {
            get { return mPlayedIndex; }
            set { mPlayedIndex = value; }
        }

        public bool ShowHeader
        {
            get { return mShowHeader; }
            set { mShowHeader = value; }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Skips painting when SelectedIndex points past the last page. With no pages,
            // SelectedIndex is -1, so painting still runs and only the background is drawn.
            if (TabPages.Count <= SelectedIndex)
                return;
            DrawUpDown(e.Graphics);

            for (int i = 0; i < TabPages.Count; i++)
            {
                if (i != SelectedIndex)
                {
                    DrawTab(i, e.Graphics);
                    DrawTabBottomBorder(i, e.Graphics);
                }
            }

            // The selected tab is drawn after all the others, so its full-width bar, tab and
            // highlight cover those of its neighbours.
            if (SelectedIndex > -1)
            {
                DrawTabBottomBorder(SelectedIndex, e.Graphics);
                DrawTab(SelectedIndex, e.Graphics);
                DrawTabSelected(SelectedIndex, e.Graphics);
            }
        }
        /// <summary>
        /// Fills the selected tab with white. Other tabs get a dark grey outline shrunk by one
        /// pixel in width and height, because DrawRectangle covers one pixel more than the given
        /// size and would otherwise spill past the tab.
        /// </summary>
        private void DrawTabBackground(int index, System.Drawing.Graphics graphics)
        {
            if (index == this.SelectedIndex)
            {
                graphics.FillRectangle(Brushes.White, this.GetTabRect(index));
            }
            else
            {
                Rectangle borderRect = this.GetTabRect(index);
                borderRect.Width--;
                borderRect.Height--;

                graphics.DrawRectangle(Pens.DarkGray, borderRect);
            }

        }

        /// <summary>
        /// For tabs on top or bottom, the bar spans the whole display width and starts one pixel
        /// above the tab's bottom: with a tab bottom of 24, it covers rows 23 to 25. For tabs on
        /// the left or right, the bar stays within the tab, six pixels above its bottom.
        /// </summary>
        private void DrawTabBottomBorder(int index, System.Drawing.Graphics graphics)
        {
            using (Brush bgBrush = new SolidBrush(this.mItemColor))
            {
                Rectangle tabRect = this.GetTabRect(index);
                Rectangle borderRect;

                if (this.Alignment == TabAlignment.Top || this.Alignment == TabAlignment.Bottom)
                    borderRect = new Rectangle(this.DisplayRectangle.X,
                                                this.GetTabRect(index).Bottom + 2 - TAB_BOTTOM_BORDER_HEIGHT,
                                                DisplayRectangle.Width,
                                                TAB_BOTTOM_BORDER_HEIGHT);
                else
                    borderRect = new Rectangle(tabRect.X,
                                                tabRect.Bottom - (TAB_BOTTOM_BORDER_HEIGHT + TAB_BOTTOM_BORDER_HEIGHT),
                                                tabRect.Width,
                                                TAB_BOTTOM_BORDER_HEIGHT);
                graphics.FillRectangle(bgBrush, borderRect);
            }
        }

        /// <summary>
        /// Clears to the background colour with antialiasing on. On first use, or after a colour
        /// change, it builds the brush, fills a left-pointing triangle at once, then resets the
        /// path to a right-pointing triangle placed from the cached borderRect width. That second
        /// path is the one filled on every call.
        /// </summary>
        private void DrawUpDown(System.Drawing.Graphics graphics)
        {
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            graphics.Clear(this.mBackgroundColor);

            if((m_cachedDrawUpDown.brush == null) || (m_cachedDrawUpDown.backColor != this.mBackgroundColor))
            {
                m_cachedDrawUpDown.brush = new SolidBrush(this.mBackgroundColor);
                m_cachedDrawUpDown.backColor = this.mBackgroundColor;
                m_cachedDrawUpDown.path = new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Winding);

                PointF[] points = { new PointF(6, 6), new PointF(16, 0), new PointF(16, 12) };

                m_cachedDrawUpDown.path.AddLines(points);
                graphics.FillPath(m_cachedDrawUpDown.brush, m_cachedDrawUpDown.path);

                m_cachedDrawUpDown.path.Reset();
                PointF[] rightPoints = { new PointF(m_cachedDrawUpDown.borderRect.Width - 15, 0), new PointF(m_cachedDrawUpDown.borderRect.Width - 5, 6), new PointF(m_cachedDrawUpDown.borderRect.Width - 15, 12) };
                m_cachedDrawUpDown.path.AddLines(rightPoints);   
            }

            graphics.FillPath(m_cachedDrawUpDown.brush, m_cachedDrawUpDown.path);
        }

        /// <summary>
        /// Paints the highlight bar in ItemColorSelected across only the selected tab's width, over
        /// the full-width bar drawn just before it.
        /// </summary>
        private void DrawTabSelected(int index, System.Drawing.Graphics graphics)
        {
            using (Brush bgBrush = new SolidBrush(this.mItemColorSelected))
            {
                Rectangle tabRect = this.GetTabRect(index);
                Rectangle borderRect;

                if (this.Alignment == TabAlignment.Top || this.Alignment == TabAlignment.Bottom)
                    borderRect = new Rectangle(tabRect.X,
                                                tabRect.Bottom + 2 - TAB_BOTTOM_BORDER_HEIGHT,
                                                tabRect.Width,
                                                TAB_BOTTOM_BORDER_HEIGHT);
                else
                    borderRect = new Rectangle(tabRect.X,
                                                tabRect.Bottom - (TAB_BOTTOM_BORDER_HEIGHT + TAB_BOTTOM_BORDER_HEIGHT),
                                                tabRect.Width,
                                                TAB_BOTTOM_BORDER_HEIGHT);
                graphics.FillRectangle(bgBrush, borderRect);
            }
        }

        /// <summary>
        /// Fills the tab background from three pixels below the tab rectangle's top and draws the
        /// title in a rectangle five pixels wider. The background is ItemColorPlayedBackground when
        /// the index equals PlayedIndex, even if that tab is also selected; otherwise it is the
        /// selected or the normal background.
        /// </summary>
        private void DrawTab(int index, System.Drawing.Graphics graphics)
        {
            TabPage tabPage = TabPages[index];
            Rectangle tabRect = this.GetTabRect(index);
            // With headers hidden nothing is drawn, although the tab page and rectangle have
            // already been read.
            if(!mShowHeader)
            {
                return;
            }

            Rectangle tabRectText = tabRect;
            tabRectText.Y += 3;
            tabRect.Width += (int)5;

            if (index == mPlayedIndex)
            {
                using (Brush nbrush = new SolidBrush(mItemColorPlayedBackground))
                {
                    graphics.FillRectangle(nbrush, tabRectText);
                };
            }
            else if (index == SelectedIndex)
            {
                using (Brush nbrush = new SolidBrush(mItemColorSelectedBackground))
                {
                    graphics.FillRectangle(nbrush, tabRectText);
                };
            }
            else
            {
                using (Brush nbrush = new SolidBrush(mItemColorBackground))
                {
                    graphics.FillRectangle(nbrush, tabRectText);
                };
            }

            TextRenderer.DrawText(graphics, tabPage.Text, new Font(SystemFonts.DefaultFont, FontStyle.Regular), tabRect, mItemColorText);
        }

        /// <summary>
        /// Passes every message unchanged to the base tab control.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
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
