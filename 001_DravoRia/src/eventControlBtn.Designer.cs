namespace DravoRia
{
    partial class eventControlBtn
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyOSCAdresseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continuePlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortcutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.event_btn = new DravoRia.Controls._00Generic.BMButton();
            this.eventOverlay = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.contextMenuStrip1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.copyOSCAdresseToolStripMenuItem,
            this.eventItem,
            this.continuePlaylistToolStripMenuItem,
            this.eventOverlay,
            this.shortcutItem,
            this.removeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(165, 180);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolStripMenuItem_DropDownItemClicked);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.showToolStripMenuItem.Text = "show";
            // 
            // copyOSCAdresseToolStripMenuItem
            // 
            this.copyOSCAdresseToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.copyOSCAdresseToolStripMenuItem.Name = "copyOSCAdresseToolStripMenuItem";
            this.copyOSCAdresseToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.copyOSCAdresseToolStripMenuItem.Text = "Copy OSC Adresse";
            this.copyOSCAdresseToolStripMenuItem.Click += new System.EventHandler(this.copyOSCAdresseToolStripMenuItem_Click);
            // 
            // eventItem
            // 
            this.eventItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.eventItem.Name = "eventItem";
            this.eventItem.Size = new System.Drawing.Size(164, 22);
            this.eventItem.Text = "Set To Event";
            this.eventItem.Click += new System.EventHandler(this.eventItem_Click);
            // 
            // continuePlaylistToolStripMenuItem
            // 
            this.continuePlaylistToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.continuePlaylistToolStripMenuItem.Name = "continuePlaylistToolStripMenuItem";
            this.continuePlaylistToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.continuePlaylistToolStripMenuItem.Text = "Set To Event Continue";
            this.continuePlaylistToolStripMenuItem.Click += new System.EventHandler(this.continuePlaylistToolStripMenuItem_Click);
            // 
            // shortcutItem
            // 
            this.shortcutItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.shortcutItem.Name = "shortcutItem";
            this.shortcutItem.Size = new System.Drawing.Size(164, 22);
            this.shortcutItem.Text = "Set To Shortcut";
            this.shortcutItem.Click += new System.EventHandler(this.shortcutItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.button2_Click);
            // 
            // event_btn
            // 
            this.event_btn.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.event_btn.BackgroundImageClick = null;
            this.event_btn.BackgroundImageHover = null;
            this.event_btn.BackgroundImageToggle = null;
            this.event_btn.BackgroundImageToggleClick = null;
            this.event_btn.BackgroundImageToggleHover = null;
            this.event_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.event_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.event_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.event_btn.ForeColor = System.Drawing.Color.Silver;
            this.event_btn.HoverTextColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.event_btn.Info = null;
            this.event_btn.Location = new System.Drawing.Point(0, 0);
            this.event_btn.Margin = new System.Windows.Forms.Padding(0);
            this.event_btn.Name = "event_btn";
            this.event_btn.Size = new System.Drawing.Size(106, 56);
            this.event_btn.TabIndex = 0;
            this.event_btn.Text = "button1";
            this.event_btn.Toggle = false;
            this.event_btn.UseVisualStyleBackColor = false;
            this.event_btn.Click += new System.EventHandler(this.event_btn_Click);
            this.event_btn.MouseEnter += new System.EventHandler(this.event_btn_MouseEnter);
            // 
            // eventOverlay
            // 
            this.eventOverlay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.eventOverlay.Name = "eventOverlay";
            this.eventOverlay.Size = new System.Drawing.Size(164, 22);
            this.eventOverlay.Text = "Set To Event Overlay";
            this.eventOverlay.Click += new System.EventHandler(this.eventOverlay_Click);
            // 
            // eventControlBtn
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.event_btn);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "eventControlBtn";
            this.Size = new System.Drawing.Size(106, 56);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.eventControlBtn_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.eventControlBtn_DragEnter);
            this.DragLeave += new System.EventHandler(this.eventControlBtn_DragLeave);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public Controls._00Generic.BMButton event_btn;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyOSCAdresseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventItem;
        private System.Windows.Forms.ToolStripMenuItem shortcutItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem continuePlaylistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventOverlay;
    }
}
