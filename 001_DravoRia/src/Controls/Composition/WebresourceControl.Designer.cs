namespace DravoRia.Controls.Composition
{
    partial class WebresourceControl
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
            this.name_lb = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.height = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.width = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.url = new DravoRia.Controls._00Generic.BMTextBox();
            this.close_btn = new DravoRia.Controls._00Generic.BMButton();
            this.fps = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fps)).BeginInit();
            this.SuspendLayout();
            // 
            // name_lb
            // 
            this.name_lb.AutoSize = true;
            this.name_lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 18.25F);
            this.name_lb.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.name_lb.Location = new System.Drawing.Point(3, 96);
            this.name_lb.Name = "name_lb";
            this.name_lb.Size = new System.Drawing.Size(86, 29);
            this.name_lb.TabIndex = 215;
            this.name_lb.Text = "NAME";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label25.Location = new System.Drawing.Point(5, 160);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 13);
            this.label25.TabIndex = 219;
            this.label25.Text = "URL";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label1.Location = new System.Drawing.Point(5, 291);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 220;
            this.label1.Text = "Width:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label2.Location = new System.Drawing.Point(2, 313);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 221;
            this.label2.Text = "Height:";
            // 
            // height
            // 
            this.height.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.height.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.height.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.height.BorderWidth = 2F;
            this.height.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.height.Location = new System.Drawing.Point(49, 313);
            this.height.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.height.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.height.Name = "height";
            this.height.Size = new System.Drawing.Size(120, 16);
            this.height.TabIndex = 218;
            this.height.Value = new decimal(new int[] {
            1080,
            0,
            0,
            0});
            // 
            // width
            // 
            this.width.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.width.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.width.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.width.BorderWidth = 2F;
            this.width.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.width.Location = new System.Drawing.Point(49, 291);
            this.width.Maximum = new decimal(new int[] {
            16000,
            0,
            0,
            0});
            this.width.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.width.Name = "width";
            this.width.Size = new System.Drawing.Size(120, 16);
            this.width.TabIndex = 217;
            this.width.Value = new decimal(new int[] {
            1920,
            0,
            0,
            0});
            // 
            // url
            // 
            this.url.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.url.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.url.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.url.BorderWidth = 1F;
            this.url.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.url.Location = new System.Drawing.Point(8, 176);
            this.url.Name = "url";
            this.url.Size = new System.Drawing.Size(249, 13);
            this.url.TabIndex = 216;
            this.url.TextChanged += new System.EventHandler(this.url_TextChanged);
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
            this.close_btn.Location = new System.Drawing.Point(3, 470);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(142, 44);
            this.close_btn.TabIndex = 5;
            this.close_btn.Text = "Close";
            this.close_btn.Toggle = false;
            this.close_btn.UseVisualStyleBackColor = false;
            this.close_btn.Click += new System.EventHandler(this.close_btn_Click);
            // 
            // fps
            // 
            this.fps.BackColor = System.Drawing.Color.FromArgb(54, 64, 64);
            this.fps.BorderColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.fps.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fps.BorderWidth = 2F;
            this.fps.ForeColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.fps.Location = new System.Drawing.Point(49, 358);
            this.fps.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.fps.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.fps.Name = "fps";
            this.fps.Size = new System.Drawing.Size(120, 16);
            this.fps.TabIndex = 222;
            this.fps.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.label3.Location = new System.Drawing.Point(13, 361);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 223;
            this.label3.Text = "FPS:";
            // 
            // WebresourceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.fps);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.height);
            this.Controls.Add(this.width);
            this.Controls.Add(this.url);
            this.Controls.Add(this.name_lb);
            this.Controls.Add(this.close_btn);
            this.Name = "WebresourceControl";
            this.Size = new System.Drawing.Size(1590, 740);
            ((System.ComponentModel.ISupportInitialize)(this.height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fps)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DravoRia.Controls._00Generic.BMButton close_btn;
        public System.Windows.Forms.Label name_lb;
        private DravoRia.Controls._00Generic.BMTextBox url;
        public DravoRia.Controls._00Generic.BMNumericUpDown width;
        public DravoRia.Controls._00Generic.BMNumericUpDown height;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public DravoRia.Controls._00Generic.BMNumericUpDown fps;
        private System.Windows.Forms.Label label3;
    }
}
