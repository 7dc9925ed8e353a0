/*
 * Edits one remap entry made of a name, a source rectangle and a destination rectangle, loaded
 * from a JObject by setValues and saved back by getValues. init or setValues attaches the
 * RemapWindow; most edits then call back into it through sendValues, while name edits call
 * storeRemaps instead. While size is locked, the destination width and height follow the source
 * size and cannot be edited; unlocking lets them be set directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DravoRia.Controls._00Generic;
using Newtonsoft.Json.Linq;

namespace DravoRia.Controls.Config.Remap
{
	public class RemapSingleControl : UserControl
	{
		public RemapSingleControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Setting each control raises its change handler, so with size locked the sW and sH
		/// handlers copy the loaded source size into dW and dH. The window is attached last, so if
		/// init has not run, those handlers reach no window. A value outside a control's
		/// Minimum/Maximum, such as dY beyond ±10000, makes NumericUpDown throw.
		/// </summary>
		public void setValues(JObject json, RemapWindow remap)
		{
			this.textBox1.Text = (string)json["name"];
			this.unlockSize.Checked = (bool)json["unlockSize"];
			this.sX.Value = (decimal)json["sX"];
			this.sY.Value = (decimal)json["sY"];
			this.sW.Value = (decimal)json["sW"];
			this.sH.Value = (decimal)json["sH"];
			this.dX.Value = (decimal)json["dX"];
			this.dY.Value = (decimal)json["dY"];
			if (this.unlockSize.Checked)
			{
				this.dW.Value = (decimal)json["dW"];
				this.dH.Value = (decimal)json["dH"];
			}
			this.clamp.SelectedIndex = 0;
			this.remapWindow = remap;
		}

		public void init(RemapWindow remap, Form34 mainForm)
		{
			this.remapWindow = remap;
			if (mainForm != null)
			{
				Skinning.setSkin(this, mainForm.privateFonts);
			}
		}

		/// <summary>
		/// dW and dH are always written, even when locked and equal to the source size; mode is
		/// read from the window, so remapWindow must be set before this is called.
		/// </summary>
		public JObject getValues()
		{
			JObject jobject = new JObject();
			if (this.textBox1.Text == null)
			{
				jobject["name"] = "";
			}
			else
			{
				jobject["name"] = this.textBox1.Text;
			}
			jobject["unlockSize"] = this.unlockSize.Checked;
			jobject["sX"] = this.sX.Value;
			jobject["sY"] = this.sY.Value;
			jobject["sW"] = this.sW.Value;
			jobject["sH"] = this.sH.Value;
			jobject["dX"] = this.dX.Value;
			jobject["dY"] = this.dY.Value;
			jobject["dW"] = this.dW.Value;
			jobject["dH"] = this.dH.Value;
			jobject["mode"] = this.remapWindow.getSlotMode();
			return jobject;
		}

		/// <summary>
		/// The control is disposed first, and only then is the window asked to resend its values.
		/// </summary>
		private void closeBtn_Click(object sender, EventArgs e)
		{
			base.Dispose();
			this.sendValues();
		}

		/// <summary>
		/// Unlocking only enables the destination size fields. Locking also snaps dW and dH back to
		/// the source size (sW 1920 sets dW to 1920) and then sends.
		/// </summary>
		private void unlockSize_CheckedChanged(object sender, EventArgs e)
		{
			if (this.unlockSize.Checked)
			{
				this.unlockSize.ForeColor = Color.White;
				this.unlockSize.Text = "lock Size";
				this.dW.Enabled = true;
				this.dH.Enabled = true;
				return;
			}
			this.unlockSize.ForeColor = Color.FromArgb(43, 182, 115);
			this.unlockSize.Text = "unlock Size";
			this.dW.Enabled = false;
			this.dH.Enabled = false;
			this.dW.Value = this.sW.Value;
			this.dH.Value = this.sH.Value;
			this.sendValues();
		}

		private void sW_ValueChanged(object sender, EventArgs e)
		{
			if (!this.unlockSize.Checked)
			{
				this.dW.Value = this.sW.Value;
			}
			this.sendValues();
		}

		private void sH_ValueChanged(object sender, EventArgs e)
		{
			if (!this.unlockSize.Checked)
			{
				this.dH.Value = this.sH.Value;
			}
			this.sendValues();
		}

		private void sendValues()
		{
			if (this.remapWindow != null)
			{
				this.remapWindow.sendValues();
			}
		}

		/// <summary>
		/// This handler is shared by sX, sY, dX and dY.
		/// </summary>
		private void sX_ValueChanged(object sender, EventArgs e)
		{
			this.sendValues();
		}

		/// <summary>
		/// This handler also handles dW changes. While locked, those changes come from the sW and
		/// sH handlers, which send on their own.
		/// </summary>
		private void dH_ValueChanged(object sender, EventArgs e)
		{
			if (this.unlockSize.Checked)
			{
				this.sendValues();
			}
		}

		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			if (this.remapWindow != null)
			{
				this.remapWindow.storeRemaps();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.bmPanel1 = new BMPanel();
			this.label3 = new Label();
			this.label4 = new Label();
			this.sH = new BMNumericUpDown();
			this.label5 = new Label();
			this.sW = new BMNumericUpDown();
			this.label2 = new Label();
			this.label1 = new Label();
			this.sY = new BMNumericUpDown();
			this.label7 = new Label();
			this.sX = new BMNumericUpDown();
			this.label6 = new Label();
			this.label8 = new Label();
			this.bmPanel2 = new BMPanel();
			this.unlockSize = new CheckBox();
			this.label9 = new Label();
			this.label10 = new Label();
			this.dH = new BMNumericUpDown();
			this.label11 = new Label();
			this.dW = new BMNumericUpDown();
			this.label12 = new Label();
			this.label13 = new Label();
			this.dY = new BMNumericUpDown();
			this.label14 = new Label();
			this.dX = new BMNumericUpDown();
			this.closeBtn = new BMButton();
			this.label15 = new Label();
			this.textBox1 = new BMTextBox();
			this.clamp = new BMComboBox();
			this.bmPanel1.SuspendLayout();
			this.sH.BeginInit();
			this.sW.BeginInit();
			this.sY.BeginInit();
			this.sX.BeginInit();
			this.bmPanel2.SuspendLayout();
			this.dH.BeginInit();
			this.dW.BeginInit();
			this.dY.BeginInit();
			this.dX.BeginInit();
			base.SuspendLayout();
			this.bmPanel1.BorderColor = Color.FromArgb(43, 182, 115);
			this.bmPanel1.BorderWidth = 2f;
			this.bmPanel1.Controls.Add(this.label3);
			this.bmPanel1.Controls.Add(this.label4);
			this.bmPanel1.Controls.Add(this.sH);
			this.bmPanel1.Controls.Add(this.label5);
			this.bmPanel1.Controls.Add(this.sW);
			this.bmPanel1.Controls.Add(this.label2);
			this.bmPanel1.Controls.Add(this.label1);
			this.bmPanel1.Controls.Add(this.sY);
			this.bmPanel1.Controls.Add(this.label7);
			this.bmPanel1.Controls.Add(this.sX);
			this.bmPanel1.Location = new Point(3, 45);
			this.bmPanel1.Name = "bmPanel1";
			this.bmPanel1.Size = new Size(320, 92);
			this.bmPanel1.TabIndex = 0;
			this.label3.AutoSize = true;
			this.label3.ForeColor = Color.FromArgb(43, 182, 115);
			this.label3.Location = new Point(186, 9);
			this.label3.Name = "label3";
			this.label3.Size = new Size(31, 13);
			this.label3.TabIndex = 221;
			this.label3.Text = "SIZE";
			this.label4.AutoSize = true;
			this.label4.ForeColor = Color.FromArgb(43, 182, 115);
			this.label4.Location = new Point(154, 62);
			this.label4.Name = "label4";
			this.label4.Size = new Size(48, 13);
			this.label4.TabIndex = 220;
			this.label4.Text = "HEIGHT";
			this.sH.BackColor = Color.FromArgb(24, 34, 34);
			this.sH.BorderColor = Color.FromArgb(43, 182, 115);
			this.sH.BorderWidth = 1f;
			this.sH.ForeColor = Color.FromArgb(43, 182, 115);
			this.sH.Location = new Point(203, 60);
			this.sH.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.sH.Name = "sH";
			this.sH.Size = new Size(72, 20);
			this.sH.TabIndex = 219;
			this.sH.Value = new decimal(new int[]
			{
				1080,
				0,
				0,
				0
			});
			this.sH.ValueChanged += new EventHandler(this.sH_ValueChanged);
			this.label5.AutoSize = true;
			this.label5.ForeColor = Color.FromArgb(43, 182, 115);
			this.label5.Location = new Point(154, 36);
			this.label5.Name = "label5";
			this.label5.Size = new Size(44, 13);
			this.label5.TabIndex = 218;
			this.label5.Text = "WIDTH";
			this.sW.BackColor = Color.FromArgb(24, 34, 34);
			this.sW.BorderColor = Color.FromArgb(43, 182, 115);
			this.sW.BorderWidth = 1f;
			this.sW.ForeColor = Color.FromArgb(43, 182, 115);
			this.sW.Location = new Point(203, 34);
			this.sW.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.sW.Name = "sW";
			this.sW.Size = new Size(72, 20);
			this.sW.TabIndex = 217;
			this.sW.Value = new decimal(new int[]
			{
				1920,
				0,
				0,
				0
			});
			this.sW.ValueChanged += new EventHandler(this.sW_ValueChanged);
			this.label2.AutoSize = true;
			this.label2.ForeColor = Color.FromArgb(43, 182, 115);
			this.label2.Location = new Point(32, 9);
			this.label2.Name = "label2";
			this.label2.Size = new Size(58, 13);
			this.label2.TabIndex = 216;
			this.label2.Text = "POSITION";
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.FromArgb(43, 182, 115);
			this.label1.Location = new Point(18, 62);
			this.label1.Name = "label1";
			this.label1.Size = new Size(14, 13);
			this.label1.TabIndex = 215;
			this.label1.Text = "Y";
			this.sY.BackColor = Color.FromArgb(24, 34, 34);
			this.sY.BorderColor = Color.FromArgb(43, 182, 115);
			this.sY.BorderWidth = 1f;
			this.sY.ForeColor = Color.FromArgb(43, 182, 115);
			this.sY.Location = new Point(49, 60);
			this.sY.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.sY.Minimum = new decimal(new int[]
			{
				100000,
				0,
				0,
				int.MinValue
			});
			this.sY.Name = "sY";
			this.sY.Size = new Size(72, 20);
			this.sY.TabIndex = 214;
			this.sY.ValueChanged += new EventHandler(this.sX_ValueChanged);
			this.label7.AutoSize = true;
			this.label7.ForeColor = Color.FromArgb(43, 182, 115);
			this.label7.Location = new Point(18, 36);
			this.label7.Name = "label7";
			this.label7.Size = new Size(14, 13);
			this.label7.TabIndex = 213;
			this.label7.Text = "X";
			this.sX.BackColor = Color.FromArgb(24, 34, 34);
			this.sX.BorderColor = Color.FromArgb(43, 182, 115);
			this.sX.BorderWidth = 1f;
			this.sX.ForeColor = Color.FromArgb(43, 182, 115);
			this.sX.Location = new Point(49, 34);
			this.sX.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.sX.Minimum = new decimal(new int[]
			{
				100000,
				0,
				0,
				int.MinValue
			});
			this.sX.Name = "sX";
			this.sX.Size = new Size(72, 20);
			this.sX.TabIndex = 212;
			this.sX.ValueChanged += new EventHandler(this.sX_ValueChanged);
			this.label6.AutoSize = true;
			this.label6.ForeColor = Color.FromArgb(43, 182, 115);
			this.label6.Location = new Point(3, 29);
			this.label6.Name = "label6";
			this.label6.Size = new Size(52, 13);
			this.label6.TabIndex = 222;
			this.label6.Text = "SOURCE";
			this.label8.AutoSize = true;
			this.label8.ForeColor = Color.FromArgb(43, 182, 115);
			this.label8.Location = new Point(340, 29);
			this.label8.Name = "label8";
			this.label8.Size = new Size(80, 13);
			this.label8.TabIndex = 224;
			this.label8.Text = "DESTINATION";
			this.bmPanel2.BorderColor = Color.FromArgb(43, 182, 115);
			this.bmPanel2.BorderWidth = 2f;
			this.bmPanel2.Controls.Add(this.unlockSize);
			this.bmPanel2.Controls.Add(this.label9);
			this.bmPanel2.Controls.Add(this.label10);
			this.bmPanel2.Controls.Add(this.dH);
			this.bmPanel2.Controls.Add(this.label11);
			this.bmPanel2.Controls.Add(this.dW);
			this.bmPanel2.Controls.Add(this.label12);
			this.bmPanel2.Controls.Add(this.label13);
			this.bmPanel2.Controls.Add(this.dY);
			this.bmPanel2.Controls.Add(this.label14);
			this.bmPanel2.Controls.Add(this.dX);
			this.bmPanel2.Location = new Point(340, 45);
			this.bmPanel2.Name = "bmPanel2";
			this.bmPanel2.Size = new Size(320, 92);
			this.bmPanel2.TabIndex = 223;
			this.unlockSize.Appearance = Appearance.Button;
			this.unlockSize.AutoSize = true;
			this.unlockSize.FlatAppearance.BorderColor = Color.FromArgb(43, 182, 115);
			this.unlockSize.FlatAppearance.CheckedBackColor = Color.FromArgb(43, 182, 115);
			this.unlockSize.FlatStyle = FlatStyle.Flat;
			this.unlockSize.ForeColor = Color.FromArgb(43, 182, 115);
			this.unlockSize.Location = new Point(245, 5);
			this.unlockSize.Name = "unlockSize";
			this.unlockSize.Size = new Size(72, 23);
			this.unlockSize.TabIndex = 228;
			this.unlockSize.Text = "unlock Size";
			this.unlockSize.UseVisualStyleBackColor = true;
			this.unlockSize.CheckedChanged += new EventHandler(this.unlockSize_CheckedChanged);
			this.label9.AutoSize = true;
			this.label9.ForeColor = Color.FromArgb(43, 182, 115);
			this.label9.Location = new Point(186, 9);
			this.label9.Name = "label9";
			this.label9.Size = new Size(31, 13);
			this.label9.TabIndex = 221;
			this.label9.Text = "SIZE";
			this.label10.AutoSize = true;
			this.label10.ForeColor = Color.FromArgb(43, 182, 115);
			this.label10.Location = new Point(154, 62);
			this.label10.Name = "label10";
			this.label10.Size = new Size(48, 13);
			this.label10.TabIndex = 220;
			this.label10.Text = "HEIGHT";
			this.dH.BackColor = Color.FromArgb(24, 34, 34);
			this.dH.BorderColor = Color.FromArgb(43, 182, 115);
			this.dH.BorderWidth = 1f;
			this.dH.Enabled = false;
			this.dH.ForeColor = Color.FromArgb(43, 182, 115);
			this.dH.Location = new Point(203, 60);
			this.dH.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.dH.Name = "dH";
			this.dH.Size = new Size(72, 20);
			this.dH.TabIndex = 219;
			this.dH.Value = new decimal(new int[]
			{
				1080,
				0,
				0,
				0
			});
			this.dH.ValueChanged += new EventHandler(this.dH_ValueChanged);
			this.label11.AutoSize = true;
			this.label11.ForeColor = Color.FromArgb(43, 182, 115);
			this.label11.Location = new Point(154, 36);
			this.label11.Name = "label11";
			this.label11.Size = new Size(44, 13);
			this.label11.TabIndex = 218;
			this.label11.Text = "WIDTH";
			this.dW.BackColor = Color.FromArgb(24, 34, 34);
			this.dW.BorderColor = Color.FromArgb(43, 182, 115);
			this.dW.BorderWidth = 1f;
			this.dW.Enabled = false;
			this.dW.ForeColor = Color.FromArgb(43, 182, 115);
			this.dW.Location = new Point(203, 34);
			this.dW.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.dW.Name = "dW";
			this.dW.Size = new Size(72, 20);
			this.dW.TabIndex = 217;
			this.dW.Value = new decimal(new int[]
			{
				1920,
				0,
				0,
				0
			});
			this.dW.ValueChanged += new EventHandler(this.dH_ValueChanged);
			this.label12.AutoSize = true;
			this.label12.ForeColor = Color.FromArgb(43, 182, 115);
			this.label12.Location = new Point(32, 9);
			this.label12.Name = "label12";
			this.label12.Size = new Size(58, 13);
			this.label12.TabIndex = 216;
			this.label12.Text = "POSITION";
			this.label13.AutoSize = true;
			this.label13.ForeColor = Color.FromArgb(43, 182, 115);
			this.label13.Location = new Point(18, 62);
			this.label13.Name = "label13";
			this.label13.Size = new Size(14, 13);
			this.label13.TabIndex = 215;
			this.label13.Text = "Y";
			this.dY.BackColor = Color.FromArgb(24, 34, 34);
			this.dY.BorderColor = Color.FromArgb(43, 182, 115);
			this.dY.BorderWidth = 1f;
			this.dY.ForeColor = Color.FromArgb(43, 182, 115);
			this.dY.Location = new Point(49, 60);
			this.dY.Maximum = new decimal(new int[]
			{
				10000,
				0,
				0,
				0
			});
			this.dY.Minimum = new decimal(new int[]
			{
				10000,
				0,
				0,
				int.MinValue
			});
			this.dY.Name = "dY";
			this.dY.Size = new Size(72, 20);
			this.dY.TabIndex = 214;
			this.dY.ValueChanged += new EventHandler(this.sX_ValueChanged);
			this.label14.AutoSize = true;
			this.label14.ForeColor = Color.FromArgb(43, 182, 115);
			this.label14.Location = new Point(18, 36);
			this.label14.Name = "label14";
			this.label14.Size = new Size(14, 13);
			this.label14.TabIndex = 213;
			this.label14.Text = "X";
			this.dX.BackColor = Color.FromArgb(24, 34, 34);
			this.dX.BorderColor = Color.FromArgb(43, 182, 115);
			this.dX.BorderWidth = 1f;
			this.dX.ForeColor = Color.FromArgb(43, 182, 115);
			this.dX.Location = new Point(49, 34);
			this.dX.Maximum = new decimal(new int[]
			{
				100000,
				0,
				0,
				0
			});
			this.dX.Minimum = new decimal(new int[]
			{
				100000,
				0,
				0,
				int.MinValue
			});
			this.dX.Name = "dX";
			this.dX.Size = new Size(72, 20);
			this.dX.TabIndex = 212;
			this.dX.ValueChanged += new EventHandler(this.sX_ValueChanged);
			this.closeBtn.BackColor = Color.FromArgb(24, 34, 34);
			this.closeBtn.BackgroundImageClick = null;
			this.closeBtn.BackgroundImageHover = null;
			this.closeBtn.BackgroundImageToggle = null;
			this.closeBtn.BackgroundImageToggleClick = null;
			this.closeBtn.BackgroundImageToggleHover = null;
			this.closeBtn.FlatAppearance.BorderColor = Color.FromArgb(43, 182, 115);
			this.closeBtn.FlatAppearance.BorderSize = 0;
			this.closeBtn.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.closeBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.closeBtn.FlatStyle = FlatStyle.Flat;
			this.closeBtn.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.closeBtn.ForeColor = Color.FromArgb(191, 30, 30);
			this.closeBtn.HoverTextColor = Color.FromArgb(255, 192, 0);
			this.closeBtn.Info = null;
			this.closeBtn.Location = new Point(661, 3);
			this.closeBtn.Name = "closeBtn";
			this.closeBtn.Size = new Size(22, 26);
			this.closeBtn.TabIndex = 225;
			this.closeBtn.Text = "X";
			this.closeBtn.TextAlign = ContentAlignment.TopLeft;
			this.closeBtn.Toggle = false;
			this.closeBtn.UseVisualStyleBackColor = false;
			this.closeBtn.Click += new EventHandler(this.closeBtn_Click);
			this.label15.AutoSize = true;
			this.label15.ForeColor = Color.FromArgb(43, 182, 115);
			this.label15.Location = new Point(3, 3);
			this.label15.Name = "label15";
			this.label15.Size = new Size(38, 13);
			this.label15.TabIndex = 227;
			this.label15.Text = "NAME";
			this.textBox1.BackColor = Color.FromArgb(24, 34, 34);
			this.textBox1.BorderColor = Color.FromArgb(43, 182, 115);
			this.textBox1.BorderStyle = BorderStyle.None;
			this.textBox1.BorderWidth = 1f;
			this.textBox1.ForeColor = Color.FromArgb(43, 182, 115);
			this.textBox1.Location = new Point(47, 3);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new Size(276, 13);
			this.textBox1.TabIndex = 226;
			this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
			this.clamp.BackColor = Color.FromArgb(54, 64, 64);
			this.clamp.DrawMode = DrawMode.OwnerDrawFixed;
			this.clamp.DropDownStyle = ComboBoxStyle.DropDownList;
			this.clamp.Font = new Font("Segoe UI", 9f);
			this.clamp.FormattingEnabled = true;
			this.clamp.HighlightTextColor = Color.White;
			this.clamp.Items.AddRange(new object[]
			{
				"Clamp To Edges",
				"Repeat",
				"Mirrored Repeat",
				"Clamp To Border"
			});
			this.clamp.Location = new Point(476, 0);
			this.clamp.Name = "clamp";
			this.clamp.Size = new Size(121, 24);
			this.clamp.TabIndex = 228;
			this.clamp.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(24, 34, 34);
			base.Controls.Add(this.clamp);
			base.Controls.Add(this.label15);
			base.Controls.Add(this.textBox1);
			base.Controls.Add(this.closeBtn);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.bmPanel2);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.bmPanel1);
			base.Name = "RemapSingleControl";
			base.Size = new Size(686, 149);
			this.bmPanel1.ResumeLayout(false);
			this.bmPanel1.PerformLayout();
			this.sH.EndInit();
			this.sW.EndInit();
			this.sY.EndInit();
			this.sX.EndInit();
			this.bmPanel2.ResumeLayout(false);
			this.bmPanel2.PerformLayout();
			this.dH.EndInit();
			this.dW.EndInit();
			this.dY.EndInit();
			this.dX.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private RemapWindow remapWindow;

		private IContainer components;

		private BMPanel bmPanel1;

		private Label label3;

		private Label label4;

		public BMNumericUpDown sH;

		private Label label5;

		public BMNumericUpDown sW;

		private Label label2;

		private Label label1;

		public BMNumericUpDown sY;

		private Label label7;

		public BMNumericUpDown sX;

		private Label label6;

		private Label label8;

		private BMPanel bmPanel2;

		private Label label9;

		private Label label10;

		public BMNumericUpDown dH;

		private Label label11;

		public BMNumericUpDown dW;

		private Label label12;

		private Label label13;

		public BMNumericUpDown dY;

		private Label label14;

		public BMNumericUpDown dX;

		private BMButton closeBtn;

		private Label label15;

		public BMTextBox textBox1;

		private CheckBox unlockSize;

		private BMComboBox clamp;
	}
}
