using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DravoRia.Controls._00Generic;

namespace DravoRia
{
    /// <summary>
    /// One text layer of the engines. Its Tag is the layer id (setTag), and every edit is sent to
    /// that layer with LayerClass.Text. textBox1 holds the layer's name, which is also its Name.
    /// </summary>
    public partial class TextControl : UserControl
    {
        private Form34 mainForm;

        public TextControl()
        {
            InitializeComponent();
        }

        public void init(Form34 main)
        {
            mainForm = main;
            Skinning.setSkin(this, mainForm.privateFonts);
        }

        public void setTag(int tag)
        {
            Tag = tag;
        }

        public int[] position
        {
            get
            {
                return new int[] { (int)posX.Value, (int)posY.Value };
            }
            set
            {
                posX.Value = value[0];
                posY.Value = value[1];
            }
        }

        public int[] color
        {
            get
            {
                return new int[] { (int)red.Value, (int)green.Value, (int)blue.Value };
            }
        }

        /// <summary>
        /// Sends every setting of the layer, to one client or, with null, to all.
        /// </summary>
        public void sendValues(ClientsControl client = null)
        {
            send("setPos", new JArray(posX.Value, posY.Value, 0), client);
            send("scaleLayer", (int)dimensionX.Value + "|" + (int)dimensionY.Value, client);
            foreach (BMNumericUpDown num in new[] { cropLeftNum, cropRightNum, cropTopNum, cropBottomNum, softLeftNum, softRightNum, softTopNum, softBottomNum })
            {
                send(num.Name.Replace("Num", ""), num.Value, client);
            }
            send("color", new JArray(color), client);
            send("pt", pt.Value, client);
            send("autoWrap", wrap.Checked, client);
            send("wrapWidth", wrapWidth.Value, client);
            send("setOpacity", bmFader1.Value / 100d, client);
        }

        /// <summary>
        /// Nothing is sent before init and setTag have given the main form and the layer id.
        /// </summary>
        private void send(string key, object token, ClientsControl client = null)
        {
            if (mainForm == null || Tag == null)
                return;

            mainForm.client_send(client, (int)Tag, key, token, LayerClass.Text);
        }

        /// <summary>
        /// The saved name is put back into Name only, so the box takes it when the layer is placed
        /// in its panel.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            textBox1.Text = Name;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            Name = textBox1.Text;
        }

        private void position_ValueChanged(object sender, EventArgs e)
        {
            send("setPos", new JArray(posX.Value, posY.Value, 0));
        }

        private void dimension_ValueChanged(object sender, EventArgs e)
        {
            send("scaleLayer", (int)dimensionX.Value + "|" + (int)dimensionY.Value);
        }

        /// <summary>
        /// The key is the box name without "Num": cropLeftNum sends "cropLeft", softTopNum
        /// "softTop".
        /// </summary>
        private void cropSoft_ValueChanged(object sender, EventArgs e)
        {
            BMNumericUpDown num = (BMNumericUpDown)sender;
            send(num.Name.Replace("Num", ""), num.Value);
        }

        private void color_ValueChanged(object sender, EventArgs e)
        {
            send("color", new JArray(color));
        }

        private void pt_ValueChanged(object sender, EventArgs e)
        {
            send("pt", pt.Value);
        }

        private void wrap_CheckedChanged(object sender, EventArgs e)
        {
            send("autoWrap", wrap.Checked);
        }

        private void wrapWidth_ValueChanged(object sender, EventArgs e)
        {
            send("wrapWidth", wrapWidth.Value);
        }

        private void bmFader1_ValueChanged(object sender, EventArgs e)
        {
            send("setOpacity", bmFader1.Value / 100d);
        }

        /// <summary>
        /// The layer disposes itself; whoever listens to Disposed takes it out of the show.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you really sure to delete this Text Layer?", "Delete Text Layer", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                Dispose();
            }
        }
    }
}
