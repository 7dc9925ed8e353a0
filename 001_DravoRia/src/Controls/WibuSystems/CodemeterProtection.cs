using DravoRia.Controls;
using CodeMeter;

namespace DravoRia.Controls.WibuSystems
{
    public class CodemeterProtection
    {

        public bool checkDongle(bool close, Form34 mainForm) {
            CodeMeter.CmAccess access = new CmAccess();
            CodeMeter.Api cmApi = new Api();

            access.Ctrl = access.Ctrl | CmAccess.Option.NoUserLimit;
            access.FirmCode = 0; // placeholder: vendor firm code
            access.ProductCode = 0; // placeholder: product code
            access.FeatureCode = 1;

            HCMSysEntry cmSys = cmApi.CmAccess(CmAccessOption.Local, access);
            if (cmSys == null)
            {
                if (!close)
                {
                    System.Windows.Forms.MessageBox.Show("Error enable Log function. No Licence Installed.");
                }
                mainForm.dongleChecked = false;
                return false;
            }
            if (!mainForm.dongleChecked)
            {
                var info = cmApi.CmGetInfo(cmSys, CmGetInfoOption.BoxInfo);
                if (info != null)
                {
                    CmBoxInfo boxInfo = (CmBoxInfo)info;
                    string infoString = "License Serial Number attached and valid: ";
                    infoString += boxInfo.BoxMask.ToString();
                    infoString += "-";
                    infoString += boxInfo.SerialNumber.ToString();
                    mainForm.debugger_write(null, infoString);
                    mainForm.dongleChecked = true;
                }

                

            }
            cmApi.CmRelease(cmSys);
            return true;





        }
    }
}
