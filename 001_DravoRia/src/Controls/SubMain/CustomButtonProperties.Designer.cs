namespace DravoRia.Controls.SubMain
{
    partial class CustomButtonProperties
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DravoRia.Controls._00Generic.BMButton mBtn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        public DravoRia.Controls._00Generic.BMNumericUpDown heightNum;
        public DravoRia.Controls._00Generic.BMNumericUpDown widthNum;
        private System.Windows.Forms.Label label2;
        public DravoRia.Controls._00Generic.BMTextBox command;
        private System.Windows.Forms.Label label10;
        public DravoRia.Controls._00Generic.BMTextBox btn_text;
        public DravoRia.Controls._00Generic.BMTextBox bmTextBox1;
        private System.Windows.Forms.Label label1;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.heightNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.widthNum = new DravoRia.Controls._00Generic.BMNumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.command = new DravoRia.Controls._00Generic.BMTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btn_text = new DravoRia.Controls._00Generic.BMTextBox();
            this.bmTextBox1 = new DravoRia.Controls._00Generic.BMTextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.heightNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNum)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label4.Location = new System.Drawing.Point(22, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 234;
            this.label4.Text = "Height:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label3.Location = new System.Drawing.Point(24, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 233;
            this.label3.Text = "Width:";
            // 
            // heightNum
            // 
            this.heightNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.heightNum.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.heightNum.BorderWidth = 1F;
            this.heightNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.heightNum.Location = new System.Drawing.Point(68, 62);
            this.heightNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.heightNum.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.heightNum.Name = "heightNum";
            this.heightNum.Size = new System.Drawing.Size(72, 20);
            this.heightNum.TabIndex = 232;
            this.heightNum.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.heightNum.ValueChanged += new System.EventHandler(this.heightNum_ValueChanged);
            // 
            // widthNum
            // 
            this.widthNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.widthNum.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.widthNum.BorderWidth = 1F;
            this.widthNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.widthNum.Location = new System.Drawing.Point(68, 36);
            this.widthNum.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.widthNum.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.widthNum.Name = "widthNum";
            this.widthNum.Size = new System.Drawing.Size(72, 20);
            this.widthNum.TabIndex = 231;
            this.widthNum.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.widthNum.ValueChanged += new System.EventHandler(this.widthNum_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label2.Location = new System.Drawing.Point(21, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 230;
            this.label2.Text = "Command:";
            // 
            // command
            // 
            this.command.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.command.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.command.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.command.BorderWidth = 2F;
            this.command.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.command.Location = new System.Drawing.Point(24, 141);
            this.command.Multiline = true;
            this.command.Name = "command";
            this.command.Size = new System.Drawing.Size(204, 94);
            this.command.TabIndex = 229;
            this.command.TextChanged += new System.EventHandler(this.command_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label10.Location = new System.Drawing.Point(21, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 226;
            this.label10.Text = "Text:";
            // 
            // btn_text
            // 
            this.btn_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.btn_text.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.btn_text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.btn_text.BorderWidth = 2F;
            this.btn_text.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.btn_text.Location = new System.Drawing.Point(58, 99);
            this.btn_text.Name = "btn_text";
            this.btn_text.Size = new System.Drawing.Size(90, 13);
            this.btn_text.TabIndex = 235;
            this.btn_text.TextChanged += new System.EventHandler(this.btn_text_TextChanged);
            // 
            // bmTextBox1
            // 
            this.bmTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.bmTextBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.bmTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.bmTextBox1.BorderWidth = 2F;
            this.bmTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(181)))), ((int)(((byte)(115)))));
            this.bmTextBox1.Location = new System.Drawing.Point(68, 12);
            this.bmTextBox1.Name = "bmTextBox1";
            this.bmTextBox1.Size = new System.Drawing.Size(90, 13);
            this.bmTextBox1.TabIndex = 237;
            this.bmTextBox1.TextChanged += new System.EventHandler(this.bmTextBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(182)))), ((int)(((byte)(115)))));
            this.label1.Location = new System.Drawing.Point(24, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 236;
            this.label1.Text = "Name:";
            // 
            // CustomButtonProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.ClientSize = new System.Drawing.Size(251, 246);
            this.Controls.Add(this.bmTextBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_text);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.heightNum);
            this.Controls.Add(this.widthNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.command);
            this.Controls.Add(this.label10);
            this.Name = "CustomButtonProperties";
            this.Text = "CustomButtonProperties";
            ((System.ComponentModel.ISupportInitialize)(this.heightNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widthNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
