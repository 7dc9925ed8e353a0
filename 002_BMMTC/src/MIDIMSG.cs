/*
 * Four one-byte fields: a MIDI status byte, two data bytes and a fourth byte.
 */
namespace BM_MTC
{
    public struct MIDIMSG
    {
        public byte MIDIStatus;
        public byte MIDIByte1;
        public byte MIDIByte2;
        public byte Garbage;
    }
}
