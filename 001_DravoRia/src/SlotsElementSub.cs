using System.Windows.Forms;

namespace DravoRia
{
    /// <summary>
    /// One sub-slot of a SlotsElement: the position and size that Form34.setSubLayer sends.
    /// SlotsElement.subslots_btn_Click shows the sub-slots of the selected slot.
    /// </summary>
    public partial class SlotsElementSub : UserControl
    {
        public SlotsElementSub()
        {
            InitializeComponent();
        }

        public decimal xPosition
        {
            get
            {
                return posX.Value;
            }
            set
            {
                posX.Value = value;
            }
        }

        public decimal yPosition
        {
            get
            {
                return posY.Value;
            }
            set
            {
                posY.Value = value;
            }
        }

        public decimal width
        {
            get
            {
                return dimensionX.Value;
            }
            set
            {
                dimensionX.Value = value;
            }
        }

        public decimal height
        {
            get
            {
                return dimensionY.Value;
            }
            set
            {
                dimensionY.Value = value;
            }
        }
    }
}
