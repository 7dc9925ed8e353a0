/*
 * Describes a MIDI output device's capabilities in a sequential, ANSI-marshalled layout, so field
 * order and sizes must stay as declared for native interop.
 */
using System;
using System.Runtime.InteropServices;

namespace BM_MTC
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct MIDIOUTCAPS
    {
        public Int16 wMid;
        public Int16 wPid;
        public Int32 vDriverVersion;
        /// <summary>
        /// The product name is marshalled inline as a fixed 32-character buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPname;
        public Int16 wTechnology;
        public Int16 wVoices;
        public Int16 wNotes;
        public Int16 wChannelMask;
        public Int32 dwSupport;
    }
}
