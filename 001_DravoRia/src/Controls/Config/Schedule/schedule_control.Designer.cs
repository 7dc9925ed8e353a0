namespace DravoRia.Controls.Config.Schedule
{
    partial class schedule_control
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
            this.active = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.code = new DravoRia.Controls._00Generic.BMTextBox();
            this.removeBtn = new DravoRia.Controls._00Generic.BMButton();
            this.SuspendLayout();
            // 
            // active
            // 
            this.active.AutoSize = true;
            this.active.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.active.Location = new System.Drawing.Point(3, 6);
            this.active.Name = "active";
            this.active.Size = new System.Drawing.Size(56, 17);
            this.active.TabIndex = 0;
            this.active.Text = "Active";
            this.active.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(65, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 20);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // code
            // 
            this.code.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.code.BorderColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.code.BorderWidth = 1F;
            this.code.ForeColor = System.Drawing.Color.FromArgb(43, 182, 115);
            this.code.Location = new System.Drawing.Point(201, 4);
            this.code.Multiline = true;
            this.code.Name = "code";
            this.code.Size = new System.Drawing.Size(400, 40);
            this.code.TabIndex = 2;
            // 
            // removeBtn
            // 
            this.removeBtn.BackColor = System.Drawing.Color.FromArgb(42, 181, 115);
            this.removeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeBtn.ForeColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.removeBtn.Location = new System.Drawing.Point(607, 4);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(23, 23);
            this.removeBtn.TabIndex = 3;
            this.removeBtn.Text = "X";
            this.removeBtn.UseVisualStyleBackColor = false;
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // schedule_control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 34, 34);
            this.Controls.Add(this.active);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.code);
            this.Controls.Add(this.removeBtn);
            this.Name = "schedule_control";
            this.Size = new System.Drawing.Size(636, 48);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox active;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        public DravoRia.Controls._00Generic.BMTextBox code;
        private DravoRia.Controls._00Generic.BMButton removeBtn;
    }
}
