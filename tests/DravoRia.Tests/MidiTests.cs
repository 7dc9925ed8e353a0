using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BM_MTC;
using Xunit;

namespace DravoRia.Tests
{
    // Bytes sent to the winmm stand-in (stubs/midi) come out as Midi's events. The stand-in has
    // one device per process, which the main form opens at its start: it lets go of it while
    // these tests run.
    [Collection("Main form")]
    public class MidiTests : IDisposable
    {
        readonly MainForm main;
        readonly string portBefore = Environment.GetEnvironmentVariable("DRAVORIA_MIDI_PORT");
        Midi midi;
        UdpClient sender = new UdpClient();
        BlockingCollection<string> received = new BlockingCollection<string>();

        ComboBox formInput() => (ComboBox)main.form.config_Control.tabControl1.TabPages["midi"].Controls["midiInCombo"];

        public MidiTests(MainForm main)
        {
            this.main = main;
            main.ui_(() => formInput().SelectedIndex = -1);
            UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            int port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            probe.Close();
            Environment.SetEnvironmentVariable("DRAVORIA_MIDI_PORT", port.ToString());
            sender.Connect(IPAddress.Loopback, port);
        }

        // Midi posts time code to the context of the thread that creates it; without one (the
        // default here) it raises the events in their order on the driver's thread.
        void open(SynchronizationContext context = null)
        {
            SynchronizationContext before = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            midi = new Midi();
            SynchronizationContext.SetSynchronizationContext(before);
            midi.MidiNoteReceived += (s, e) => received.Add("note " + e.Channel + " " + e.Note + " " + e.Value);
            midi.MidiControlChangeReceived += (s, e) => received.Add("cc " + e.Channel + " " + e.Number + " " + e.Value);
            midi.MTCReceived += (s, e) => received.Add("mtc " + e.MTC.ToStringWithFPS());
            Assert.Equal(new[] { "UDP MIDI In (stand-in)" }, Midi.getDeviceListIn());
            midi.deviceIDIn = 0;
        }

        void send(params byte[] bytes)
        {
            sender.Send(bytes, bytes.Length);
        }

        string next()
        {
            string message;
            Assert.True(received.TryTake(out message, 5000), "no event");
            return message;
        }

        void assertNoMore()
        {
            string message;
            Assert.False(received.TryTake(out message, 300), message);
        }

        public void Dispose()
        {
            if (midi != null)
            {
                midi.CloseMidi_In();
            }
            sender.Close();
            Environment.SetEnvironmentVariable("DRAVORIA_MIDI_PORT", portBefore);
            main.ui_(() => formInput().SelectedIndex = 0);
        }

        [Fact]
        public void ShortMessagesBecomeNoteAndControlChangeEvents()
        {
            open();
            send(0x91, 60, 100);
            send(0x80, 61, 64);
            send(0x9F, 127, 0);
            send(0xB2, 7, 64);
            send(0xE0, 0, 64);

            Assert.Equal("note 2 C4 100", next());
            Assert.Equal("note 1 C#4 0", next());
            Assert.Equal("note 16 G9 0", next());
            Assert.Equal("cc 3 7 64", next());
            assertNoMore();
        }

        [Fact]
        public void QuarterFramesGiveOneFrameAFrameFromTheEighthPieceOn()
        {
            open();
            // 01:02:03:04 at 25 fps; piece 7 comes in the frame after it.
            byte[] pieces = { 0x04, 0x10, 0x23, 0x30, 0x42, 0x50, 0x61, 0x72 };
            foreach (byte piece in pieces)
            {
                send(0xF1, piece);
            }
            Assert.Equal("mtc 01:02:03:05@fps25", next());
            assertNoMore();

            // The next round names 23:02:03:06 at 30 fps: its piece 3 comes two frames after the
            // time named before, its piece 7 one frame after its own.
            byte[] round2 = { 0x06, 0x10, 0x23, 0x30, 0x42, 0x50, 0x67, 0x77 };
            for (int i = 0; i < 4; i++)
            {
                send(0xF1, round2[i]);
            }
            Assert.Equal("mtc 01:02:03:06@fps25", next());
            for (int i = 4; i < 8; i++)
            {
                send(0xF1, round2[i]);
            }
            Assert.Equal("mtc 23:02:03:07@fps30", next());

            // A lost piece starts over: nothing until eight more in order.
            send(0xF1, 0x04);
            send(0xF1, 0x10);
            send(0xF1, 0x30);
            for (int i = 4; i < 8; i++)
            {
                send(0xF1, pieces[i]);
            }
            assertNoMore();
        }

        [Fact]
        public void FullFrameSysExGivesAFrameEachTime()
        {
            open();
            send(0xF0, 0x7F, 0x7F, 0x01, 0x01, 0x61, 2, 3, 4, 0xF7);
            send(0xF0, 0x7F, 0x7F, 0x06, 0x01, 0xF7);
            send(0xF0, 0x7F, 0x7F, 0x01, 0x01, 0x2A, 59, 58, 24, 0xF7);

            Assert.Equal("mtc 01:02:03:04@fps30", next());
            Assert.Equal("mtc 10:59:58:24@fps25", next());
            assertNoMore();
        }

        class RecordingContext : SynchronizationContext
        {
            public int posted;

            public override void Post(SendOrPostCallback d, object state)
            {
                Interlocked.Increment(ref posted);
                d(state);
            }
        }

        [Fact]
        public void TimeCodeIsPostedToTheContextOfTheCreatingThread()
        {
            RecordingContext context = new RecordingContext();
            open(context);
            send(0x90, 60, 1);
            send(0xF0, 0x7F, 0x7F, 0x01, 0x01, 0x61, 2, 3, 4, 0xF7);

            Assert.Equal("note 1 C4 1", next());
            Assert.Equal("mtc 01:02:03:04@fps30", next());
            Assert.Equal(1, context.posted);
        }
    }
}
