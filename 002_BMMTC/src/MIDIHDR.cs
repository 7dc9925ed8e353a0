using System;
using System.Runtime.InteropServices;

namespace BM_MTC
{
    /// <summary>
    /// A buffer that midiInAddBuffer gives the driver for system-exclusive input; it must stay in
    /// unmanaged memory while queued.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MIDIHDR
    {
        public IntPtr lpData;
        public Int32 dwBufferLength;
        public Int32 dwBytesRecorded;
        public IntPtr dwUser;
        public Int32 dwFlags;
        public IntPtr lpNext;
        public IntPtr reserved;
        public Int32 dwOffset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public IntPtr[] dwReserved;
    }
}
