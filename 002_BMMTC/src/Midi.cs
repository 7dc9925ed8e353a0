using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace BM_MTC
{
    /// <summary>
    /// MIDI input over winmm: setting deviceIDIn opens that input; notes and control changes are
    /// raised on the driver's thread, MIDI time code on the thread that created this object.
    /// Channels count 1-16.
    /// </summary>
    public class Midi
    {
        public class MidiNoteEventArgs : EventArgs
        {
            public int Channel;
            public string Note; // name and octave, middle C (60) is "C4"
            public int Value; // velocity, 0 for a note off
        }

        public class MidiControlArgs : EventArgs
        {
            public int Channel;
            public int Number;
            public int Value;
        }

        public class MTCReceivedEventArgs : EventArgs
        {
            public MTCFrame MTC;
        }

        public event EventHandler<MidiNoteEventArgs> MidiNoteReceived;
        public event EventHandler<MidiControlArgs> MidiControlChangeReceived;
        public event EventHandler<MTCReceivedEventArgs> MTCReceived;

        delegate void MidiInProc(IntPtr hMidiIn, int wMsg, IntPtr dwInstance, IntPtr dwParam1, IntPtr dwParam2);

        [DllImport("winmm.dll")]
        static extern int midiInGetNumDevs();
        [DllImport("winmm.dll")]
        static extern int midiInGetDevCaps(IntPtr uDeviceID, ref MIDIINCAPS lpMidiInCaps, int cbMidiInCaps);
        [DllImport("winmm.dll")]
        static extern int midiInOpen(out IntPtr lphMidiIn, int uDeviceID, MidiInProc dwCallback, IntPtr dwInstance, int dwFlags);
        [DllImport("winmm.dll")]
        static extern int midiInStart(IntPtr hMidiIn);
        [DllImport("winmm.dll")]
        static extern int midiInStop(IntPtr hMidiIn);
        [DllImport("winmm.dll")]
        static extern int midiInReset(IntPtr hMidiIn);
        [DllImport("winmm.dll")]
        static extern int midiInClose(IntPtr hMidiIn);
        [DllImport("winmm.dll")]
        static extern int midiInPrepareHeader(IntPtr hMidiIn, IntPtr lpMidiInHdr, int cbMidiInHdr);
        [DllImport("winmm.dll")]
        static extern int midiInUnprepareHeader(IntPtr hMidiIn, IntPtr lpMidiInHdr, int cbMidiInHdr);
        [DllImport("winmm.dll")]
        static extern int midiInAddBuffer(IntPtr hMidiIn, IntPtr lpMidiInHdr, int cbMidiInHdr);

        const int CALLBACK_FUNCTION = 0x30000;
        const int MIM_DATA = 0x3C3;
        const int MIM_LONGDATA = 0x3C4;
        const int sysExSize = 256;
        static readonly int headerSize = Marshal.SizeOf(typeof(MIDIHDR));
        static readonly string[] noteNames = { "C", "C#", "D", "D#", "E", "F", "F#", "G", "G#", "A", "A#", "B" };

        MidiInProc callback; // held here so the collector keeps it while the driver calls it
        SynchronizationContext mtcContext;
        IntPtr handleIn = IntPtr.Zero;
        IntPtr sysExHeader = IntPtr.Zero;
        volatile bool closing;
        int idIn = -1;

        int[] quarterFrames = new int[8];
        int nextQuarterFrame = 0;
        MTCFrame quarterFrameTime;

        public Midi()
        {
            callback = midiInCallback;
            mtcContext = SynchronizationContext.Current;
        }

        public static List<string> getDeviceListIn()
        {
            List<string> devices = new List<string>();
            int count = midiInGetNumDevs();
            for (int i = 0; i < count; i++)
            {
                MIDIINCAPS caps = new MIDIINCAPS();
                midiInGetDevCaps((IntPtr)i, ref caps, Marshal.SizeOf(caps));
                devices.Add(caps.szPname);
            }
            return devices;
        }

        /// <summary>
        /// The open input; setting it closes the one before and opens the new one, -1 opens none.
        /// </summary>
        public int deviceIDIn
        {
            get { return idIn; }
            set
            {
                CloseMidi_In();
                idIn = value;
                if (idIn >= 0)
                {
                    openMidi_In();
                }
            }
        }

        void openMidi_In()
        {
            if (midiInOpen(out handleIn, idIn, callback, IntPtr.Zero, CALLBACK_FUNCTION) != 0)
            {
                handleIn = IntPtr.Zero;
                return;
            }
            closing = false;
            nextQuarterFrame = 0;
            quarterFrameTime = null;

            // One buffer for system-exclusive messages (the MTC full frame), handed back to the
            // driver after each message.
            MIDIHDR header = new MIDIHDR();
            header.lpData = Marshal.AllocHGlobal(sysExSize);
            header.dwBufferLength = sysExSize;
            header.dwReserved = new IntPtr[8];
            sysExHeader = Marshal.AllocHGlobal(headerSize);
            Marshal.StructureToPtr(header, sysExHeader, false);
            midiInPrepareHeader(handleIn, sysExHeader, headerSize);
            midiInAddBuffer(handleIn, sysExHeader, headerSize);

            midiInStart(handleIn);
        }

        public void CloseMidi_In()
        {
            if (handleIn == IntPtr.Zero)
            {
                return;
            }
            closing = true;
            midiInStop(handleIn);
            // Reset hands the queued buffer back, so it can be unprepared and freed.
            midiInReset(handleIn);
            midiInUnprepareHeader(handleIn, sysExHeader, headerSize);
            midiInClose(handleIn);
            Marshal.FreeHGlobal(Marshal.PtrToStructure<MIDIHDR>(sysExHeader).lpData);
            Marshal.FreeHGlobal(sysExHeader);
            handleIn = IntPtr.Zero;
        }

        void midiInCallback(IntPtr hMidiIn, int wMsg, IntPtr dwInstance, IntPtr dwParam1, IntPtr dwParam2)
        {
            if (wMsg == MIM_DATA)
            {
                int data = (int)dwParam1.ToInt64();
                MIDIMSG msg = new MIDIMSG();
                msg.MIDIStatus = (byte)data;
                msg.MIDIByte1 = (byte)(data >> 8);
                msg.MIDIByte2 = (byte)(data >> 16);
                shortMessage(msg);
            }
            else if (wMsg == MIM_LONGDATA && !closing)
            {
                MIDIHDR header = Marshal.PtrToStructure<MIDIHDR>(dwParam1);
                byte[] data = new byte[header.dwBytesRecorded];
                Marshal.Copy(header.lpData, data, 0, data.Length);
                midiInAddBuffer(hMidiIn, dwParam1, headerSize);
                fullFrame(data);
            }
        }

        void shortMessage(MIDIMSG msg)
        {
            int channel = (msg.MIDIStatus & 0x0F) + 1;
            switch (msg.MIDIStatus & 0xF0)
            {
                case 0x80:
                case 0x90:
                    MidiNoteEventArgs note = new MidiNoteEventArgs();
                    note.Channel = channel;
                    note.Note = noteNames[msg.MIDIByte1 % 12] + (msg.MIDIByte1 / 12 - 1);
                    note.Value = (msg.MIDIStatus & 0xF0) == 0x90 ? msg.MIDIByte2 : 0;
                    MidiNoteReceived?.Invoke(this, note);
                    break;
                case 0xB0:
                    MidiControlArgs control = new MidiControlArgs();
                    control.Channel = channel;
                    control.Number = msg.MIDIByte1;
                    control.Value = msg.MIDIByte2;
                    MidiControlChangeReceived?.Invoke(this, control);
                    break;
                case 0xF0:
                    if (msg.MIDIStatus == 0xF1)
                    {
                        quarterFrame(msg.MIDIByte1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Quarter frames come four a frame, pieces 0-7 (0rrh hhhh hours with the rate, minutes,
        /// seconds, frames, low nibble first) naming the frame in which piece 0 came. Piece 7 comes
        /// in the frame after it, piece 3 of the next round two after it: one MTCFrame a frame.
        /// </summary>
        void quarterFrame(int data)
        {
            int piece = data >> 4;
            if (piece != nextQuarterFrame)
            {
                // A lost or backward piece: start again at the next piece 0.
                nextQuarterFrame = 0;
                quarterFrameTime = null;
                if (piece != 0)
                {
                    return;
                }
            }
            quarterFrames[piece] = data & 0x0F;
            nextQuarterFrame = (piece + 1) % 8;

            if (piece == 7)
            {
                int[] q = quarterFrames;
                quarterFrameTime = new MTCFrame(q[6] | (q[7] & 1) << 4, q[4] | q[5] << 4, q[2] | q[3] << 4, q[0] | q[1] << 4, 0, (MTCFrameRate)(q[7] >> 1 & 3));
                raiseMTC(quarterFrameTime.Clone().AddFrame());
            }
            else if (piece == 3 && quarterFrameTime != null)
            {
                raiseMTC(quarterFrameTime.Clone().AddFrame().AddFrame());
            }
        }

        /// <summary>
        /// Full frame, sent on a locate: F0 7F (device) 01 01 hr mn sc fr F7, rate in bits 5-6 of hr.
        /// </summary>
        void fullFrame(byte[] data)
        {
            if (data.Length < 10 || data[0] != 0xF0 || data[1] != 0x7F || data[3] != 0x01 || data[4] != 0x01)
            {
                return;
            }
            nextQuarterFrame = 0;
            quarterFrameTime = null;
            raiseMTC(new MTCFrame(data[5] & 0x1F, data[6], data[7], data[8], 0, (MTCFrameRate)(data[5] >> 5 & 3)));
        }

        void raiseMTC(MTCFrame frame)
        {
            MTCReceivedEventArgs e = new MTCReceivedEventArgs();
            e.MTC = frame;
            SendOrPostCallback raise = state => MTCReceived?.Invoke(this, e);
            if (mtcContext != null)
            {
                mtcContext.Post(raise, null);
            }
            else
            {
                raise(null);
            }
        }
    }
}
