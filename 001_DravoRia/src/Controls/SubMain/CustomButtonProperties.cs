using DravoRia.Controls._00Generic;
using System;
using System.Windows.Forms;

namespace DravoRia.Controls.SubMain
{
    public partial class CustomButtonProperties : Form
    {
        public CustomButtonProperties()
        {
            InitializeComponent();
        }

        public void init(Form34 mainForm)
        {
            Skinning.setSkin(this, mainForm.privateFonts);
        }

        public void initBtn(BMButton btn)
        {
            mBtn = btn;
            if(mBtn.Tag != null)
            {
                command.Text = mBtn.Tag.ToString();
            }
            widthNum.Value = mBtn.Width;
            heightNum.Value = mBtn.Height;
            btn_text.Text = mBtn.Text;
            bmTextBox1.Text = mBtn.Name;
        }

        private void btn_text_TextChanged(object sender, EventArgs e)
        {
            mBtn.Text = btn_text.Text;
        }

        private void heightNum_ValueChanged(object sender, EventArgs e)
        {
            mBtn.Height = (int)heightNum.Value;
        }

        private void widthNum_ValueChanged(object sender, EventArgs e)
        {
            mBtn.Width = (int)(widthNum.Value);
        }

        private void command_TextChanged(object sender, EventArgs e)
        {
            if(command.Text == "") { 
                mBtn.Tag = null;
            }
            mBtn.Tag = command.Text;
        }

        private void bmTextBox1_TextChanged(object sender, EventArgs e)
        {
            mBtn.Name = bmTextBox1.Text;
        }
    }
}
