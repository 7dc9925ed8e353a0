using System;
using System.Runtime.InteropServices;

namespace BM_MTC
{
    /// <summary>
    /// Laid out like MIDIOUTCAPS for midiInGetDevCaps: ANSI, device name in a fixed 32-character
    /// buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MIDIINCAPS
    {
        public Int16 wMid;
        public Int16 wPid;
        public Int32 vDriverVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPname;
        public Int32 dwSupport;
    }
}
