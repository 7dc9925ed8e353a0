using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DravoRia.Controls.Config.Remap
{
    /// <summary>
    /// Window holding the RemapSingleControls of one slot. Every change is stored in the slot and
    /// sent to the engines through SlotsElement.sendRemaps.
    /// </summary>
    public partial class RemapWindow : Form
    {
        private Form34 mainForm;
        private SlotsElement slot;
        private ClientsControl client;
        private Action<JArray> newWindow;

        public RemapWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one RemapSingleControl per entry of remaps. A null client sends to all clients.
        /// newWindow rebuilds the window from a loaded list.
        /// </summary>
        public void init(Form34 form, int id, LayerClass layerClass, JArray remaps, SlotsElement slot, ClientsControl client, Action<JArray> newWindow)
        {
            mainForm = form;
            this.slot = slot;
            this.client = client;
            this.newWindow = newWindow;
            Text = "Remap " + slot.NameSlot;

            for (int i = 0; i < remaps.Count; i++)
            {
                RemapSingleControl remap = new RemapSingleControl();
                remap.setValues((JObject)remaps[i], this);
                remapFlow.Controls.Add(remap);
            }
            Skinning.setSkin(this, mainForm.privateFonts);
        }

        public int getSlotMode()
        {
            return slot.slotDimension;
        }

        /// <summary>
        /// Writes the entries in their panel order into the slot's remaps.
        /// </summary>
        public void storeRemaps()
        {
            JArray remaps = new JArray();
            foreach (RemapSingleControl remap in remapFlow.Controls)
            {
                remaps.Add(remap.getValues());
            }
            slot.setRemaps(remaps);
        }

        public void sendValues()
        {
            storeRemaps();
            slot.sendRemaps(client);
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            RemapSingleControl remap = new RemapSingleControl();
            remap.init(this, mainForm);
            remapFlow.Controls.Add(remap);
            sendValues();
        }

        private void loadBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "Remap (*.json)|*.json";
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                newWindow(JArray.Parse(File.ReadAllText(fd.FileName)));
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "Load Remap");
            }
        }
    }
}
