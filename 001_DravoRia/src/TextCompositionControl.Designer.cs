namespace DravoRia
{
    partial class TextCompositionControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name_lb = new System.Windows.Forms.Label();
            this.dgw2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FontSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Font = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.close_btn = new DravoRia.Controls._00Generic.BMButton();
            this.bmButton1 = new DravoRia.Controls._00Generic.BMButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw2)).BeginInit();
            this.SuspendLayout();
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
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(124, 134, 134);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgw.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgw.EnableHeadersVisualStyles = false;
            this.dgw.GridColor = System.Drawing.SystemColors.Control;
            this.dgw.Location = new System.Drawing.Point(0, 202);
            this.dgw.Name = "dgw";
            this.dgw.RowHeadersVisible = false;
            this.dgw.Size = new System.Drawing.Size(1584, 78);
            this.dgw.TabIndex = 0;
            this.dgw.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Dgw_CellBeginEdit);
            this.dgw.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgw_CellEndEdit);
            this.dgw.DragDrop += new System.Windows.Forms.DragEventHandler(this.Dgw_DragDrop);
            this.dgw.DragEnter += new System.Windows.Forms.DragEventHandler(this.Dgw_DragEnter);
            this.dgw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shortkeys);
            this.dgw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgw_MouseMove);
            // 
            // duration
            // 
            this.duration.HeaderText = "Duration";
            this.duration.Name = "duration";
            // 
            // name_lb
            // 
            this.name_lb.AutoSize = true;
            this.name_lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
            this.name_lb.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.name_lb.Location = new System.Drawing.Point(3, 170);
            this.name_lb.Name = "name_lb";
            this.name_lb.Size = new System.Drawing.Size(86, 29);
            this.name_lb.TabIndex = 214;
            this.name_lb.Text = "NAME";
            // 
            // dgw2
            // 
            this.dgw2.AllowDrop = true;
            this.dgw2.AllowUserToAddRows = false;
            this.dgw2.AllowUserToDeleteRows = false;
            this.dgw2.AllowUserToResizeRows = false;
            this.dgw2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgw2.BackgroundColor = System.Drawing.Color.FromArgb(124, 134, 134);
            this.dgw2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgw2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgw2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Column9,
            this.Column10,
            this.Column1,
            this.Column2,
            this.FontSize,
            this.Font,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(124, 124, 124);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgw2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgw2.EnableHeadersVisualStyles = false;
            this.dgw2.GridColor = System.Drawing.SystemColors.Control;
            this.dgw2.Location = new System.Drawing.Point(0, 299);
            this.dgw2.Name = "dgw2";
            this.dgw2.RowHeadersVisible = false;
            this.dgw2.Size = new System.Drawing.Size(1584, 182);
            this.dgw2.TabIndex = 215;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Text";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Pos X";
            this.Column9.Name = "Column9";
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Pos Y";
            this.Column10.Name = "Column10";
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Size X";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Size Y";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FontSize
            // 
            this.FontSize.HeaderText = "FontSize";
            this.FontSize.Name = "FontSize";
            this.FontSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Font
            // 
            this.Font.HeaderText = "Font";
            this.Font.Name = "Font";
            this.Font.Width = 200;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Red";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Green";
            this.Column5.Name = "Column5";
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Blue";
            this.Column6.Name = "Column6";
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "In";
            this.Column7.Name = "Column7";
            this.Column7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Out";
            this.Column8.Name = "Column8";
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.close_btn.Location = new System.Drawing.Point(3, 487);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(142, 44);
            this.close_btn.TabIndex = 4;
            this.close_btn.Text = "Close";
            this.close_btn.Toggle = false;
            this.close_btn.UseVisualStyleBackColor = false;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            // 
            // bmButton1
            // 
            this.bmButton1.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.bmButton1.BackgroundImageClick = null;
            this.bmButton1.BackgroundImageHover = null;
            this.bmButton1.BackgroundImageToggle = null;
            this.bmButton1.BackgroundImageToggleClick = null;
            this.bmButton1.BackgroundImageToggleHover = null;
            this.bmButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.bmButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.bmButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.bmButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bmButton1.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.bmButton1.HoverTextColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.bmButton1.Info = null;
            this.bmButton1.Location = new System.Drawing.Point(258, 487);
            this.bmButton1.Name = "bmButton1";
            this.bmButton1.Size = new System.Drawing.Size(142, 44);
            this.bmButton1.TabIndex = 216;
            this.bmButton1.Text = "Import Positions";
            this.bmButton1.Toggle = false;
            this.bmButton1.UseVisualStyleBackColor = false;
            this.bmButton1.Click += new System.EventHandler(this.bmButton1_Click);
            // 
            // TextCompositionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.bmButton1);
            this.Controls.Add(this.dgw2);
            this.Controls.Add(this.name_lb);
            this.Controls.Add(this.close_btn);
            this.Controls.Add(this.dgw);
            this.Name = "TextCompositionControl";
            this.Size = new System.Drawing.Size(1590, 740);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgw2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgw;
        public System.Windows.Forms.Label name_lb;
        public DravoRia.Controls._00Generic.BMButton close_btn;
        private System.Windows.Forms.DataGridView dgw2;
        private System.Windows.Forms.DataGridViewComboBoxColumn FontCol;
        public DravoRia.Controls._00Generic.BMButton bmButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FontSize;
        private new System.Windows.Forms.DataGridViewComboBoxColumn Font;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
    }
}
