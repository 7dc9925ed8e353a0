/*
 * Image-swapping button whose picture follows the mouse: each mouse handler picks the normal,
 * hover or pressed image, or the matching toggle image when toggling is enabled and the toggle
 * state is on. The normal image has no property of its own. CheckmImage captures it from
 * BackgroundImage the first time any handler runs, so every handler calls it before touching
 * BackgroundImage. Click flips the toggle state, while SilentClick, SilentRelease and setState
 * change it without raising Click. Entering and leaving also swap the text color and create or
 * drop a tooltip built from Info.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DravoRia.Controls._00Generic
{
    public class BMButton : Button
    {
        /// <summary>
        /// Created on hover and disposed on leave, so at most one tooltip exists and each new hover
        /// shows it again.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// Normal image; no property sets it, and CheckmImage fills it from BackgroundImage.
        /// </summary>
        private Image mBackgroundImage;
        private Image mBackgroundImageClick;
        private Image mBackgroundImageHover;

        /// <summary>
        /// Used instead of the normal, pressed and hover images while the toggle state is on.
        /// </summary>
        private Image mBackgroundImageToggle;
        private Image mBackgroundImageToggleClick;
        private Image mBackgroundImageToggleHover;

        /// <summary>
        /// Text color applied while the pointer is over the button.
        /// </summary>
        private Color mHoverTextColor;
        /// <summary>
        /// Text color saved on enter and restored on leave.
        /// </summary>
        private Color mForeColor;

        private string mInfo;

        /// <summary>
        /// mToggle enables two-state behavior; mToggleState is the current state, readable through
        /// state.
        /// </summary>
        private Boolean mToggle;
        private Boolean mToggleState;

        public BMButton()
        {
            InitializeComponent();
        }

        public Image BackgroundImageClick
        {
            get
            {
                return mBackgroundImageClick;
            }
            set
            {
                mBackgroundImageClick = value;
            }
        }

        public Image BackgroundImageHover
        {
            get
            {
                return mBackgroundImageHover;
            }
            set
            {
                mBackgroundImageHover = value;
            }
        }

        public Image BackgroundImageToggle
        {
            get
            {
                return mBackgroundImageToggle;
            }
            set
            {
                mBackgroundImageToggle = value;
            }
        }

        public Image BackgroundImageToggleClick
        {
            get
            {
                return mBackgroundImageToggleClick;
            }
            set
            {
                mBackgroundImageToggleClick = value;
            }
        }

        public Image BackgroundImageToggleHover
        {
            get
            {
                return mBackgroundImageToggleHover;
            }
            set
            {
                mBackgroundImageToggleHover = value;
            }
        }

        public string Info
        {
            get
            {
                return mInfo;
            }
            set
            {
                mInfo = value;
            }
        }

        public Color HoverTextColor
        {
            get
            {
                return mHoverTextColor;
            }
            set
            {
                mHoverTextColor = value;
            }
        }

        /// <summary>
        /// With this false, the mouse handlers show only the normal, hover and pressed images, and
        /// Click changes nothing.
        /// </summary>
        public Boolean Toggle
        {
            get
            {
                return mToggle;
            }
            set
            {
                mToggle = value;
            }
        }

        public Boolean state
        {
            get { return mToggleState; }
        }
        /// <summary>
        /// Writes only the saved color, so it shows at the next MouseLeave. It lasts only if set
        /// while the pointer is over the button, because MouseEnter overwrites the saved color with
        /// the current ForeColor.
        /// </summary>
        public Color ChangeForeColor
        {
            set { mForeColor = value; }
        }
        /// <summary>
        /// Switches to the toggle state and image without raising Click. Toggle is not checked, so
        /// a non-toggle button also shows the toggle image until a mouse handler picks an image
        /// again.
        /// </summary>
        public void SilentClick()
        {
            if (IsDisposed) return;

            // Must run before BackgroundImage is replaced; otherwise a later capture would take
            // the toggle image as the normal one.
            CheckmImage();

            mToggleState = true;

            this.BackgroundImage = mBackgroundImageToggle;
        }

        /// <summary>
        /// Counterpart of SilentClick: clears the state and restores the normal image, again
        /// without raising Click.
        /// </summary>
        public void SilentRelease()
        {
            if (IsDisposed) return;

            CheckmImage();

            mToggleState = false;
            this.BackgroundImage = mBackgroundImage;
        }

        private void BMButton_MouseHover(object sender, EventArgs e)
        {
            if (IsDisposed) return;

            CheckmImage();

            // An empty Info means no tooltip for this button.
            if (mInfo == "")
            {
                return;
            }

            if (toolTip == null)
            {
                toolTip = new ToolTip();
                toolTip.UseAnimation = true;
                // AutomaticDelay is in milliseconds, and setting it also derives the tooltip's
                // initial, reshow and auto-pop delays.
                toolTip.AutomaticDelay = 3000;
                toolTip.Show(mInfo, this);
            }
        }

        private void BMButton_MouseEnter(object sender, EventArgs e)
        {
            if (IsDisposed) return;

            // Saved before overwriting so MouseLeave can put it back.
            mForeColor = ForeColor;
            ForeColor = mHoverTextColor;

            CheckmImage();

            // The hover variant depends on the current toggle state only when toggling is enabled.
            if (mToggle)
            {
                if (mToggleState)
                    this.BackgroundImage = mBackgroundImageToggleHover;
                else
                    this.BackgroundImage = mBackgroundImageHover;
            }
            else
                this.BackgroundImage = mBackgroundImageHover;
        }

        private void BMButton_MouseLeave(object sender, EventArgs e)
        {
            // Restores the color saved on enter, or the one set through ChangeForeColor during the
            // hover.
            ForeColor = mForeColor;

            if (IsDisposed) return;

            CheckmImage();

            if (mToggle)
            {
                if (mToggleState)
                    this.BackgroundImage = mBackgroundImageToggle;
                else
                    this.BackgroundImage = mBackgroundImage;
            }
            else
                this.BackgroundImage = mBackgroundImage;

            // Dropping the tooltip lets the next MouseHover build and show a new one.
            if (toolTip != null) toolTip.Dispose();
            toolTip = null;
        }

        private void BMButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (IsDisposed) return;

            CheckmImage();

            // Pressed variant, chosen the same way as the hover one.
            if (mToggle)
            {
                if (mToggleState)
                    this.BackgroundImage = mBackgroundImageToggleClick;
                else
                    this.BackgroundImage = mBackgroundImageClick;
            }
            else
                this.BackgroundImage = mBackgroundImageClick;
        }

        private void BMButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsDisposed) return;

            CheckmImage();
            // Compares the release point with the cursor's current position, both in client
            // coordinates. A match shows the hover variant; otherwise the resting variant is
            // shown. Either way the image follows mToggleState as it stands at that moment.
            if (e.Location == this.PointToClient(Cursor.Position))
            {
                if (mToggle)
                {
                    if (mToggleState)
                        this.BackgroundImage = mBackgroundImageToggleHover;
                    else
                        this.BackgroundImage = mBackgroundImageHover;
                }
                else
                    this.BackgroundImage = mBackgroundImageHover;
            }
            else
            {
                if (mToggle)
                {
                    if (!mToggleState)
                        this.BackgroundImage = mBackgroundImage;
                    else
                        this.BackgroundImage = mBackgroundImageToggle;
                }
                else
                    this.BackgroundImage = mBackgroundImage;
            }
        }

        /// <summary>
        /// Keeps the first BackgroundImage seen as the normal image and never replaces it. Later
        /// changes to BackgroundImage therefore do not change the resting image.
        /// </summary>
        private void CheckmImage()
        {
            if (mBackgroundImage == null)
                mBackgroundImage = this.BackgroundImage;
        }

        /// <summary>
        /// For toggle buttons, each click flips the state and shows the resting image of the new
        /// state; for example, off becomes on and shows the toggle image.
        /// </summary>
        private void BMButton_Click(object sender, EventArgs e)
        {
            if (IsDisposed) return;

            CheckmImage();

            if (mToggle)
            {
                if (mToggleState)
                {
                    mToggleState = false;
                    this.BackgroundImage = mBackgroundImage;
                }
                else
                {
                    mToggleState = true;
                    this.BackgroundImage = mBackgroundImageToggle;
                }
            }
        }
        /// <summary>
        /// Only toggle buttons react; on other buttons it just captures the normal image and
        /// returns.
        /// </summary>
        public void setState(bool state)
        {
            if (IsDisposed) return;

            CheckmImage();

            if (!mToggle)
                return;

            if (state)
            {
                mToggleState = false;
                this.BackgroundImage = mBackgroundImage;
            }
            else
            {
                mToggleState = true;
                this.BackgroundImage = mBackgroundImageToggle;
            }
        }

        private void BMButton_ForeColorChanged(object sender, EventArgs e)
        {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BMButton
            // 
            this.ForeColorChanged += new System.EventHandler(this.BMButton_ForeColorChanged);
            this.Click += new System.EventHandler(this.BMButton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BMButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.BMButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.BMButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.BMButton_MouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BMButton_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion


        
        #endregion
    }
}
