/*
 * Connects a MIDI input device to the main form. The constructor fills the "midi" tab's input
 * combo with the device list, binds the selected index to the device, and subscribes to timecode,
 * note and control-change events. Note and CC messages are turned by config_Control.checkMidi into
 * a string array whose first element names an action. Transport actions click player buttons, and
 * other mappings go to midiAction, which selects a playlist, clicks an event button, or builds an
 * OSC address for the OSC remoting listener. Incoming timecode starts any playlist tab whose
 * stored trigger time matches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace DravoRia
{
    class midiFunc : IDisposable
    {
        /// <summary>
        /// The main form whose controls every handler reads and changes.
        /// </summary>
        Form34 mainForm;

        public BM_MTC.Midi MTC;
        ManagementEventWatcher m_UsbWatcher;

        

        public midiFunc(Form34 main)
        {
            mainForm = main;

            MTC = new BM_MTC.Midi();
            ComboBox midiInCombo = (ComboBox)mainForm.config_Control.tabControl1.TabPages["midi"].Controls["midiInCombo"];
            List<string> devices = BM_MTC.Midi.getDeviceListIn();

            for (int i = 0; i < devices.Count; i++)
            {
                midiInCombo.Items.Add(devices[i]);
            }

            if (devices.Count > 0)
            {
                midiInCombo.SelectedIndex = 0;
            }

            // With no devices, nothing is selected, so SelectedIndex is -1 and that becomes the
            // input device id.
            MTC.deviceIDIn = midiInCombo.SelectedIndex;

            MTC.MTCReceived += MTC_MTCReceived;

            MTC.MidiNoteReceived += Midi_NoteReceived;

            MTC.MidiControlChangeReceived += MTC_MidiControlChangeReceived;
        }

        static void w_EventArrived(object sender, EventArrivedEventArgs e)
        {
            if (e.NewEvent.Properties["TargetInstance"] != null)
            {
                foreach (PropertyData prop in (e.NewEvent.Properties["TargetInstance"].Value as ManagementBaseObject).Properties)
                {
                    Console.WriteLine(string.Format("{0} = {1}", prop.Name, prop.Value));
                }
            }
        }

        private void MTC_MidiControlChangeReceived(object sender, BM_MTC.Midi.MidiControlArgs e)
        {
            // Controller numbers are keyed as text, so controller 7 is looked up as "CC7" with
            // mode 1 (notes use 0). The result goes straight to midiAction, so transport names are
            // not handled for CC.
            string[] midiArray = mainForm.config_Control.checkMidi(e.Channel, "CC" + e.Number.ToString(), e.Value,1);

            midiAction(midiArray, e.Value);
        }

        public void Dispose()
        {
            // Closes the input and detaches the timecode handler. Setting MTC to null makes a
            // second Dispose skip this block.
            if (MTC != null)
            {
                MTC.CloseMidi_In();
                MTC.MTCReceived -= MTC_MTCReceived;
            }
            MTC = null;

            if (m_UsbWatcher != null)
            {
                m_UsbWatcher.Stop();
            }
        }

        private void Midi_NoteReceived(object sender, BM_MTC.Midi.MidiNoteEventArgs e)
        {

            string[] midiArray = mainForm.config_Control.checkMidi(e.Channel, e.Note, e.Value,0);

            // BeginInvoke posts each click to the thread that owns the control and returns without
            // waiting for it.
            switch (midiArray[0])
            {
                case "play":
                    mainForm.player1.play_button.BeginInvoke(new System.Action(() => mainForm.player1.play_button.PerformClick()));
                    break;
                case "stop":
                    mainForm.player1.stop_button.BeginInvoke(new System.Action(() => mainForm.player1.stop_button.PerformClick()));
                    break;
                case "next":
                    mainForm.player1.next_button.BeginInvoke(new System.Action(() => mainForm.player1.next_button.PerformClick()));
                    break;
                case "prev":
                    mainForm.player1.prev_button.BeginInvoke(new System.Action(() => mainForm.player1.prev_button.PerformClick()));
                    break;
                case "take":
                    mainForm.player1.take_button.BeginInvoke(new System.Action(() => mainForm.player1.take_button.PerformClick()));
                    break;
                case "einlauf":
                    // The playlist text change is queued before the take click, so take runs after
                    // the fixed playlist name has been set.
                    mainForm.player1.playlist_cb.BeginInvoke(new System.Action(() => mainForm.player1.playlist_cb.Text = "Spielereinlauf"));

                    mainForm.player1.take_button.BeginInvoke(new System.Action(() => mainForm.player1.take_button.PerformClick()));
                    break;
                // These eight names match and do nothing, so they never reach midiAction.
                case "event1":
                    break;
                case "event2":
                    break;
                case "event3":
                    break;
                case "event4":
                    break;
                case "event5":
                    break;
                case "event6":
                    break;
                case "event7":
                    break;
                case "event8":
                    break;
                default:
                    midiAction(midiArray, e.Value);
                    break;
            }
        }

        /// <summary>
        /// Element 1 selects the kind of target and element 0 is its name. For OSC, element 2 holds
        /// an address template and elements 3 and 4 hold optional fixed values.
        /// </summary>
        private void midiAction(string[] midiArray, int value)
        {
            if (midiArray[1] == "playlist")
            {
                mainForm.player1.playlist_cb.BeginInvoke(new System.Action(() => mainForm.player1.playlist_cb.Text = midiArray[0]));

                mainForm.player1.take_button.BeginInvoke(new System.Action(() => mainForm.player1.take_button.PerformClick()));
            }
            else if (midiArray[1] == "event")
            {
                foreach (Controls.Event.eventEmptyControl emtyControl in mainForm.eventPanel.Controls.OfType<Controls.Event.eventEmptyControl>())
                {
                    eventControlBtn bt = (eventControlBtn)emtyControl.bmPanel1.Controls["btn"];


                    // Only the first event button whose text equals the name is clicked. The break
                    // stops the search there.
                    if (bt != null && bt.event_btn.Text == midiArray[0])
                    {
                        (bt.event_btn).BeginInvoke(new System.Action(() => bt.event_btn.PerformClick()));
                        break;
                    }
                }
            }else if(midiArray[1] == "osc")
            {
                if (midiArray[2] == "")
                {// no OSC key sonly text

                    BM_OSC.OSCListener.OSCReceivedEventArgs e = new BM_OSC.OSCListener.OSCReceivedEventArgs();
                    // With no template, the address is the name followed by the MIDI value, passed
                    // through _Utils.Range with bounds 0, 127, 0, 100 and rounded.
                    e.address = midiArray[0]+Math.Round(DravoRia.Components._Utils.Range(0, 127, 0, 100, value));
                    mainForm.getConfig().getOscRemoting().Listener_OSCReceived( null, e);


                }
                else
                {
                    BM_OSC.OSCListener.OSCReceivedEventArgs e = new BM_OSC.OSCListener.OSCReceivedEventArgs();

                    // The last path segment is an arithmetic expression. For
                    // "/mixer/fader/VALUE*2" and value 10, the segment becomes "10*2",
                    // DataTable.Compute yields 20, and the rebuilt address is "/mixer/fader/20",
                    // since the empty segment before the first slash is skipped.
                    string[] parts = midiArray[2].Split('/');
                    MathParser Conttt = new MathParser();
                    string newAdress = "";
                    try
                    {
                        string newValue = "";
                        bool go = false;
                        if (midiArray[3] == "")
                        {
                            if (parts[parts.Length - 1].Contains("VALUE"))
                            {
                                newValue = parts[parts.Length - 1].Replace("VALUE", value.ToString());
                                go = true;
                            }
                            
                        }
                        else
                        {
                            if (parts[parts.Length - 1].Contains("VALUE"))
                            {
                                // When fixed values are given, VALUE1 and VALUE2 are replaced by
                                // elements 3 and 4, and the incoming MIDI value is not used.
                                newValue = parts[parts.Length - 1].Replace("VALUE1", midiArray[3]).Replace("VALUE2", midiArray[4]);
                                go = true;
                            }
                        }

                        // If the last segment has no VALUE placeholder, it is kept unchanged.
                        if (go)
                        {
                            System.Data.DataTable table = new System.Data.DataTable();

                            double tmp = Convert.ToDouble(table.Compute(newValue, null));

                            parts[parts.Length - 1] = tmp.ToString();
                        }

                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (parts[i] != string.Empty)
                            {
                                newAdress += "/" + parts[i];
                            }
                        }
                    }
                    catch { }

                    // Any exception inside the try is swallowed, and whatever newAdress holds at
                    // that point (empty if evaluation failed) is still sent to the listener.
                    e.address = newAdress;

                    mainForm.getConfig().getOscRemoting().Listener_OSCReceived(null, e);

                }
            }
        }

        private void MTC_MTCReceived(object sender, BM_MTC.Midi.MTCReceivedEventArgs e)
        {
            mainForm.mtcLabel.Text = e.MTC.ToStringWithFPS();
            int count = mainForm.tabControl1.TabPages.Count;
            for (int i = 0; i < count; i++)
            {
                TabPage tabpage = mainForm.tabControl1.TabPages[i];
                // The tab's text also serves as the playlist name. Each matching tab selects its
                // playlist and clicks take in turn, and tabs named "event" are skipped.
                if (tabpage.Text != "event")
                {
                    PlaylistControl Plctrl = tabpage.Controls["playlistControl"] as PlaylistControl;

                    if (Plctrl != null)
                    {
                        if (Plctrl.getTimecodeIsActive())
                        {
                            // A trigger fires only when the timecode string equals the stored time
                            // exactly.
                            if (e.MTC.ToString() == Plctrl.getTimecodeTime())
                            {
                                mainForm.player1.playlist_cb.Text = tabpage.Text;
                                mainForm.player1.take_button.PerformClick();
                            }
                        }
                    }
                }
            }
        }
    }
}
