using System;
using System.Windows.Forms;

namespace DravoRia
{
    /// <summary>
    /// The master of one slot (init) or one overlay (initOverlay) in the master panel. For a slot,
    /// bmFader1 is the slot's opacity and goes to its four layers as "opacitySlot"; for an overlay
    /// it moves the overlay's own opacity fader.
    /// </summary>
    public partial class MasterSlotsSingle : UserControl
    {
        private Form34 mainForm;
        private SlotsElement m_slot;
        private OverlayControl m_overlay;

        public MasterSlotsSingle()
        {
            InitializeComponent();
        }

        public void init(SlotsElement slot, Form34 main)
        {
            mainForm = main;
            m_slot = slot;
            Skinning.setSkin(this, mainForm.privateFonts);
            slotName.Text = slot.NameSlot;
            bmFader1.Value = slot.opacity;
        }

        public void initOverlay(OverlayControl overlay, Form34 main)
        {
            mainForm = main;
            m_overlay = overlay;
            Skinning.setSkin(this, mainForm.privateFonts);
            slotName.Text = overlay.Name;
            bmFader1.Value = overlay.bmFader1.Value;
        }

        /// <summary>
        /// Takes the name and level that the slot or overlay has now (the master panel's timer).
        /// </summary>
        public void syncValues()
        {
            if (m_slot != null)
            {
                slotName.Text = m_slot.NameSlot;
                if (bmFader1.Value != m_slot.opacity)
                    bmFader1.Value = m_slot.opacity;
            }
            else if (m_overlay != null)
            {
                slotName.Text = m_overlay.Name;
                if (bmFader1.Value != m_overlay.bmFader1.Value)
                    bmFader1.Value = m_overlay.bmFader1.Value;
            }
        }

        private void bmFader1_ValueChanged(object sender, EventArgs e)
        {
            if (m_slot != null)
            {
                m_slot.opacity = bmFader1.Value;
                for (int a = 0; a < 4; a++)
                {
                    mainForm.client_send((m_slot.getId() * 4) + a, "opacitySlot", bmFader1.Value, LayerClass.Layer);
                }
            }
            else if (m_overlay != null && m_overlay.bmFader1.Value != bmFader1.Value)
            {
                m_overlay.bmFader1.Value = bmFader1.Value;
            }
        }
    }
}
