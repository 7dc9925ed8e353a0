/*
 * Receives OSC messages through an OSCListener and turns their address paths into actions on the
 * main form: clicking buttons, setting combo boxes, faders, checkboxes and numeric fields, firing
 * events, editing playlist rows and compositions, updating variables and driving custom timers.
 * The constructor creates the listener and subscribes both handlers, Dispose closes it, and every
 * incoming message in between runs through Listener_OSCReceived. That handler first applies the
 * external-sender filter from the config control, then splits the address on '/' and dispatches on
 * its third part, reading names and values from the parts after it. Most control changes are
 * queued onto the owning control's thread with BeginInvoke, and an exception thrown inside the
 * handler itself is logged through the form's debugger_write rather than passed on.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BM_OSC;
using Newtonsoft.Json.Linq;

namespace DravoRia.Remoting
{
    /// <summary>
    /// Owns one OSC listener for the lifetime of the object and maps its messages onto the main
    /// form; call Dispose to close the listener.
    /// </summary>
    class OSCRemotingDeprecated : IDisposable
    {
        /// <summary>
        /// Main form that every command is resolved against: its control tree, tab pages, config
        /// control, JSON stores and player.
        /// </summary>
        private Form34 mainForm;
        /// <summary>
        /// Set only by the constructor and cleared by Dispose; the receive handler also checks it
        /// before applying the external-sender filter.
        /// </summary>
        private OSCListener m_listener = null;

        /// <summary>
        /// Builds the listener and wires both events in one step, so a half-built object is never
        /// returned: on failure the error is logged and the exception is thrown again to the
        /// caller.
        /// </summary>
        public OSCRemotingDeprecated(Form34 main)
        {
            this.mainForm = main;
            try
            {
                // The port number and label are fixed here, so only one instance can bind this
                // port; a second one fails with the SocketException handled below.
                m_listener = new OSCListener(12123, "OSC Receiver ThirdParty");
                m_listener.OSCReceived += Listener_OSCReceived;
                m_listener.OSCReceivedError += Listener_OSCReceivedError;
            }
            catch (SocketException ex)
            {
                // SocketException is caught before the general Exception handler so a port
                // conflict gets its own message, logged without the exception object.
                mainForm.debugger_write(null, "ERROR! Port Allready in Use! Maybe a second instance of the Program is started?");
                throw ex;
            }
            catch (Exception ex)
            {
                mainForm.debugger_write(ex, "can't create OSC Connection.");
                throw ex;
            }
        }

        /// <summary>
        /// Closes and disposes the listener, then clears the field; because the field is null
        /// afterwards, a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_listener != null)
            {
                m_listener.Close();
                m_listener.Dispose();
            }
            m_listener = null;
        }
        
        /// <summary>
        /// Decodes one message. The address is split on '/', so "/x/button/go" yields "", "x",
        /// "button", "go": part 2 picks the command and parts 3 and beyond carry names and values.
        /// Part 1 is never checked.
        /// </summary>
        public void Listener_OSCReceived(object sender, OSCListener.OSCReceivedEventArgs e)
        {
            try
            {
                // The filter applies only while the disable option is checked and the listener is
                // still set.
                if (mainForm.config_Control.disableExtOsc.Checked
                    && m_listener != null)
                {
                    // With local-only allowed, a message is dropped when its sender IP is known
                    // and is not the loopback address; a null sender IP passes. With local-only
                    // not allowed, every message is dropped.
                    if ((mainForm.config_Control.disableExtOscAllowLocal.Checked && e.sendIp != null && e.sendIp != "127.0.0.1") || !mainForm.config_Control.disableExtOscAllowLocal.Checked)
                    {
                    return; }
                }

                // Split result of the address as received; addresseLength and the switch key below
                // come from this array, not from the rewritten address.
                string[] addresse = e.address.Split('/');
                int addresseLength = addresse.Length;
                // Fewer than three parts means there is no command at index 2, for example "/x".
                if (addresseLength < 3)
                {
                    return;
                }
                // Every command except "variable" has its address passed through checkVariable and
                // stored back into e.address; the cases below re-split e.address, so they read the
                // returned text, while the command name still comes from the original split.
                if (addresse[2] != "variable")
                {
                    e.address = mainForm.config_Control.checkVariable(e.address);
                }
                // Each case checks its own minimum part count before indexing; an unknown command
                // matches no case and is ignored.
                switch (addresse[2])
                {
                    // "/x/button/<name>": finds the control by name anywhere under the main form
                    // (recursive Find) and clicks the first match.
                    case "button":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        if (mainForm.Controls.Find(e.address.Split('/')[3], true).Length == 0)
                        {
                            return;
                        }

                        // The cast assumes the first control with that name is a BMButton; any
                        // other type throws and is logged by the outer catch.
                        Controls._00Generic.BMButton btn = (Controls._00Generic.BMButton)mainForm.Controls.Find(e.address.Split('/')[3], true)[0];
                        if (btn != null)
                        {
                            // PerformClick runs through BeginInvoke on the button's own thread, so
                            // the handler returns without waiting for the click.
                            btn.BeginInvoke(new Action(() =>
                            {
                                btn.PerformClick();
                            }));

                        }
                        break;
                    // "/x/cb/<name>/<text>": sets the Text of the named ComboBox to part 4, queued
                    // on the control's thread.
                    case "cb":
                        if (addresseLength < 5)
                        {
                            return;
                        }
                        if (mainForm.Controls.Find(e.address.Split('/')[3], true).Length == 0)
                        {
                            return;
                        }

                        // As with buttons, the first control found with the name is cast, here to
                        // ComboBox.
                        ComboBox cb = (ComboBox)mainForm.Controls.Find(e.address.Split('/')[3], true)[0];
                        if (cb != null)
                        {
                            cb.BeginInvoke(new Action(() =>
                            {
                                cb.Text = e.address.Split('/')[4];
                            }));
                        }
                        break;
                    // "/x/tb/<name>/<value>": drives a BMFader. A value with "++" or "--" steps up
                    // or down, plain digits set an absolute value.
                    case "tb":
                        if (addresseLength < 5)
                        {
                            return;
                        }
                        if (mainForm.Controls.Find(e.address.Split('/')[3], true).Length == 0)
                        {
                            return;
                        }
                        Controls._00Generic.BMFader tb = (Controls._00Generic.BMFader)mainForm.Controls.Find(e.address.Split('/')[3], true)[0];
                        if (tb == null)
                        {
                            return;
                        }
                        // The raw value string decides the mode before the markers are stripped
                        // and the rest is parsed as an integer.
                        string value = e.address.Split('/')[4];
                        Action<Controls._00Generic.BMFader, int> action = null;
                        int numValue = 0;
                        // Example: Value 90, Maximum 100, "++5" gives v = 5 and 90 + 5 = 95 is
                        // within range, so Value becomes 95; "++20" would give 110 and the step is
                        // skipped entirely, with no clamping to the maximum.
                        if (value.Contains("++"))
                        {
                            value = value.Replace("++", "");
                            // Each lambda is called with the fader and the parsed number, so the
                            // range test reads the fader's current Value at the moment it runs on
                            // the fader's thread.
                            action = (t, v) =>
                            {
                                if (t.Value + v <= t.Maximum && v > 0)
                                {
                                    t.Value += v;
                                }
                            };
                        }
                        else if (value.Contains("--"))
                        {
                            // Mirror of the increment: the step is applied only if the result
                            // stays at or above Minimum and the step is positive.
                            value = value.Replace("--", "");
                            action = (t, v) =>
                            {
                                if (t.Value - v >= t.Minimum && v > 0)
                                {
                                    t.Value -= v;
                                }
                            };
                        }
                        else
                        {
                            // Absolute values outside Minimum..Maximum are ignored, not clamped; a
                            // value equal to the current one is skipped so setting the same number
                            // has no effect.
                            action = (t, v) =>
                            {
                                if (v <= t.Maximum && v >= t.Minimum && t.Value != v)
                                {
                                    t.Value = v;
                                }
                            };
                        }

                        // A value that is not an integer once the markers are removed, such as
                        // "++abc", only writes a debug message.
                        if (int.TryParse(value, out numValue))
                        {
                            if (action != null)
                            {
                                // Unlike the other cases, the fader is updated directly when the
                                // handler already runs on its thread and is queued with
                                // BeginInvoke otherwise.
                                if (tb.InvokeRequired)
                                {
                                    tb.BeginInvoke(action, new object[] { tb, numValue });
                                }
                                else
                                {
                                    action(tb, numValue);
                                }
                            }
                            else
                            {
                                mainForm.debugger_write(null, "OSC: Fader not existing");
                            }
                        }
                        else
                        {
                            mainForm.debugger_write(null, "OSC: value could not be parsed or is out of range for fader");
                        }
                        break;
                    // "/x/checkbox/<name>/<bool>": part 4 goes through Convert.ToBoolean, which
                    // accepts "true" or "false" in any letter case.
                    case "checkbox":
                        if (addresseLength < 5)
                        {
                            return;
                        }
                        if (mainForm.Controls.Find(e.address.Split('/')[3], true).Length == 0)
                        {
                            return;
                        }
                        CheckBox checkbox = (CheckBox)mainForm.Controls.Find(e.address.Split('/')[3], true)[0];
                        if (checkbox != null)
                        {
                            checkbox.BeginInvoke(new Action(() =>
                            {
                                // The address is split again inside the queued action, so parsing
                                // happens later on the checkbox's thread.
                                checkbox.Checked = Convert.ToBoolean(e.address.Split('/')[4]);
                            }));
                        }
                        break;
                    // "/x/event/<text>": first looks for an event button in the event panel whose
                    // caption equals part 3 and clicks it; only when no button matches does it
                    // fall back to the tab pages.
                    case "event":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        // Each panel child must hold a "bmPanel1" container with a "btn" control;
                        // children without that container are skipped.
                        foreach (Controls.Event.eventEmptyControl item in mainForm.eventPanel.Controls.OfType<Controls.Event.eventEmptyControl>())
                        {
                            System.Windows.Forms.Control bmP1 = item.Controls["bmPanel1"];
                            if (bmP1 != null)
                            {
                                eventControlBtn bt = (eventControlBtn)bmP1.Controls["btn"];
                                if (bt != null && bt.event_btn.Text == e.address.Split('/')[3])
                                {
                                    bt.event_btn.BeginInvoke(new Action(() =>
                                    {
                                        bt.event_btn.PerformClick();
                                    }));
                                    return;
                                }
                            }
                        }
                        // Fallback: every tab page whose caption equals part 3 triggers
                        // event_take2 as a normal event, so two pages with the same caption fire
                        // twice.
                        foreach (TabPage item in mainForm.tabControl1.TabPages)
                        {
                            if (item.Text == e.address.Split('/')[3])
                            {
                                mainForm.event_take2(item.Text, eventControlBtn.eventType.normal);
                            }
                        }
                        break;
                    // "eventContinue", "eventOverlay" and "eventShortcut" use only the tab-page
                    // search, each passing its own eventType to event_take2.
                    case "eventContinue":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        foreach (TabPage item in mainForm.tabControl1.TabPages)
                        {
                            if (item.Text == e.address.Split('/')[3])
                            {
                                mainForm.event_take2(item.Text, eventControlBtn.eventType.continues);
                            }
                        }
                        break;
                    case "eventOverlay":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        foreach (TabPage item in mainForm.tabControl1.TabPages)
                        {
                            if (item.Text == e.address.Split('/')[3])
                            {
                                mainForm.event_take2(item.Text, eventControlBtn.eventType.overaly);
                            }
                        }
                        break;
                    case "eventShortcut":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        foreach (TabPage item in mainForm.tabControl1.TabPages)
                        {
                            if (item.Text == e.address.Split('/')[3])
                            {
                                mainForm.event_take2(item.Text, eventControlBtn.eventType.shortcut);
                            }
                        }
                        break;
                    // "/x/numeric/<name>/<value>" drives a BMNumericUpDown with the same
                    // "++"/"--"/absolute scheme as the fader, but with decimal values.
                    case "numeric":
                        if (addresseLength < 5)
                        {
                            return;
                        }
                        if (mainForm.Controls.Find(e.address.Split('/')[3], true).Length == 0)
                        {
                            return;
                        }
                        Controls._00Generic.BMNumericUpDown numeric = (Controls._00Generic.BMNumericUpDown)mainForm.Controls.Find(e.address.Split('/')[3], true)[0];
                        if (e.address.Split('/')[4].ToString().Contains("++"))
                        {
                            // Parsing with the en-us culture makes "." the decimal separator
                            // whatever the system locale, so "++0.5" steps by one half.
                            System.Globalization.CultureInfo enUSCulture = new System.Globalization.CultureInfo("en-us");
                            decimal valueNum = Convert.ToDecimal(e.address.Split('/')[4].ToString().Replace("++", ""), enUSCulture);
                            if (numeric.Value + valueNum <= numeric.Maximum)
                            {
                                numeric.BeginInvoke(new Action(() =>
                                {
                                    numeric.Value += valueNum;
                                }));
                            }
                        }
                        else if (e.address.Split('/')[4].ToString().Contains("--"))
                        {
                            System.Globalization.CultureInfo enUSCulture = new System.Globalization.CultureInfo("en-us");
                            decimal valueNum = Convert.ToDecimal(e.address.Split('/')[4].ToString().Replace("--", ""), enUSCulture);
                            if (numeric.Value - valueNum >= numeric.Minimum)
                            {
                                numeric.BeginInvoke(new Action(() =>
                                {
                                    numeric.Value -= valueNum;
                                }));
                            }
                        }
                        else
                        {
                            System.Globalization.CultureInfo enUSCulture = new System.Globalization.CultureInfo("en-us");
                            decimal valueNum = Convert.ToDecimal(e.address.Split('/')[4], enUSCulture);
                            // Unlike the fader, absolute values are clamped: with Maximum 10, a
                            // value of 15 sets 10 and a value below Minimum sets Minimum; the
                            // range checks read Value before the queued update runs.
                            if (valueNum > numeric.Maximum && numeric.Value != valueNum)
                            {
                                numeric.BeginInvoke(new Action(() =>
                                {
                                    numeric.Value = numeric.Maximum;
                                }));
                            }
                            else if (valueNum < numeric.Minimum && numeric.Value != valueNum)
                            {
                                numeric.BeginInvoke(new Action(() =>
                                {
                                    numeric.Value = numeric.Minimum;
                                }));
                            }
                            else if (numeric.Value != valueNum)
                            {
                                numeric.BeginInvoke(new Action(() =>
                                {
                                    numeric.Value = valueNum;
                                }));
                            }
                        }

                        break;
                    // "/x/playlist/numeric/<tab>/<control>/<value>" needs seven parts; any second
                    // word other than "numeric" does nothing.
                    case "playlist":
                        if (addresseLength < 7)
                        {
                            return;
                        }
                        if (e.address.Split('/')[3] != "numeric")
                        {
                            break;
                        }
                        // For each tab whose caption matches part 4, part 5 must name an existing
                        // child of its playlist control; that check only gates the write, and the
                        // value always goes to startOffset.
                        for (int i = 0; i < mainForm.tabControl1.TabPages.Count; i++)
                        {
                            if (mainForm.tabControl1.TabPages[i].Text == e.address.Split('/')[4])
                            {
                                PlaylistControl pc = (PlaylistControl)mainForm.tabControl1.TabPages[i].Controls["playlistControl"];
                                // The pc cast assumes every matching tab has a "playlistControl"
                                // child; parse or range errors from Convert.ToInt16 are swallowed
                                // by the empty catch.
                                if (pc.Controls[e.address.Split('/')[5]] != null)
                                {
                                    try
                                    {
                                        pc.startOffset.Value = Convert.ToInt16(e.address.Split('/')[6]);
                                    }
                                    catch { }
                                }
                            }
                        }
                        break;
                    // "/x/gotoNr/<n>" jumps the player to the n-th entry of its jump list, with n
                    // counted from 1.
                    case "gotoNr":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        if (mainForm.player1 == null)
                        {
                            break;
                        }

                        // A non-numeric value throws here and is logged by the outer catch; zero,
                        // negatives and numbers past the item count are ignored by the next check.
                        int nr = Convert.ToInt32(e.address.Split('/')[3]);
                        if (nr > 0 && mainForm.player1.jumb_cb.Items.Count >= nr)
                        {
                            // Example: n = 3 selects index 2. The jump click and then the next
                            // click are both queued, in that order, after the selection is set.
                            mainForm.player1.jumb_cb.SelectedIndex = nr - 1;
                            mainForm.player1.jump_button.BeginInvoke(new Action(() =>
                            {
                                mainForm.player1.jump_button.PerformClick();
                            }));
                            mainForm.player1.next_button.BeginInvoke(new Action(() =>
                            {
                                mainForm.player1.next_button.PerformClick();
                            }));
                        }
                        break;
                    // "/x/variable/<name>[/<value>]" writes a value into the variable grid; this
                    // command skips checkVariable, so the name is read exactly as sent.
                    case "variable":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        for (int i = 0; i < mainForm.config_Control.dgw_variable.Rows.Count; i++)
                        {
                            // Rows with an empty or null name cell are skipped; the first row
                            // whose name equals part 3 is updated and the loop stops there.
                            if (mainForm.config_Control.dgw_variable.Rows[i].Cells[0].Value != null && mainForm.config_Control.dgw_variable.Rows[i].Cells[0].Value.ToString() != "")
                            {
                                // When the message carries arguments, the first argument becomes
                                // the value; only when there are none is part 4 of the address
                                // used instead.
                                if (e.arguments.Count > 0 && e.arguments[0] != null && mainForm.config_Control.dgw_variable.Rows[i].Cells[0].Value != null)
                                {
                                    if (mainForm.config_Control.dgw_variable.Rows[i].Cells[0].Value.ToString() == e.address.Split('/')[3])
                                    {
                                        mainForm.config_Control.dgw_variable.Rows[i].Cells[1].Value = e.arguments[0].ToString();
                                        break;
                                    }
                                }
                                else if (e.address.Split('/').Length >= 4 && mainForm.config_Control.dgw_variable.Rows[i].Cells[0].Value.ToString() == e.address.Split('/')[3])
                                {
                                    mainForm.config_Control.dgw_variable.Rows[i].Cells[1].Value = e.address.Split('/')[4].ToString();
                                    break;
                                }
                            }
                        }
                        break;
                    // "/x/matrix/<name>" finds the named MatrixControl and calls sendCommand on it
                    // directly, without marshalling to the control's thread.
                    case "matrix":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        if (mainForm.Controls.Find(e.address.Split('/')[3], true).Length == 0)
                        {
                            return;
                        }

                        Controls.Config.Matrix.MatrixControl matrix = (Controls.Config.Matrix.MatrixControl)mainForm.Controls.Find(e.address.Split('/')[3], true)[0];

                        if (matrix != null)
                        {
                            matrix.sendCommand();
                        }
                        break;
                    // Prints the first two arguments to the console; it needs at least two
                    // arguments and ignores the address parts.
                    case "performance":
                        if (e.arguments.Count < 2)
                        {
                            return;
                        }
                        Console.WriteLine(e.arguments[0] + " - " + e.arguments[1]);
                        break;
                    case "changeCompEntry":
                        if (e.address.Split('/').Length < 6)
                        { return; }
                        // Text compositions are matched by their "name" value, not by their JSON
                        // property key.
                        foreach (JProperty sli in mainForm.json_textcompositions.Children().OfType<JProperty>())
                        {
                            if (sli.Value["name"].ToString() == e.address.Split('/')[3])
                            {
                                JArray ja = (JArray)sli.Value["files"];
                                if (ja.Count < Convert.ToInt32(e.address.Split('/')[4]) - 1)
                                { return; }

                                // json_filenames is locked while it is enumerated, so any other
                                // code that locks it cannot change it during the lookup.
                                lock (mainForm.json_filenames)
                                {
                                    foreach (JProperty txt in mainForm.json_filenames.Children().OfType<JProperty>())
                                    {
                                        if (txt.Value["name"].ToString() == e.address.Split('/')[5])
                                        {
                                            // The array stores the file's property key (txt.Name),
                                            // not its display name; the composition is then
                                            // reapplied through changeTextComposition and the
                                            // handler stops at the first match.
                                            ja[Convert.ToInt32(e.address.Split('/')[4]) - 1] = txt.Name;
                                            mainForm.changeTextComposition((JObject)mainForm.json_textcompositions[sli.Name]);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    // "/x/changeEntry/<tab>/<row>/<slot>/<name>" sets a playlist cell; row and
                    // slot count from 1 and must lie within the grid rows and the slot list.
                    case "changeEntry":
                        if (e.address.Split('/').Length < 7)
                        { return; }
                        // Only tabs whose caption equals part 3 are searched; a tab without a
                        // playlist control or grid ends the whole handler.
                        for (int i = 0; i < mainForm.tabControl1.TabCount; i++)
                        {
                            if (mainForm.tabControl1.TabPages[i].Text == e.address.Split('/')[3])
                            {
                                System.Windows.Forms.Control control = mainForm.tabControl1.TabPages[i].Controls["playlistControl"];
                                if (control == null)
                                {
                                    return;
                                }
                                DataGridView dgw = (DataGridView)control.Controls["dgw"];
                                if (dgw == null)
                                {
                                    return;
                                }
                                // row check
                                if (dgw.RowCount < Convert.ToInt32(e.address.Split('/')[4]) || Convert.ToInt32(e.address.Split('/')[4]) < 1)
                                {
                                    return;
                                }

                                // slot check
                                if (mainForm.slotsList.Count() < Convert.ToInt32(e.address.Split('/')[5]) || Convert.ToInt32(e.address.Split('/')[5]) < 1)
                                {
                                    return;
                                }

                                // filename check
                                lock (mainForm.json_filenames)
                                {
                                    // Lookup order is files, then compositions, then text
                                    // compositions, then clear; the first list holding the name
                                    // wins, so a file and a composition sharing a name always
                                    // resolve to the file.
                                    foreach (JProperty json in mainForm.json_filenames.Children().OfType<JProperty>())
                                    {
                                        if (json.Value["name"].ToString() == e.address.Split('/')[6])
                                        {
                                            // A file fills only the one cell: its row is part 4
                                            // minus one and its column is the slot number itself,
                                            // so slot 1 is column 1. Value holds the display name
                                            // and Tag the file handle.
                                            dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[Convert.ToInt32(e.address.Split('/')[5])].Value = json.Value["name"].ToString();
                                            dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[Convert.ToInt32(e.address.Split('/')[5])].Tag = json.Value["handle"].ToString();
                                            return;
                                        }
                                    }
                                }

                                //composition check
                                foreach (JProperty json in mainForm.json_compositions.Children().OfType<JProperty>())
                                {
                                    if (json.Value["name"].ToString() == e.address.Split('/')[6])
                                    {
                                        // A composition fills every slot column of the row, not
                                        // just the requested slot, putting the composition name in
                                        // each cell.
                                        JArray array = (JArray)mainForm.json_compositions[json.Name]["files"];
                                        // Column n + 1 gets files[n] as its Tag; once the files
                                        // run out the Tag is "". Example: three slots and two
                                        // files give Tags files[0], files[1] and "".
                                        for (int n = 0; n < mainForm.slotsList.Count(); n++)
                                        {
                                            // slot check
                                            if (n >= array.Count() || array.Count() == 0)
                                            {
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Value = mainForm.json_compositions[json.Name]["name"];
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Tag = "";
                                            }
                                            else
                                            {
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Value = mainForm.json_compositions[json.Name]["name"];
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Tag = array[n];
                                            }
                                        }
                                        return;
                                    }
                                }

                                //textcomposition check
                                foreach (JProperty json in mainForm.json_textcompositions.Children().OfType<JProperty>())
                                {
                                    if (json.Value["name"].ToString() == e.address.Split('/')[6])
                                    {
                                        JArray array = (JArray)mainForm.json_textcompositions[json.Name]["files"];
                                        for (int n = 0; n < mainForm.slotsList.Count(); n++)
                                        {
                                            // slot check
                                            if (n >= array.Count() || array.Count() == 0)
                                            {
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Value = mainForm.json_textcompositions[json.Name]["name"];
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Tag = "";
                                            }
                                            else
                                            {
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Value = mainForm.json_textcompositions[json.Name]["name"];
                                                dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[n + 1].Tag = array[n];
                                            }
                                        }
                                        return;
                                    }
                                }

                                // A name found in none of the three lists only has an effect when
                                // it is empty or "clear", which blanks the one addressed cell's
                                // Value and Tag.
                                if (e.address.Split('/')[6] == "" || e.address.Split('/')[6] == "clear")
                                {
                                    dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[Convert.ToInt32(e.address.Split('/')[5])].Value = "";
                                    dgw.Rows[Convert.ToInt32(e.address.Split('/')[4]) - 1].Cells[Convert.ToInt32(e.address.Split('/')[5])].Tag = "";
                                }
                            }
                        }
                        break;
                    // Calls the form's button click handler directly with null sender and
                    // arguments, on whatever thread the handler runs on.
                    case "getLayerProps":
                        mainForm.bmButton1_Click(null, null);
                        break;
                    // Replies to the sender with the current playlist row: the same address and
                    // getCurrentRow plus one.
                    case "getPlaylistPosition":
                        {
                            PlaylistControl playlistControl = mainForm.player1.getPlaylistControl();
                            if (playlistControl == null)
                            {
                                return;
                            }
                            int index = playlistControl.getCurrentRow(false);
                            // Without a sender IP there is nowhere to reply, so nothing is sent.
                            if (e.sendIp == null || e.sendIp == "")
                            {
                                return;
                            }
                            // A new OSCSender is created for each reply and closed straight after
                            // sending, so no connection is kept between requests.
                            OscMessage msg = new OscMessage(e.address, index + 1);
                            OSCSender oscSender = new OSCSender(e.sendIp, e.sendPort);
                            oscSender.Send(msg);
                            oscSender.Close();
                            break;
                        }
                    // "/x/log/<text>": when logging is active, hands the text plus the current
                    // local time to the form's logging object.
                    case "log":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        if (!mainForm.config_Control.logActive)
                        {
                            break;
                        }
                        mainForm.logging.infoString = e.address.Split('/')[3] + " - " + DateTime.Now.ToString();
                        break;
                    // "/x/customTimer/<n>/<verb>[/<time>]": n is 1 to 3 and the verb is set, play,
                    // pause or reset; this case reads the original split, not the rewritten
                    // address.
                    case "customTimer":
                        if (addresseLength < 4)
                        {
                            return;
                        }
                        // Converts the 1-based timer number to an index, so only 0 to 2 pass the
                        // check below; a non-numeric n throws and is logged by the outer catch.
                        int index1 = Convert.ToInt32(addresse[3]) - 1;
                        if (index1 > 2 || index1 < 0)
                        {
                            mainForm.debugger_write(null, "Custom Timer index to high.");
                            return;
                        }
                        // "set" stores the offset parsed by TimeSpan.Parse, for example "00:05:00"
                        // for five minutes, and then zeroes the stopwatch, restarting it if it was
                        // running so elapsed time counts from the new offset.
                        if (addresse[4] == "set")
                        {
                            mainForm.config_Control.customTimer[index1].offset = TimeSpan.Parse(addresse[5]);
                            if (!mainForm.config_Control.customTimer[index1].stopwatch.IsRunning)
                            {
                                mainForm.config_Control.customTimer[index1].stopwatch.Reset();
                            }
                            else
                            {
                                mainForm.config_Control.customTimer[index1].stopwatch.Restart();
                            }
                        }
                        else if (addresse[4] == "play")
                        {
                            // "play" and "pause" change the stopwatch only when it is not already
                            // in the wanted state; "reset" zeroes it like "set" but keeps the
                            // offset.
                            if (!mainForm.config_Control.customTimer[index1].stopwatch.IsRunning)
                            {
                                mainForm.config_Control.customTimer[index1].stopwatch.Start();
                            }
                        }
                        else if (addresse[4] == "pause")
                        {
                            if (mainForm.config_Control.customTimer[index1].stopwatch.IsRunning)
                            {
                                mainForm.config_Control.customTimer[index1].stopwatch.Stop();
                            }
                        }
                        else if (addresse[4] == "reset")
                        {
                            if (!mainForm.config_Control.customTimer[index1].stopwatch.IsRunning)
                            {
                                mainForm.config_Control.customTimer[index1].stopwatch.Reset();
                            }
                            else
                            {
                                mainForm.config_Control.customTimer[index1].stopwatch.Restart();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dispatch above, such as a bad cast, parse or index, ends
                // up here and is logged with the tag "OSC" instead of reaching the listener.
                mainForm.debugger_write(ex, "OSC");
            }
        }

        /// <summary>
        /// Forwards the listener's own receive errors, with their exception and text, to the form's
        /// debug output.
        /// </summary>
        private void Listener_OSCReceivedError(object sender, OSCListener.OSCReceivedErrorEventArgs e)
        {
            mainForm.debugger_write(e.ex, e.error);
        }
    }
}
