namespace DravoRia
{
    partial class MultirotationControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.close_btn = new DravoRia.Controls._00Generic.BMButton();
            this.name_lb = new System.Windows.Forms.Label();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.speed = new DravoRia.Controls._00Generic.BMNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speed)).BeginInit();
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
            this.dgw.AllowUserToOrderColumns = true;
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
            this.dgw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Dgw_KeyDown);
            // 
            // duration
            // 
            this.duration.HeaderText = "Duration";
            this.duration.Name = "duration";
            this.duration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(5, 450);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 218;
            this.label1.Text = "Speed";
            // 
            // speed
            // 
            this.speed.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.speed.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.speed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.speed.BorderWidth = 1F;
            this.speed.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.speed.Location = new System.Drawing.Point(56, 448);
            this.speed.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.speed.Name = "speed";
            this.speed.Size = new System.Drawing.Size(89, 20);
            this.speed.TabIndex = 217;
            // 
            // MultirotationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.speed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this.name_lb);
            this.Controls.Add(this.close_btn);
            this.Name = "MultirotationControl";
            this.Size = new System.Drawing.Size(1590, 740);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DravoRia.Controls._00Generic.BMButton close_btn;
        public System.Windows.Forms.Label name_lb;
        private System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.DataGridViewTextBoxColumn duration;
        private System.Windows.Forms.Label label1;
        private DravoRia.Controls._00Generic.BMNumericUpDown speed;
    }
}
