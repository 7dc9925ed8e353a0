namespace DravoRia
{
    partial class slots_control
    {
        private System.ComponentModel.IContainer components = null;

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
            this.nativeContent = new System.Windows.Forms.CheckBox();
            this.slotsPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.clientsSlots = new System.Windows.Forms.FlowLayoutPanel();
            this.Add = new DravoRia.Controls._00Generic.BMButton();
            this.lock_slots = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // nativeContent
            // 
            this.nativeContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nativeContent.AutoSize = true;
            this.nativeContent.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.nativeContent.Location = new System.Drawing.Point(449, 655);
            this.nativeContent.Name = "nativeContent";
            this.nativeContent.Size = new System.Drawing.Size(194, 17);
            this.nativeContent.TabIndex = 200;
            this.nativeContent.Text = "Native Content always in Fullscreen";
            this.nativeContent.UseVisualStyleBackColor = true;
            // 
            // slotsPanel1
            // 
            this.slotsPanel1.AllowDrop = true;
            this.slotsPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.slotsPanel1.AutoScroll = true;
            this.slotsPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slotsPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.slotsPanel1.Location = new System.Drawing.Point(3, 3);
            this.slotsPanel1.Name = "slotsPanel1";
            this.slotsPanel1.Size = new System.Drawing.Size(1100, 643);
            this.slotsPanel1.TabIndex = 201;
            this.slotsPanel1.WrapContents = false;
            this.slotsPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowClients_DragDrop);
            this.slotsPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowClients_DragEnter);
            this.slotsPanel1.DragOver += new System.Windows.Forms.DragEventHandler(this.slotsPanel1_DragOver);
            // 
            // clientsSlots
            // 
            this.clientsSlots.Location = new System.Drawing.Point(1109, 3);
            this.clientsSlots.Name = "clientsSlots";
            this.clientsSlots.Size = new System.Drawing.Size(190, 643);
            this.clientsSlots.TabIndex = 202;
            // 
            // Add
            // 
            this.Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Add.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.Add.BackgroundImageClick = null;
            this.Add.BackgroundImageHover = null;
            this.Add.BackgroundImageToggle = null;
            this.Add.BackgroundImageToggleClick = null;
            this.Add.BackgroundImageToggleHover = null;
            this.Add.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.Add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.Add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Add.HoverTextColor = System.Drawing.Color.White;
            this.Add.Info = null;
            this.Add.Location = new System.Drawing.Point(6, 653);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(75, 23);
            this.Add.TabIndex = 194;
            this.Add.Text = "Add Slot";
            this.Add.Toggle = false;
            this.Add.UseVisualStyleBackColor = false;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // lock_slots
            // 
            this.lock_slots.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lock_slots.AutoSize = true;
            this.lock_slots.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.lock_slots.Location = new System.Drawing.Point(87, 657);
            this.lock_slots.Name = "lock_slots";
            this.lock_slots.Size = new System.Drawing.Size(76, 17);
            this.lock_slots.TabIndex = 203;
            this.lock_slots.Text = "Lock Slots";
            this.lock_slots.UseVisualStyleBackColor = true;
            this.lock_slots.CheckedChanged += new System.EventHandler(this.lock_slots_CheckedChanged);
            // 
            // slots_control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.lock_slots);
            this.Controls.Add(this.clientsSlots);
            this.Controls.Add(this.slotsPanel1);
            this.Controls.Add(this.nativeContent);
            this.Controls.Add(this.Add);
            this.Name = "slots_control";
            this.Size = new System.Drawing.Size(1302, 679);
            this.Load += new System.EventHandler(this.Slots_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DravoRia.Controls._00Generic.BMButton Add;
        public System.Windows.Forms.CheckBox nativeContent;
        private System.Windows.Forms.FlowLayoutPanel slotsPanel1;
        private System.Windows.Forms.FlowLayoutPanel clientsSlots;
        public System.Windows.Forms.CheckBox lock_slots;
    }
}
