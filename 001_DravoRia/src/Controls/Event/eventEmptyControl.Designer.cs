namespace DravoRia.Controls.Event
{
    partial class eventEmptyControl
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
            this.bmPanel1 = new DravoRia.Controls._00Generic.BMPanel();
            this.clear_lb = new System.Windows.Forms.Label();
            this.bmPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bmPanel1
            // 
            this.bmPanel1.AllowDrop = true;
            this.bmPanel1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bmPanel1.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.bmPanel1.BorderWidth = 1F;
            this.bmPanel1.Controls.Add(this.clear_lb);
            this.bmPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bmPanel1.Location = new System.Drawing.Point(0, 0);
            this.bmPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.bmPanel1.Name = "bmPanel1";
            this.bmPanel1.Size = new System.Drawing.Size(106, 56);
            this.bmPanel1.TabIndex = 0;
            this.bmPanel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.bmPanel1_DragDrop);
            this.bmPanel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.bmPanel1_DragEnter);
            this.bmPanel1.DragLeave += new System.EventHandler(this.bmPanel1_DragLeave);
            // 
            // clear_lb
            // 
            this.clear_lb.AllowDrop = true;
            this.clear_lb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clear_lb.ForeColor = System.Drawing.Color.Gray;
            this.clear_lb.Location = new System.Drawing.Point(0, 0);
            this.clear_lb.Name = "clear_lb";
            this.clear_lb.Size = new System.Drawing.Size(106, 56);
            this.clear_lb.TabIndex = 0;
            this.clear_lb.Text = "empty";
            this.clear_lb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.clear_lb.DragDrop += new System.Windows.Forms.DragEventHandler(this.bmPanel1_DragDrop);
            this.clear_lb.DragEnter += new System.Windows.Forms.DragEventHandler(this.bmPanel1_DragEnter);
            this.clear_lb.DragLeave += new System.EventHandler(this.bmPanel1_DragLeave);
            // 
            // eventEmptyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bmPanel1);
            this.Name = "eventEmptyControl";
            this.Size = new System.Drawing.Size(106, 56);
            this.bmPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DravoRia.Controls._00Generic.BMPanel bmPanel1;
        private System.Windows.Forms.Label clear_lb;
    }
}
