namespace DravoRia
{
    partial class PlaylistControl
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_time = new System.Windows.Forms.Label();
            this.playlist_duration = new System.Windows.Forms.Label();
            this.Timecode = new System.Windows.Forms.Label();
            this.hh = new System.Windows.Forms.Label();
            this.mm = new System.Windows.Forms.Label();
            this.ss = new System.Windows.Forms.Label();
            this.ff = new System.Windows.Forms.Label();
            this.timecodeActive = new System.Windows.Forms.CheckBox();
            this.dgw = new System.Windows.Forms.DataGridView();
            this.nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remove_menu_strip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCompositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoPlalyistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.countSelected = new System.Windows.Forms.Label();
            this.defaultFadeTime = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.holdLastFrameChecked = new System.Windows.Forms.CheckBox();
            this.holdLastFrame = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.clearAudio = new DravoRia.Controls._00Generic.BMButton();
            this.audioFile = new DravoRia.Controls._00Generic.BMTextBox();
            this.startOffset = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.btn_addcomp = new DravoRia.Controls._00Generic.BMButton();
            this.global_lb = new DravoRia.Controls._00Generic.BMTextBox();
            this.fadeTime = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.frame = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.second = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.minute = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.hour = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.btn_remove = new DravoRia.Controls._00Generic.BMButton();
            this.btn_insert = new DravoRia.Controls._00Generic.BMButton();
            this.btn_add = new DravoRia.Controls._00Generic.BMButton();
            this.global_hold = new DravoRia.Controls._00Generic.BMTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.loadNext = new System.Windows.Forms.ToolStripMenuItem();
            this.gotoNr = new System.Windows.Forms.ToolStripMenuItem();
            this.subPlaylist = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).BeginInit();
            this.remove_menu_strip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fadeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.second)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hour)).BeginInit();
            this.SuspendLayout();
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_time.ForeColor = System.Drawing.Color.White;
            this.label_time.Location = new System.Drawing.Point(303, 4);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(189, 20);
            this.label_time.TabIndex = 20;
            this.label_time.Text = "DURATION PLAYLIST";
            // 
            // playlist_duration
            // 
            this.playlist_duration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playlist_duration.ForeColor = System.Drawing.Color.White;
            this.playlist_duration.Location = new System.Drawing.Point(498, 4);
            this.playlist_duration.Name = "playlist_duration";
            this.playlist_duration.Size = new System.Drawing.Size(108, 20);
            this.playlist_duration.TabIndex = 21;
            this.playlist_duration.Text = "00:00:00";
            this.playlist_duration.Click += new System.EventHandler(this.playlist_duration_Click);
            // 
            // Timecode
            // 
            this.Timecode.AutoSize = true;
            this.Timecode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Timecode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.Timecode.Location = new System.Drawing.Point(809, 5);
            this.Timecode.Name = "Timecode";
            this.Timecode.Size = new System.Drawing.Size(33, 15);
            this.Timecode.TabIndex = 22;
            this.Timecode.Text = "MTC";
            // 
            // hh
            // 
            this.hh.AutoSize = true;
            this.hh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.hh.Location = new System.Drawing.Point(848, 7);
            this.hh.Name = "hh";
            this.hh.Size = new System.Drawing.Size(25, 15);
            this.hh.TabIndex = 23;
            this.hh.Text = "HH";
            // 
            // mm
            // 
            this.mm.AutoSize = true;
            this.mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.mm.Location = new System.Drawing.Point(915, 7);
            this.mm.Name = "mm";
            this.mm.Size = new System.Drawing.Size(29, 15);
            this.mm.TabIndex = 24;
            this.mm.Text = "MM";
            // 
            // ss
            // 
            this.ss.AutoSize = true;
            this.ss.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ss.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.ss.Location = new System.Drawing.Point(986, 7);
            this.ss.Name = "ss";
            this.ss.Size = new System.Drawing.Size(23, 15);
            this.ss.TabIndex = 25;
            this.ss.Text = "SS";
            // 
            // ff
            // 
            this.ff.AutoSize = true;
            this.ff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.ff.Location = new System.Drawing.Point(1051, 7);
            this.ff.Name = "ff";
            this.ff.Size = new System.Drawing.Size(21, 15);
            this.ff.TabIndex = 26;
            this.ff.Text = "FF";
            // 
            // timecodeActive
            // 
            this.timecodeActive.AutoSize = true;
            this.timecodeActive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.timecodeActive.Location = new System.Drawing.Point(1124, 7);
            this.timecodeActive.Name = "timecodeActive";
            this.timecodeActive.Size = new System.Drawing.Size(73, 17);
            this.timecodeActive.TabIndex = 31;
            this.timecodeActive.Text = "Timecode";
            this.timecodeActive.UseVisualStyleBackColor = true;
            // 
            // dgw
            // 
            this.dgw.AllowDrop = true;
            this.dgw.AllowUserToAddRows = false;
            this.dgw.AllowUserToResizeColumns = false;
            this.dgw.AllowUserToResizeRows = false;
            this.dgw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgw.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            this.dgw.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgw.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgw.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nr,
            this.Duration});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(134)))), ((int)(((byte)(134)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgw.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgw.EnableHeadersVisualStyles = false;
            this.dgw.GridColor = System.Drawing.SystemColors.Control;
            this.dgw.Location = new System.Drawing.Point(3, 52);
            this.dgw.Name = "dgw";
            this.dgw.RowHeadersVisible = false;
            this.dgw.Size = new System.Drawing.Size(1524, 687);
            this.dgw.TabIndex = 32;
            this.dgw.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Dgw_CellBeginEdit);
            this.dgw.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgw_CellClick);
            this.dgw.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgw_CellEndEdit);
            this.dgw.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgw_CellValueChanged);
            this.dgw.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.Dgw_RowsAdded);
            this.dgw.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Dgw_RowsRemoved);
            this.dgw.DragDrop += new System.Windows.Forms.DragEventHandler(this.Dgw_DragDrop);
            this.dgw.DragEnter += new System.Windows.Forms.DragEventHandler(this.Dgw_DragEnter);
            this.dgw.DragOver += new System.Windows.Forms.DragEventHandler(this.dgw_DragOver);
            this.dgw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.shortkeys);
            this.dgw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgw_KeyUp);
            this.dgw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgw_MouseDown);
            this.dgw.MouseEnter += new System.EventHandler(this.Dgw_MouseEnter);
            this.dgw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgw_MouseMove);
            // 
            // nr
            // 
            this.nr.ContextMenuStrip = this.remove_menu_strip;
            this.nr.Frozen = true;
            this.nr.HeaderText = "Nr";
            this.nr.Name = "nr";
            this.nr.ReadOnly = true;
            this.nr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.nr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nr.Width = 80;
            // 
            // remove_menu_strip
            // 
            this.remove_menu_strip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.remove_menu_strip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.remove_menu_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadNext,
            this.gotoNr,
            this.removeToolStripMenuItem1,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.findToolStripMenuItem,
            this.addCompositionToolStripMenuItem,
            this.subPlaylist,
            this.gotoPlalyistToolStripMenuItem});
            this.remove_menu_strip.Name = "remove_menu_strip";
            this.remove_menu_strip.ShowImageMargin = false;
            this.remove_menu_strip.Size = new System.Drawing.Size(156, 224);
            this.remove_menu_strip.Opening += new System.ComponentModel.CancelEventHandler(this.remove_menu_strip_Opening);
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            this.removeToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.removeToolStripMenuItem1.Text = "Remove";
            this.removeToolStripMenuItem1.Click += new System.EventHandler(this.removeToolStripMenuItem1_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // findToolStripMenuItem
            // 
            this.findToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.findToolStripMenuItem.Text = "Find";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            // 
            // addCompositionToolStripMenuItem
            // 
            this.addCompositionToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.addCompositionToolStripMenuItem.Name = "addCompositionToolStripMenuItem";
            this.addCompositionToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.addCompositionToolStripMenuItem.Text = "Save Composition";
            this.addCompositionToolStripMenuItem.Click += new System.EventHandler(this.btn_addcomp_Click);
            // 
            // gotoPlalyistToolStripMenuItem
            // 
            this.gotoPlalyistToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.gotoPlalyistToolStripMenuItem.Name = "gotoPlalyistToolStripMenuItem";
            this.gotoPlalyistToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.gotoPlalyistToolStripMenuItem.Text = "Goto Plalyist";
            // 
            // Duration
            // 
            this.Duration.ContextMenuStrip = this.remove_menu_strip;
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            this.Duration.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Duration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Duration.Width = 105;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(303, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 20);
            this.label2.TabIndex = 34;
            this.label2.Text = "COUNT SEL.";
            // 
            // countSelected
            // 
            this.countSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.countSelected.ForeColor = System.Drawing.Color.White;
            this.countSelected.Location = new System.Drawing.Point(422, 28);
            this.countSelected.Name = "countSelected";
            this.countSelected.Size = new System.Drawing.Size(43, 20);
            this.countSelected.TabIndex = 35;
            this.countSelected.Text = "0";
            // 
            // defaultFadeTime
            // 
            this.defaultFadeTime.AutoSize = true;
            this.defaultFadeTime.Checked = true;
            this.defaultFadeTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.defaultFadeTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.defaultFadeTime.Location = new System.Drawing.Point(1412, 5);
            this.defaultFadeTime.Name = "defaultFadeTime";
            this.defaultFadeTime.Size = new System.Drawing.Size(106, 17);
            this.defaultFadeTime.TabIndex = 37;
            this.defaultFadeTime.Text = "Default Fadetime";
            this.defaultFadeTime.UseVisualStyleBackColor = true;
            this.defaultFadeTime.CheckedChanged += new System.EventHandler(this.defaultFadeTime_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label1.Location = new System.Drawing.Point(1208, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 38;
            this.label1.Text = "FADETIME";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label3.Location = new System.Drawing.Point(682, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 15);
            this.label3.TabIndex = 42;
            this.label3.Text = "Start Playlist";
            // 
            // holdLastFrameChecked
            // 
            this.holdLastFrameChecked.AutoSize = true;
            this.holdLastFrameChecked.Checked = true;
            this.holdLastFrameChecked.CheckState = System.Windows.Forms.CheckState.Checked;
            this.holdLastFrameChecked.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.holdLastFrameChecked.Location = new System.Drawing.Point(1412, 29);
            this.holdLastFrameChecked.Name = "holdLastFrameChecked";
            this.holdLastFrameChecked.Size = new System.Drawing.Size(117, 17);
            this.holdLastFrameChecked.TabIndex = 43;
            this.holdLastFrameChecked.Text = "Default Hold Frame";
            this.holdLastFrameChecked.UseVisualStyleBackColor = true;
            this.holdLastFrameChecked.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // holdLastFrame
            // 
            this.holdLastFrame.Appearance = System.Windows.Forms.Appearance.Button;
            this.holdLastFrame.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.holdLastFrame.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.holdLastFrame.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.holdLastFrame.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.holdLastFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.holdLastFrame.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.holdLastFrame.Location = new System.Drawing.Point(1285, 28);
            this.holdLastFrame.Name = "holdLastFrame";
            this.holdLastFrame.Size = new System.Drawing.Size(122, 23);
            this.holdLastFrame.TabIndex = 215;
            this.holdLastFrame.Text = "Hold";
            this.holdLastFrame.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.holdLastFrame.UseVisualStyleBackColor = true;
            this.holdLastFrame.CheckedChanged += new System.EventHandler(this.holdLastFrame_CheckedChanged);
            this.holdLastFrame.MouseEnter += new System.EventHandler(this.checkBox1_MouseEnter);
            this.holdLastFrame.MouseLeave += new System.EventHandler(this.checkBox1_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label4.Location = new System.Drawing.Point(691, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 15);
            this.label4.TabIndex = 246;
            this.label4.Text = "Audio File";
            // 
            // clearAudio
            // 
            this.clearAudio.BackColor = System.Drawing.Color.Transparent;
            this.clearAudio.BackgroundImageClick = null;
            this.clearAudio.BackgroundImageHover = null;
            this.clearAudio.BackgroundImageToggle = null;
            this.clearAudio.BackgroundImageToggleClick = null;
            this.clearAudio.BackgroundImageToggleHover = null;
            this.clearAudio.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.clearAudio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.clearAudio.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.clearAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clearAudio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.clearAudio.HoverTextColor = System.Drawing.Color.White;
            this.clearAudio.Info = null;
            this.clearAudio.Location = new System.Drawing.Point(1124, 29);
            this.clearAudio.Name = "clearAudio";
            this.clearAudio.Size = new System.Drawing.Size(77, 23);
            this.clearAudio.TabIndex = 245;
            this.clearAudio.Text = "Clear Audio";
            this.clearAudio.Toggle = false;
            this.clearAudio.UseVisualStyleBackColor = false;
            this.clearAudio.Click += new System.EventHandler(this.clearAudio_Click);
            // 
            // audioFile
            // 
            this.audioFile.AllowDrop = true;
            this.audioFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.audioFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.audioFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.audioFile.BorderWidth = 1F;
            this.audioFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.audioFile.Location = new System.Drawing.Point(758, 30);
            this.audioFile.Multiline = true;
            this.audioFile.Name = "audioFile";
            this.audioFile.ReadOnly = true;
            this.audioFile.Size = new System.Drawing.Size(360, 20);
            this.audioFile.TabIndex = 244;
            this.audioFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.audioFile_DragDrop);
            this.audioFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.Dgw_DragEnter);
            // 
            // startOffset
            // 
            this.startOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.startOffset.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.startOffset.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.startOffset.BorderWidth = 2F;
            this.startOffset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.startOffset.Location = new System.Drawing.Point(758, 5);
            this.startOffset.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startOffset.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startOffset.Name = "startOffset";
            this.startOffset.Size = new System.Drawing.Size(40, 16);
            this.startOffset.TabIndex = 41;
            this.startOffset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.startOffset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.startOffset_MouseClick);
            // 
            // btn_addcomp
            // 
            this.btn_addcomp.BackColor = System.Drawing.Color.Transparent;
            this.btn_addcomp.BackgroundImage = ((System.Drawing.Image)(global::DravoRia.Properties.Resources.in_playlist_save_comp));
            this.btn_addcomp.BackgroundImageClick = global::DravoRia.Properties.Resources.in_playlist_save_comp_click;
            this.btn_addcomp.BackgroundImageHover = global::DravoRia.Properties.Resources.in_playlist_save_comp_hover;
            this.btn_addcomp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_addcomp.BackgroundImageToggle = null;
            this.btn_addcomp.BackgroundImageToggleClick = null;
            this.btn_addcomp.BackgroundImageToggleHover = null;
            this.btn_addcomp.FlatAppearance.BorderSize = 0;
            this.btn_addcomp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btn_addcomp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_addcomp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_addcomp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_addcomp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_addcomp.HoverTextColor = System.Drawing.Color.Empty;
            this.btn_addcomp.Info = null;
            this.btn_addcomp.Location = new System.Drawing.Point(210, 3);
            this.btn_addcomp.Name = "btn_addcomp";
            this.btn_addcomp.Size = new System.Drawing.Size(63, 32);
            this.btn_addcomp.TabIndex = 40;
            this.btn_addcomp.Toggle = false;
            this.toolTip1.SetToolTip(this.btn_addcomp, "save seleced row as composition");
            this.btn_addcomp.UseVisualStyleBackColor = false;
            this.btn_addcomp.Click += new System.EventHandler(this.btn_addcomp_Click);
            // 
            // global_lb
            // 
            this.global_lb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.global_lb.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.global_lb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.global_lb.BorderWidth = 0F;
            this.global_lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F);
            this.global_lb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.global_lb.Location = new System.Drawing.Point(1286, 3);
            this.global_lb.Name = "global_lb";
            this.global_lb.ReadOnly = true;
            this.global_lb.Size = new System.Drawing.Size(100, 20);
            this.global_lb.TabIndex = 39;
            this.global_lb.Text = "Global";
            // 
            // fadeTime
            // 
            this.fadeTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fadeTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.fadeTime.BorderWidth = 1F;
            this.fadeTime.Enabled = false;
            this.fadeTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.fadeTime.Location = new System.Drawing.Point(1286, 3);
            this.fadeTime.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.fadeTime.Name = "fadeTime";
            this.fadeTime.Size = new System.Drawing.Size(120, 20);
            this.fadeTime.TabIndex = 36;
            // 
            // frame
            // 
            this.frame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.frame.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.frame.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.frame.BorderWidth = 2F;
            this.frame.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.frame.Location = new System.Drawing.Point(1078, 5);
            this.frame.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.frame.Name = "frame";
            this.frame.Size = new System.Drawing.Size(30, 16);
            this.frame.TabIndex = 30;
            // 
            // second
            // 
            this.second.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.second.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.second.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.second.BorderWidth = 2F;
            this.second.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.second.Location = new System.Drawing.Point(1015, 5);
            this.second.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.second.Name = "second";
            this.second.Size = new System.Drawing.Size(30, 16);
            this.second.TabIndex = 29;
            // 
            // minute
            // 
            this.minute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.minute.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.minute.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.minute.BorderWidth = 2F;
            this.minute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.minute.Location = new System.Drawing.Point(950, 5);
            this.minute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.minute.Name = "minute";
            this.minute.Size = new System.Drawing.Size(30, 16);
            this.minute.TabIndex = 28;
            // 
            // hour
            // 
            this.hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.hour.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.hour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.hour.BorderWidth = 2F;
            this.hour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.hour.Location = new System.Drawing.Point(879, 5);
            this.hour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.hour.Name = "hour";
            this.hour.Size = new System.Drawing.Size(30, 16);
            this.hour.TabIndex = 27;
            // 
            // btn_remove
            // 
            this.btn_remove.BackColor = System.Drawing.Color.Transparent;
            this.btn_remove.BackgroundImage = ((System.Drawing.Image)(global::DravoRia.Properties.Resources.in_playlist_delete));
            this.btn_remove.BackgroundImageClick = global::DravoRia.Properties.Resources.in_playlist_delete_click;
            this.btn_remove.BackgroundImageHover = global::DravoRia.Properties.Resources.in_playlist_delete_hover;
            this.btn_remove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_remove.BackgroundImageToggle = null;
            this.btn_remove.BackgroundImageToggleClick = null;
            this.btn_remove.BackgroundImageToggleHover = null;
            this.btn_remove.FlatAppearance.BorderSize = 0;
            this.btn_remove.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btn_remove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_remove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_remove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_remove.HoverTextColor = System.Drawing.Color.Empty;
            this.btn_remove.Info = null;
            this.btn_remove.Location = new System.Drawing.Point(141, 3);
            this.btn_remove.Name = "btn_remove";
            this.btn_remove.Size = new System.Drawing.Size(63, 32);
            this.btn_remove.TabIndex = 19;
            this.btn_remove.Toggle = false;
            this.toolTip1.SetToolTip(this.btn_remove, "delete entry row");
            this.btn_remove.UseVisualStyleBackColor = false;
            this.btn_remove.Click += new System.EventHandler(this.Remove_slot_Click);
            // 
            // btn_insert
            // 
            this.btn_insert.BackColor = System.Drawing.Color.Transparent;
            this.btn_insert.BackgroundImage = ((System.Drawing.Image)(global::DravoRia.Properties.Resources.in_playlist_insert));
            this.btn_insert.BackgroundImageClick = global::DravoRia.Properties.Resources.in_playlist_insert_click;
            this.btn_insert.BackgroundImageHover = global::DravoRia.Properties.Resources.in_playlist_insert_hover;
            this.btn_insert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_insert.BackgroundImageToggle = null;
            this.btn_insert.BackgroundImageToggleClick = null;
            this.btn_insert.BackgroundImageToggleHover = null;
            this.btn_insert.FlatAppearance.BorderSize = 0;
            this.btn_insert.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btn_insert.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_insert.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_insert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_insert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_insert.HoverTextColor = System.Drawing.Color.Empty;
            this.btn_insert.Info = null;
            this.btn_insert.Location = new System.Drawing.Point(72, 3);
            this.btn_insert.Name = "btn_insert";
            this.btn_insert.Size = new System.Drawing.Size(63, 32);
            this.btn_insert.TabIndex = 18;
            this.btn_insert.Toggle = false;
            this.toolTip1.SetToolTip(this.btn_insert, "insert entry under selected row");
            this.btn_insert.UseVisualStyleBackColor = false;
            this.btn_insert.Click += new System.EventHandler(this.Insert_slot_Click);
            // 
            // btn_add
            // 
            this.btn_add.BackColor = System.Drawing.Color.Transparent;
            this.btn_add.BackgroundImage = ((System.Drawing.Image)(global::DravoRia.Properties.Resources.in_playlist_add));
            this.btn_add.BackgroundImageClick = global::DravoRia.Properties.Resources.in_playlist_add_click;
            this.btn_add.BackgroundImageHover = global::DravoRia.Properties.Resources.in_playlist_add_hover;
            this.btn_add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_add.BackgroundImageToggle = null;
            this.btn_add.BackgroundImageToggleClick = null;
            this.btn_add.BackgroundImageToggleHover = null;
            this.btn_add.FlatAppearance.BorderSize = 0;
            this.btn_add.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.btn_add.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_add.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_add.HoverTextColor = System.Drawing.Color.Empty;
            this.btn_add.Info = null;
            this.btn_add.Location = new System.Drawing.Point(3, 3);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(63, 32);
            this.btn_add.TabIndex = 17;
            this.btn_add.Toggle = false;
            this.toolTip1.SetToolTip(this.btn_add, "add entry row at bottom of playlist");
            this.btn_add.UseVisualStyleBackColor = false;
            this.btn_add.Click += new System.EventHandler(this.Add_slot_Click);
            // 
            // global_hold
            // 
            this.global_hold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.global_hold.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.global_hold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.global_hold.BorderWidth = 0F;
            this.global_hold.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F);
            this.global_hold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.global_hold.Location = new System.Drawing.Point(1286, 29);
            this.global_hold.Name = "global_hold";
            this.global_hold.ReadOnly = true;
            this.global_hold.Size = new System.Drawing.Size(120, 20);
            this.global_hold.TabIndex = 45;
            this.global_hold.Text = "Global";
            // 
            // loadNext
            // 
            this.loadNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.loadNext.Name = "loadNext";
            this.loadNext.Size = new System.Drawing.Size(155, 22);
            this.loadNext.Text = "Load Next";
            this.loadNext.Click += new System.EventHandler(this.loadNext_Click);
            // 
            // gotoNr
            // 
            this.gotoNr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.gotoNr.Name = "gotoNr";
            this.gotoNr.Size = new System.Drawing.Size(155, 22);
            this.gotoNr.Text = "Goto";
            this.gotoNr.Click += new System.EventHandler(this.gotoNr_Click);
            // 
            // subPlaylist
            // 
            this.subPlaylist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.subPlaylist.Name = "subPlaylist";
            this.subPlaylist.Size = new System.Drawing.Size(155, 22);
            this.subPlaylist.Text = "Insert Sub Playlist";
            this.subPlaylist.Click += new System.EventHandler(this.subPlaylist_Click);
            // 
            // PlaylistControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.label4);
            this.Controls.Add(this.clearAudio);
            this.Controls.Add(this.audioFile);
            this.Controls.Add(this.holdLastFrameChecked);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.startOffset);
            this.Controls.Add(this.btn_addcomp);
            this.Controls.Add(this.global_lb);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.defaultFadeTime);
            this.Controls.Add(this.fadeTime);
            this.Controls.Add(this.countSelected);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgw);
            this.Controls.Add(this.timecodeActive);
            this.Controls.Add(this.frame);
            this.Controls.Add(this.second);
            this.Controls.Add(this.minute);
            this.Controls.Add(this.hour);
            this.Controls.Add(this.ff);
            this.Controls.Add(this.ss);
            this.Controls.Add(this.mm);
            this.Controls.Add(this.hh);
            this.Controls.Add(this.Timecode);
            this.Controls.Add(this.playlist_duration);
            this.Controls.Add(this.label_time);
            this.Controls.Add(this.btn_remove);
            this.Controls.Add(this.btn_insert);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.global_hold);
            this.Controls.Add(this.holdLastFrame);
            this.Name = "PlaylistControl";
            this.Size = new System.Drawing.Size(1530, 740);
            ((System.ComponentModel.ISupportInitialize)(this.dgw)).EndInit();
            this.remove_menu_strip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.startOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fadeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.second)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_time;
        public System.Windows.Forms.Label playlist_duration;
        private System.Windows.Forms.Label Timecode;
        private System.Windows.Forms.Label hh;
        private System.Windows.Forms.Label mm;
        private System.Windows.Forms.Label ss;
        private System.Windows.Forms.Label ff;
        private DravoRia.Controls._00Generic.BMNumericUpDown hour;
        private DravoRia.Controls._00Generic.BMNumericUpDown minute;
        private DravoRia.Controls._00Generic.BMNumericUpDown second;
        private DravoRia.Controls._00Generic.BMNumericUpDown frame;
        private System.Windows.Forms.CheckBox timecodeActive;
        public System.Windows.Forms.DataGridView dgw;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label countSelected;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        public DravoRia.Controls._00Generic.BMNumericUpDown fadeTime;
        public System.Windows.Forms.CheckBox defaultFadeTime;
        private DravoRia.Controls._00Generic.BMTextBox global_lb;
        private System.Windows.Forms.ToolStripMenuItem addCompositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gotoPlalyistToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip remove_menu_strip;
        private System.Windows.Forms.Label label3;
        public DravoRia.Controls._00Generic.BMNumericUpDown startOffset;
        private DravoRia.Controls._00Generic.BMTextBox global_hold;
        public System.Windows.Forms.CheckBox holdLastFrameChecked;
        public System.Windows.Forms.CheckBox holdLastFrame;
        public DravoRia.Controls._00Generic.BMButton btn_add;
        public DravoRia.Controls._00Generic.BMButton btn_insert;
        public DravoRia.Controls._00Generic.BMButton btn_addcomp;
        public DravoRia.Controls._00Generic.BMButton btn_remove;
        private System.Windows.Forms.DataGridViewTextBoxColumn nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private DravoRia.Controls._00Generic.BMButton clearAudio;
        public DravoRia.Controls._00Generic.BMTextBox audioFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem loadNext;
        private System.Windows.Forms.ToolStripMenuItem gotoNr;
        private System.Windows.Forms.ToolStripMenuItem subPlaylist;
    }
}
