namespace DravoRia
{
    partial class Player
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.playlist_cb = new DravoRia.Controls._00Generic.BMComboBox();
            this.playlist_play_now_label = new System.Windows.Forms.Label();
            this.playlistTimeLb = new System.Windows.Forms.Label();
            this.jumb_cb = new DravoRia.Controls._00Generic.BMComboBox();
            this.take_button = new DravoRia.Controls._00Generic.BMButton();
            this.take_fade_button = new DravoRia.Controls._00Generic.BMButton();
            this.prev_button = new DravoRia.Controls._00Generic.BMButton();
            this.play_button = new DravoRia.Controls._00Generic.BMButton();
            this.stop_button = new DravoRia.Controls._00Generic.BMButton();
            this.next_button = new DravoRia.Controls._00Generic.BMButton();
            this.jump_button = new DravoRia.Controls._00Generic.BMButton();
            this.loop_button = new DravoRia.Controls._00Generic.BMButton();
            this.opacityFull = new DravoRia.Controls._00Generic.BMButton();
            this.fade_to_black = new DravoRia.Controls._00Generic.BMButton();
            this.bmFader2 = new DravoRia.Controls._00Generic.BMFader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Text = "Playlist";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(6, 54);
            this.label2.Name = "label2";
            this.label2.Text = "On Air";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(6, 102);
            this.label3.Name = "label3";
            this.label3.Text = "Jump to";
            // 
            // playlist_cb
            // 
            this.playlist_cb.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.playlist_cb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.playlist_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.playlist_cb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.playlist_cb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.playlist_cb.HighlightTextColor = System.Drawing.Color.White;
            this.playlist_cb.Location = new System.Drawing.Point(6, 24);
            this.playlist_cb.Name = "playlist_cb";
            this.playlist_cb.Size = new System.Drawing.Size(230, 21);
            this.playlist_cb.TabIndex = 0;
            // 
            // playlist_play_now_label
            // 
            this.playlist_play_now_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.playlist_play_now_label.ForeColor = System.Drawing.Color.White;
            this.playlist_play_now_label.Location = new System.Drawing.Point(6, 72);
            this.playlist_play_now_label.Name = "playlist_play_now_label";
            this.playlist_play_now_label.Size = new System.Drawing.Size(170, 20);
            this.playlist_play_now_label.Text = "<Playlist>";
            // 
            // playlistTimeLb
            // 
            this.playlistTimeLb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.playlistTimeLb.ForeColor = System.Drawing.Color.White;
            this.playlistTimeLb.Location = new System.Drawing.Point(182, 72);
            this.playlistTimeLb.Name = "playlistTimeLb";
            this.playlistTimeLb.Size = new System.Drawing.Size(54, 20);
            this.playlistTimeLb.Text = "00:00";
            this.playlistTimeLb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jumb_cb
            // 
            this.jumb_cb.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.jumb_cb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.jumb_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jumb_cb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.jumb_cb.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.jumb_cb.HighlightTextColor = System.Drawing.Color.White;
            this.jumb_cb.Location = new System.Drawing.Point(6, 120);
            this.jumb_cb.Name = "jumb_cb";
            this.jumb_cb.Size = new System.Drawing.Size(230, 21);
            this.jumb_cb.TabIndex = 1;
            // 
            // take_button
            // 
            this.take_button.BackColor = System.Drawing.Color.Transparent;
            this.take_button.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_take_154x154;
            this.take_button.Text = "Take";
            this.take_button.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_take_click_154x154;
            this.take_button.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_take_hover_154x154;
            this.take_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.take_button.BackgroundImageToggle = null;
            this.take_button.BackgroundImageToggleClick = null;
            this.take_button.BackgroundImageToggleHover = null;
            this.take_button.FlatAppearance.BorderSize = 0;
            this.take_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.take_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.take_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.take_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.take_button.HoverTextColor = System.Drawing.Color.Empty;
            this.take_button.Info = null;
            this.take_button.Location = new System.Drawing.Point(248, 18);
            this.take_button.Name = "take_button";
            this.take_button.Size = new System.Drawing.Size(154, 154);
            this.take_button.TabIndex = 2;
            this.take_button.Toggle = false;
            this.take_button.UseVisualStyleBackColor = false;
            this.take_button.Click += new System.EventHandler(this.take_button_Click);
            // 
            // take_fade_button
            // 
            this.take_fade_button.BackColor = System.Drawing.Color.Transparent;
            this.take_fade_button.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_take_fade_154x154;
            this.take_fade_button.Text = "Take Fade";
            this.take_fade_button.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_take_fade_click_154x154;
            this.take_fade_button.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_take_fade_hover;
            this.take_fade_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.take_fade_button.BackgroundImageToggle = null;
            this.take_fade_button.BackgroundImageToggleClick = null;
            this.take_fade_button.BackgroundImageToggleHover = null;
            this.take_fade_button.FlatAppearance.BorderSize = 0;
            this.take_fade_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.take_fade_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.take_fade_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.take_fade_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.take_fade_button.HoverTextColor = System.Drawing.Color.Empty;
            this.take_fade_button.Info = null;
            this.take_fade_button.Location = new System.Drawing.Point(408, 18);
            this.take_fade_button.Name = "take_fade_button";
            this.take_fade_button.Size = new System.Drawing.Size(154, 154);
            this.take_fade_button.TabIndex = 3;
            this.take_fade_button.Toggle = false;
            this.take_fade_button.UseVisualStyleBackColor = false;
            this.take_fade_button.Click += new System.EventHandler(this.take_fade_button_Click);
            // 
            // prev_button
            // 
            this.prev_button.BackColor = System.Drawing.Color.Transparent;
            this.prev_button.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_back;
            this.prev_button.Text = "Prev";
            this.prev_button.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_back_click;
            this.prev_button.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_back_hover;
            this.prev_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.prev_button.BackgroundImageToggle = null;
            this.prev_button.BackgroundImageToggleClick = null;
            this.prev_button.BackgroundImageToggleHover = null;
            this.prev_button.FlatAppearance.BorderSize = 0;
            this.prev_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.prev_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.prev_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.prev_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prev_button.HoverTextColor = System.Drawing.Color.Empty;
            this.prev_button.Info = null;
            this.prev_button.Location = new System.Drawing.Point(578, 63);
            this.prev_button.Name = "prev_button";
            this.prev_button.Size = new System.Drawing.Size(64, 64);
            this.prev_button.TabIndex = 4;
            this.prev_button.Toggle = false;
            this.prev_button.UseVisualStyleBackColor = false;
            this.prev_button.Click += new System.EventHandler(this.prev_button_Click);
            // 
            // play_button
            // 
            this.play_button.BackColor = System.Drawing.Color.Transparent;
            this.play_button.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_play;
            this.play_button.Text = "Play";
            this.play_button.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_play_click;
            this.play_button.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_play_hover;
            this.play_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.play_button.BackgroundImageToggle = global::DravoRia.Properties.Resources.bc_player_pause;
            this.play_button.BackgroundImageToggleClick = global::DravoRia.Properties.Resources.bc_player_pause_click;
            this.play_button.BackgroundImageToggleHover = global::DravoRia.Properties.Resources.bc_player_pause_hover;
            this.play_button.FlatAppearance.BorderSize = 0;
            this.play_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.play_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.play_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.play_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.play_button.HoverTextColor = System.Drawing.Color.Empty;
            this.play_button.Info = null;
            this.play_button.Location = new System.Drawing.Point(648, 63);
            this.play_button.Name = "play_button";
            this.play_button.Size = new System.Drawing.Size(64, 64);
            this.play_button.TabIndex = 5;
            this.play_button.Toggle = true;
            this.play_button.UseVisualStyleBackColor = false;
            this.play_button.Click += new System.EventHandler(this.play_button_Click);
            // 
            // stop_button
            // 
            this.stop_button.BackColor = System.Drawing.Color.Transparent;
            this.stop_button.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_stop;
            this.stop_button.Text = "Stop";
            this.stop_button.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_stop_click;
            this.stop_button.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_stop_hover;
            this.stop_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.stop_button.BackgroundImageToggle = null;
            this.stop_button.BackgroundImageToggleClick = null;
            this.stop_button.BackgroundImageToggleHover = null;
            this.stop_button.FlatAppearance.BorderSize = 0;
            this.stop_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.stop_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.stop_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.stop_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stop_button.HoverTextColor = System.Drawing.Color.Empty;
            this.stop_button.Info = null;
            this.stop_button.Location = new System.Drawing.Point(718, 63);
            this.stop_button.Name = "stop_button";
            this.stop_button.Size = new System.Drawing.Size(64, 64);
            this.stop_button.TabIndex = 6;
            this.stop_button.Toggle = false;
            this.stop_button.UseVisualStyleBackColor = false;
            this.stop_button.Click += new System.EventHandler(this.stop_button_Click);
            // 
            // next_button
            // 
            this.next_button.BackColor = System.Drawing.Color.Transparent;
            this.next_button.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_next;
            this.next_button.Text = "Next";
            this.next_button.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_next_click;
            this.next_button.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_next_hover;
            this.next_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.next_button.BackgroundImageToggle = null;
            this.next_button.BackgroundImageToggleClick = null;
            this.next_button.BackgroundImageToggleHover = null;
            this.next_button.FlatAppearance.BorderSize = 0;
            this.next_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.next_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.next_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.next_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.next_button.HoverTextColor = System.Drawing.Color.Empty;
            this.next_button.Info = null;
            this.next_button.Location = new System.Drawing.Point(788, 63);
            this.next_button.Name = "next_button";
            this.next_button.Size = new System.Drawing.Size(64, 64);
            this.next_button.TabIndex = 7;
            this.next_button.Toggle = false;
            this.next_button.UseVisualStyleBackColor = false;
            this.next_button.Click += new System.EventHandler(this.next_button_Click);
            // 
            // jump_button
            // 
            this.jump_button.BackColor = System.Drawing.Color.Transparent;
            this.jump_button.BackgroundImage = global::DravoRia.Properties.Resources.jump_130px;
            this.jump_button.Text = "Jump";
            this.jump_button.BackgroundImageClick = global::DravoRia.Properties.Resources.jump_130px;
            this.jump_button.BackgroundImageHover = global::DravoRia.Properties.Resources.jump_hover_130px;
            this.jump_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.jump_button.BackgroundImageToggle = null;
            this.jump_button.BackgroundImageToggleClick = null;
            this.jump_button.BackgroundImageToggleHover = null;
            this.jump_button.FlatAppearance.BorderSize = 0;
            this.jump_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.jump_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.jump_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.jump_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.jump_button.HoverTextColor = System.Drawing.Color.Empty;
            this.jump_button.Info = null;
            this.jump_button.Location = new System.Drawing.Point(868, 63);
            this.jump_button.Name = "jump_button";
            this.jump_button.Size = new System.Drawing.Size(64, 64);
            this.jump_button.TabIndex = 8;
            this.jump_button.Toggle = false;
            this.jump_button.UseVisualStyleBackColor = false;
            this.jump_button.Click += new System.EventHandler(this.jump_button_Click);
            // 
            // loop_button
            // 
            this.loop_button.BackColor = System.Drawing.Color.Transparent;
            this.loop_button.BackgroundImage = global::DravoRia.Properties.Resources.loop_on_130px;
            this.loop_button.Text = "Loop";
            this.loop_button.BackgroundImageClick = global::DravoRia.Properties.Resources.loop_on_130px;
            this.loop_button.BackgroundImageHover = global::DravoRia.Properties.Resources.loop_on_hover_130px;
            this.loop_button.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.loop_button.BackgroundImageToggle = global::DravoRia.Properties.Resources.loop_off_130px;
            this.loop_button.BackgroundImageToggleClick = global::DravoRia.Properties.Resources.loop_off_130px;
            this.loop_button.BackgroundImageToggleHover = global::DravoRia.Properties.Resources.loop_off_hover_130px;
            this.loop_button.FlatAppearance.BorderSize = 0;
            this.loop_button.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.loop_button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.loop_button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.loop_button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loop_button.HoverTextColor = System.Drawing.Color.Empty;
            this.loop_button.Info = null;
            this.loop_button.Location = new System.Drawing.Point(938, 63);
            this.loop_button.Name = "loop_button";
            this.loop_button.Size = new System.Drawing.Size(64, 64);
            this.loop_button.TabIndex = 9;
            this.loop_button.Toggle = true;
            this.loop_button.UseVisualStyleBackColor = false;
            this.loop_button.Click += new System.EventHandler(this.loop_button_Click);
            // 
            // opacityFull
            // 
            this.opacityFull.BackColor = System.Drawing.Color.Transparent;
            this.opacityFull.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_lampe_an;
            this.opacityFull.Text = "Full";
            this.opacityFull.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_lampe_an_click;
            this.opacityFull.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_lampe_an_hover;
            this.opacityFull.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.opacityFull.BackgroundImageToggle = null;
            this.opacityFull.BackgroundImageToggleClick = null;
            this.opacityFull.BackgroundImageToggleHover = null;
            this.opacityFull.FlatAppearance.BorderSize = 0;
            this.opacityFull.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.opacityFull.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.opacityFull.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.opacityFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.opacityFull.HoverTextColor = System.Drawing.Color.Empty;
            this.opacityFull.Info = null;
            this.opacityFull.Location = new System.Drawing.Point(1018, 28);
            this.opacityFull.Name = "opacityFull";
            this.opacityFull.Size = new System.Drawing.Size(64, 64);
            this.opacityFull.TabIndex = 10;
            this.opacityFull.Toggle = false;
            this.opacityFull.UseVisualStyleBackColor = false;
            this.opacityFull.Click += new System.EventHandler(this.opacityFull_Click);
            // 
            // fade_to_black
            // 
            this.fade_to_black.BackColor = System.Drawing.Color.Transparent;
            this.fade_to_black.BackgroundImage = global::DravoRia.Properties.Resources.bc_player_lampe_aus;
            this.fade_to_black.Text = "Black";
            this.fade_to_black.BackgroundImageClick = global::DravoRia.Properties.Resources.bc_player_lampe_aus_click;
            this.fade_to_black.BackgroundImageHover = global::DravoRia.Properties.Resources.bc_player_lampe_aus_hover;
            this.fade_to_black.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.fade_to_black.BackgroundImageToggle = null;
            this.fade_to_black.BackgroundImageToggleClick = null;
            this.fade_to_black.BackgroundImageToggleHover = null;
            this.fade_to_black.FlatAppearance.BorderSize = 0;
            this.fade_to_black.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.fade_to_black.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.fade_to_black.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.fade_to_black.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fade_to_black.HoverTextColor = System.Drawing.Color.Empty;
            this.fade_to_black.Info = null;
            this.fade_to_black.Location = new System.Drawing.Point(1018, 98);
            this.fade_to_black.Name = "fade_to_black";
            this.fade_to_black.Size = new System.Drawing.Size(64, 64);
            this.fade_to_black.TabIndex = 11;
            this.fade_to_black.Toggle = false;
            this.fade_to_black.UseVisualStyleBackColor = false;
            this.fade_to_black.Click += new System.EventHandler(this.fade_to_black_Click);
            // 
            // bmFader2
            // 
            this.bmFader2.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.bmFader2.FaderBackColor = System.Drawing.Color.Gray;
            this.bmFader2.FaderBorderColor = System.Drawing.Color.DarkGreen;
            this.bmFader2.FaderBorderWidth = 2;
            this.bmFader2.FaderHeight = 6;
            this.bmFader2.Location = new System.Drawing.Point(1092, 10);
            this.bmFader2.Maximum = 100;
            this.bmFader2.MinColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.bmFader2.Minimum = 0;
            this.bmFader2.Name = "bmFader2";
            this.bmFader2.Size = new System.Drawing.Size(34, 170);
            this.bmFader2.TabIndex = 12;
            this.bmFader2.Value = 100;
            this.bmFader2.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // Player
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.playlist_cb);
            this.Controls.Add(this.playlist_play_now_label);
            this.Controls.Add(this.playlistTimeLb);
            this.Controls.Add(this.jumb_cb);
            this.Controls.Add(this.take_button);
            this.Controls.Add(this.take_fade_button);
            this.Controls.Add(this.prev_button);
            this.Controls.Add(this.play_button);
            this.Controls.Add(this.stop_button);
            this.Controls.Add(this.next_button);
            this.Controls.Add(this.jump_button);
            this.Controls.Add(this.loop_button);
            this.Controls.Add(this.opacityFull);
            this.Controls.Add(this.fade_to_black);
            this.Controls.Add(this.bmFader2);
            this.Name = "Player";
            this.Size = new System.Drawing.Size(1140, 190);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public DravoRia.Controls._00Generic.BMComboBox playlist_cb;
        public System.Windows.Forms.Label playlist_play_now_label;
        public System.Windows.Forms.Label playlistTimeLb;
        public DravoRia.Controls._00Generic.BMComboBox jumb_cb;
        public DravoRia.Controls._00Generic.BMButton take_button;
        public DravoRia.Controls._00Generic.BMButton take_fade_button;
        public DravoRia.Controls._00Generic.BMButton prev_button;
        public DravoRia.Controls._00Generic.BMButton play_button;
        public DravoRia.Controls._00Generic.BMButton stop_button;
        public DravoRia.Controls._00Generic.BMButton next_button;
        public DravoRia.Controls._00Generic.BMButton jump_button;
        public DravoRia.Controls._00Generic.BMButton loop_button;
        public DravoRia.Controls._00Generic.BMButton opacityFull;
        public DravoRia.Controls._00Generic.BMButton fade_to_black;
        public DravoRia.Controls._00Generic.BMFader bmFader2;
    }
}
