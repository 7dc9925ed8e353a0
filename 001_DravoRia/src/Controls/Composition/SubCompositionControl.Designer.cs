namespace DravoRia.Controls.Composition
{
    partial class SubCompositionControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.close_btn = new DravoRia.Controls._00Generic.BMButton();
            this.name_lb = new System.Windows.Forms.Label();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label25 = new System.Windows.Forms.Label();
            this.pauseSub = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.restardTAKE = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pauseSubEvent = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.SuspendLayout();
            // 
            // close_btn
            // 
            this.close_btn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.close_btn.BackgroundImageClick = null;
            this.close_btn.BackgroundImageHover = null;
            this.close_btn.BackgroundImageToggle = null;
            this.close_btn.BackgroundImageToggleClick = null;
            this.close_btn.BackgroundImageToggleHover = null;
            this.close_btn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.close_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.close_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.close_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.close_btn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.close_btn.HoverTextColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.close_btn.Info = null;
            this.close_btn.Location = new System.Drawing.Point(3, 520);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(142, 44);
            this.close_btn.TabIndex = 5;
            this.close_btn.Text = "Close";
            this.close_btn.Toggle = false;
            this.close_btn.UseVisualStyleBackColor = false;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            // 
            // name_lb
            // 
            this.name_lb.AutoSize = true;
            this.name_lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
            this.name_lb.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.name_lb.Location = new System.Drawing.Point(3, 10);
            this.name_lb.Name = "name_lb";
            this.name_lb.Size = new System.Drawing.Size(86, 29);
            this.name_lb.TabIndex = 215;
            this.name_lb.Text = "NAME";
            // 
            // dgw
            // 
            this.dgw.AllowDrop = true;
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToDeleteRows = false;
            this.dgw.AllowUserToResizeRows = false;
            this.dgw.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgw.BackgroundColor = System.Drawing.Color.FromArgb(124, 134, 134);
            this.dgw.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgw.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.duration});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgw.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgw.EnableHeadersVisualStyles = false;
            this.dgw.GridColor = System.Drawing.SystemColors.Control;
            this.dgw.Location = new System.Drawing.Point(8, 42);
            this.dgw.Name = "dgw";
            this.dgw.RowHeadersVisible = false;
            this.dgw.Size = new System.Drawing.Size(1584, 400);
            this.dgw.TabIndex = 216;
            this.dgw.DragDrop += new System.Windows.Forms.DragEventHandler(this.Dgw_DragDrop);
            this.dgw.DragEnter += new System.Windows.Forms.DragEventHandler(this.Dgw_DragEnter);
            // 
            // duration
            // 
            this.duration.HeaderText = "Duration";
            this.duration.Name = "duration";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label25.Location = new System.Drawing.Point(5, 450);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(145, 13);
            this.label25.TabIndex = 218;
            this.label25.Text = "Pause on Main Pause Button";
            // 
            // pauseSub
            // 
            this.pauseSub.AutoSize = true;
            this.pauseSub.Checked = true;
            this.pauseSub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pauseSub.Location = new System.Drawing.Point(156, 448);
            this.pauseSub.Name = "pauseSub";
            this.pauseSub.Size = new System.Drawing.Size(15, 14);
            this.pauseSub.TabIndex = 217;
            this.pauseSub.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(5, 494);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 220;
            this.label1.Text = "Restard on TAKE";
            // 
            // restardTAKE
            // 
            this.restardTAKE.AutoSize = true;
            this.restardTAKE.Checked = true;
            this.restardTAKE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.restardTAKE.Location = new System.Drawing.Point(156, 492);
            this.restardTAKE.Name = "restardTAKE";
            this.restardTAKE.Size = new System.Drawing.Size(15, 14);
            this.restardTAKE.TabIndex = 219;
            this.restardTAKE.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(5, 472);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 222;
            this.label2.Text = "Pause on Events";
            // 
            // pauseSubEvent
            // 
            this.pauseSubEvent.AutoSize = true;
            this.pauseSubEvent.Checked = true;
            this.pauseSubEvent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pauseSubEvent.Location = new System.Drawing.Point(156, 470);
            this.pauseSubEvent.Name = "pauseSubEvent";
            this.pauseSubEvent.Size = new System.Drawing.Size(15, 14);
            this.pauseSubEvent.TabIndex = 221;
            this.pauseSubEvent.UseVisualStyleBackColor = true;
            // 
            // SubCompositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pauseSubEvent);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.restardTAKE);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.pauseSub);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this.name_lb);
            this.Controls.Add(this.close_btn);
            this.Name = "SubCompositionControl";
            this.Size = new System.Drawing.Size(1590, 740);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DravoRia.Controls._00Generic.BMButton close_btn;
        public System.Windows.Forms.Label name_lb;
        private System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.DataGridViewTextBoxColumn duration;
        private System.Windows.Forms.Label label25;
        public System.Windows.Forms.CheckBox pauseSub;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox restardTAKE;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.CheckBox pauseSubEvent;
    }
}
