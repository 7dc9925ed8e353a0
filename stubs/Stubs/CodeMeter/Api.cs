// Stands in for the CodeMeter licence dongle runtime (Wibu-Systems). No dongle is ever found:
// CmAccess always refuses, so every licence check that rests on it stays closed.
namespace CodeMeter
{
    public enum CmAccessOption
    {
        Local
    }

    public enum CmGetInfoOption
    {
        BoxInfo
    }

    public class CmAccess
    {
        [System.Flags]
        public enum Option : uint
        {
            NoUserLimit = 1
        }

        public Option Ctrl;
        public uint FirmCode;
        public uint ProductCode;
        public uint FeatureCode;
    }

    public class HCMSysEntry
    {
    }

    public class CmBoxInfo
    {
        public ushort BoxMask;
        public uint SerialNumber;
    }

    public class Api
    {
        public HCMSysEntry CmAccess(CmAccessOption option, CmAccess access)
        {
            return null;
        }

        public object CmGetInfo(HCMSysEntry entry, CmGetInfoOption option)
        {
            return null;
        }

        public void CmRelease(HCMSysEntry entry)
        {
        }
    }
}
